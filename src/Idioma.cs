/*
 * Keeps every display text and the 32 team names for one language at a time, switching by
 * overwriting fields in place. The constructor calls setIngles, and each of the twenty-one setters
 * reassigns all forty string fields plus new fase2 and paises arrays. Any setter therefore fully
 * replaces the previous language, and no field is left with an older value. Team names pass
 * through getPaisTraducido, which finds the name's index in the static Spanish table and returns
 * the entry at that index in paises. Each setter must therefore keep paises at 32 entries in
 * exactly the Spanish team order.
 */
using System;

namespace Pocket_World_Cup_2010
{
    /// <summary>
    /// Every text that the views draw, in the language chosen with one of the setters, and the
    /// names of the 32 teams of 2010 in that language. A new Idioma speaks English.
    /// </summary>
    public class Idioma
    {
        /// <summary>
        /// All the text fields are public and mutable. A caller may read them at any time or
        /// overwrite single ones, but the next setter call overwrites every one of them again.
        /// </summary>
        public string version;
        public string cargando;
        /// <summary>
        /// A short button-sized label, while pulseActualizar is a longer prompt whose embedded \n
        /// splits it into two lines in every language.
        /// </summary>
        public string actualizar;
        public string pulseActualizar;
        public string atencion;
        /// <summary>
        /// The number of \n breaks differs between languages, so the same text takes a different
        /// number of lines. English infoActualizar has two lines, while the Spanish, French, German
        /// and several others have three.
        /// </summary>
        public string infoActualizar;
        public string actualizado;
        /// <summary>
        /// Used in place of actualizado when a newer version is also reported. In every language it
        /// starts with the same sentence as actualizado, followed by a line break.
        /// </summary>
        public string actualizadoYVersion;
        public string errorActualizar;
        public string equipo;
        /// <summary>
        /// These seven headings have the same names as the Equipo counters that
        /// Grupo.procesarPartidos fills. In most languages they are one- to three-letter
        /// abbreviations, for example English P, W, D, L, GF, GA.
        /// </summary>
        public string puntos;
        public string jugados;
        public string victorias;
        public string empates;
        public string derrotas;
        public string golesFavor;
        public string golesContra;
        /// <summary>
        /// Plural of equipo. In a few languages the two are identical, since Norwegian and Danish
        /// both use Lag or Hold for one team and for several.
        /// </summary>
        public string equipos;
        /// <summary>
        /// Label for Equipo.ganados. Like apariciones below, which labels Equipo.apariciones, it
        /// ends with a colon in every language, so the value can follow it directly.
        /// </summary>
        public string campeon;
        public string apariciones;
        public string directo;
        /// <summary>
        /// The text names a 20-second download interval in every language. That figure is only
        /// wording here, since nothing in this class sets or reads a timer.
        /// </summary>
        public string infoLive;
        /// <summary>
        /// Event-type labels, gol and tarjeta, as opposed to the match-state texts that follow.
        /// </summary>
        public string gol;
        public string tarjeta;
        /// <summary>
        /// The states of a match in playing order: not started, first half, break, second half,
        /// extra time, penalties, full time. final is the end-of-match text, not the tournament
        /// round; that round's title is in fase2.
        /// </summary>
        public string noComenzado;
        public string primerTiempo;
        public string descanso;
        public string segundoTiempo;
        public string prorroga;
        public string penaltis;
        public string final;
        /// <summary>
        /// Short button label, paired with pulseSalir, a two-line prompt in every language.
        /// </summary>
        public string salir;
        public string pulseSalir;
        /// <summary>
        /// Multi-line text: each language places its own \n breaks, so line counts vary between two
        /// and three.
        /// </summary>
        public string infoDonacion;
        public string acercaDe;
        public string desarrollado;
        public string infoAcercaDe;
        /// <summary>
        /// Labels for the language selector, the save action and a single match.
        /// </summary>
        public string idioma;
        public string guardar;
        public string partido;

        /// <summary>
        /// Titles of the knockout rounds, in the order of fase2 in frmPrincipal.
        /// </summary>
        public string[] fase2;

        // The data files name the teams in Spanish; paises holds the current language's names in
        // the same order.
        private static string[] paisesEspanyol = new string[] { "Sudáfrica", "México", "Uruguay", "Francia", "Argentina", "Nigeria", "Corea del Sur", "Grecia", "Inglaterra", "Estados Unidos", "Argelia", "Eslovenia", "Alemania", "Australia", "Serbia", "Ghana", "Holanda", "Dinamarca", "Japón", "Camerún", "Italia", "Paraguay", "Nueva Zelanda", "Eslovaquia", "Brasil", "Corea del Norte", "Costa de Marfil", "Portugal", "España", "Suiza", "Honduras", "Chile" };
        /// <summary>
        /// Never null once constructed, because the constructor's setIngles assigns it. Each setter
        /// replaces it with a new array instead of editing the old one, so a reference taken
        /// earlier keeps the earlier language.
        /// </summary>
        private string[] paises;

        /// <summary>
        /// English is set up front, so every field has a value before any other setter is called.
        /// </summary>
        public Idioma()
        {
            // Removing this call would leave paises null, and getPaisTraducido would then throw on
            // the first Spanish name it finds.
            setIngles();
        }

        /// <summary>
        /// The current language's name of a team given by its Spanish name; any other text (the
        /// knockout placeholders such as "1A" or "W49") comes back unchanged.
        /// </summary>
        public string getPaisTraducido(string nombre)
        {
            // Array.IndexOf compares with string equality, which is exact and case- and
            // accent-sensitive. "Mexico" without the accent is not found and comes back as given.
            // A null name also gives -1, so null is returned.
            int i = Array.IndexOf(paisesEspanyol, nombre);
            if (i < 0)
            {
                // Example: "1A" or "W49" appear nowhere in the Spanish table, so IndexOf returns
                // -1 and the text is returned as it came in.
                return nombre;
            }
            // Relies on paises having at least as many entries as paisesEspanyol, in the same
            // order. Example: "Alemania" is index 12, so after setFrances the result is
            // "Allemagne", and after setIngles it is "Germany".
            return paises[i];
        }

        // English
        public void setIngles()
        {
            // The constructor runs this, so these are the values before any other setter. Calling
            // it later restores English over whatever language was set.
            version = "Version";
            cargando = "Loading";
            actualizar = "Update";
            pulseActualizar = "Press the button to download\nthe latest results";
            atencion = "Attention!";
            infoActualizar = "The update needs an Internet connection\nand your operator may charge for it";
            actualizado = "Results updated";
            actualizadoYVersion = "Results updated.\nA new version of the application is available.";
            errorActualizar = "The results could not be downloaded.\nCheck your Internet connection.";
            // English uses the singular "Team" here and the plural "Teams" for equipos, so the two
            // fields stay distinct.
            equipo = "Team";
            puntos = "Pts";
            jugados = "P";
            victorias = "W";
            empates = "D";
            derrotas = "L";
            golesFavor = "GF";
            golesContra = "GA";
            equipos = "Teams";
            campeon = "World Cups won:";
            apariciones = "Appearances:";
            directo = "Live";
            infoLive = "Switch live on to follow the matches.\nThe events are downloaded every 20 seconds\nand your operator may charge for them.";
            gol = "Goal";
            tarjeta = "Card";
            noComenzado = "Not started";
            primerTiempo = "First half";
            descanso = "Half-time";
            segundoTiempo = "Second half";
            prorroga = "Extra time";
            penaltis = "Penalties";
            final = "Full time";
            salir = "Exit";
            pulseSalir = "Press the button to close\nthe application";
            infoDonacion = "If you like this application,\nyou can support it with a donation";
            acercaDe = "About";
            desarrollado = "Developed by";
            infoAcercaDe = "Free application to follow\nthe 2010 World Cup in South Africa.";
            idioma = "Language";
            guardar = "Save";
            partido = "Match";
            // Five titles. Index 0 is the round of sixteen, index 3 the third-place match and
            // index 4 the final, so third place comes before the final.
            fase2 = new string[] { "Round of 16", "Quarter-finals", "Semi-finals", "Third place", "Final" };
            // Example: "Holanda" is index 16 in the Spanish table and becomes "Netherlands".
            // "Costa de Marfil" at index 26 becomes "Ivory Coast", and "Estados Unidos" at index 9
            // becomes "United States".
            paises = new string[] { "South Africa", "Mexico", "Uruguay", "France", "Argentina", "Nigeria", "South Korea", "Greece", "England", "United States", "Algeria", "Slovenia", "Germany", "Australia", "Serbia", "Ghana", "Netherlands", "Denmark", "Japan", "Cameroon", "Italy", "Paraguay", "New Zealand", "Slovakia", "Brazil", "North Korea", "Ivory Coast", "Portugal", "Spain", "Switzerland", "Honduras", "Chile" };
        }

        // Spanish
        public void setEspanyol()
        {
            // The team list here equals paisesEspanyol entry for entry. With Spanish set,
            // getPaisTraducido returns every known name unchanged, the same as it does for an
            // unknown one.
            version = "Versión";
            cargando = "Cargando";
            actualizar = "Actualizar";
            pulseActualizar = "Pulse el botón para descargar\nlos últimos resultados";
            atencion = "¡Atención!";
            infoActualizar = "La actualización necesita conexión\na Internet y su operador\npuede cobrarla";
            actualizado = "Resultados actualizados";
            actualizadoYVersion = "Resultados actualizados.\nHay una nueva versión de la aplicación.";
            errorActualizar = "No se pudieron descargar los resultados.\nCompruebe su conexión a Internet.";
            equipo = "Equipo";
            puntos = "Pts";
            // Two letters for matches played, while wins, draws and losses are one letter each.
            // derrotas and golesFavor do not clash: P and GF.
            jugados = "PJ";
            victorias = "G";
            empates = "E";
            derrotas = "P";
            golesFavor = "GF";
            golesContra = "GC";
            equipos = "Equipos";
            campeon = "Mundiales ganados:";
            apariciones = "Mundiales jugados:";
            directo = "Directo";
            infoLive = "Active el directo para seguir los partidos.\nLos eventos se descargan cada 20 segundos\ny su operador puede cobrarlos.";
            gol = "Gol";
            tarjeta = "Tarjeta";
            noComenzado = "No comenzado";
            primerTiempo = "Primer tiempo";
            descanso = "Descanso";
            segundoTiempo = "Segundo tiempo";
            prorroga = "Prórroga";
            penaltis = "Penaltis";
            final = "Final del partido";
            salir = "Salir";
            pulseSalir = "Pulse el botón para cerrar\nla aplicación";
            infoDonacion = "Si le gusta esta aplicación,\npuede apoyarla con un donativo";
            acercaDe = "Acerca de";
            desarrollado = "Desarrollado por";
            infoAcercaDe = "Aplicación gratuita para seguir\nel Mundial de Sudáfrica 2010.";
            idioma = "Idioma";
            guardar = "Guardar";
            partido = "Partido";
            fase2 = new string[] { "Octavos de final", "Cuartos de final", "Semifinales", "Tercer puesto", "Final" };
            // A new array with the same contents as paisesEspanyol, not a reference to the static
            // table. paises therefore never aliases the table shared by all instances.
            paises = new string[] { "Sudáfrica", "México", "Uruguay", "Francia", "Argentina", "Nigeria", "Corea del Sur", "Grecia", "Inglaterra", "Estados Unidos", "Argelia", "Eslovenia", "Alemania", "Australia", "Serbia", "Ghana", "Holanda", "Dinamarca", "Japón", "Camerún", "Italia", "Paraguay", "Nueva Zelanda", "Eslovaquia", "Brasil", "Corea del Norte", "Costa de Marfil", "Portugal", "España", "Suiza", "Honduras", "Chile" };
        }

        // French
        public void setFrances()
        {
            // French puts a space before "!" and ":" ("Attention !", "gagnées :"), so these labels
            // are one character longer than the bare words.
            version = "Version";
            cargando = "Chargement";
            actualizar = "Mise à jour";
            pulseActualizar = "Appuyez sur le bouton pour télécharger\nles derniers résultats";
            atencion = "Attention !";
            infoActualizar = "La mise à jour nécessite une connexion\nInternet et peut être facturée\npar votre opérateur";
            actualizado = "Résultats mis à jour";
            actualizadoYVersion = "Résultats mis à jour.\nUne nouvelle version de l'application\nest disponible.";
            errorActualizar = "Impossible de télécharger les résultats.\nVérifiez votre connexion Internet.";
            equipo = "Équipe";
            puntos = "Pts";
            jugados = "J";
            victorias = "G";
            empates = "N";
            derrotas = "P";
            // French goal headings use BP and BC instead of the GF and GA of English and Spanish.
            // The Equipo fields they label are the same.
            golesFavor = "BP";
            golesContra = "BC";
            equipos = "Équipes";
            campeon = "Coupes du monde gagnées :";
            apariciones = "Participations :";
            directo = "En direct";
            // Three \n breaks make this a four-line text, one line more than the English version.
            infoLive = "Activez le direct pour suivre les matchs.\nLes événements sont téléchargés toutes\nles 20 secondes et peuvent être facturés\npar votre opérateur.";
            gol = "But";
            tarjeta = "Carton";
            noComenzado = "Pas commencé";
            primerTiempo = "Première mi-temps";
            descanso = "Mi-temps";
            segundoTiempo = "Seconde mi-temps";
            prorroga = "Prolongation";
            penaltis = "Tirs au but";
            final = "Fin du match";
            salir = "Quitter";
            pulseSalir = "Appuyez sur le bouton pour fermer\nl'application";
            infoDonacion = "Si cette application vous plaît,\nvous pouvez la soutenir par un don";
            acercaDe = "À propos";
            desarrollado = "Développé par";
            infoAcercaDe = "Application gratuite pour suivre\nla Coupe du monde 2010\nen Afrique du Sud.";
            idioma = "Langue";
            guardar = "Enregistrer";
            partido = "Match";
            fase2 = new string[] { "Huitièmes de finale", "Quarts de finale", "Demi-finales", "Troisième place", "Finale" };
            // Example: "Corea del Sur" at index 6 becomes "Corée du Sud", and "Costa de Marfil" at
            // index 26 becomes "Côte d'Ivoire".
            paises = new string[] { "Afrique du Sud", "Mexique", "Uruguay", "France", "Argentine", "Nigeria", "Corée du Sud", "Grèce", "Angleterre", "États-Unis", "Algérie", "Slovénie", "Allemagne", "Australie", "Serbie", "Ghana", "Pays-Bas", "Danemark", "Japon", "Cameroun", "Italie", "Paraguay", "Nouvelle-Zélande", "Slovaquie", "Brésil", "Corée du Nord", "Côte d'Ivoire", "Portugal", "Espagne", "Suisse", "Honduras", "Chili" };
        }

        // German
        public void setAleman()
        {
            // German uses Pkt for points and a two-letter Sp for matches played. The single-letter
            // S, U and N are wins, draws and losses.
            version = "Version";
            cargando = "Wird geladen";
            actualizar = "Aktualisieren";
            pulseActualizar = "Drücken Sie die Taste, um die\nneuesten Ergebnisse zu laden";
            atencion = "Achtung!";
            infoActualizar = "Die Aktualisierung benötigt eine\nInternetverbindung und kann von Ihrem\nAnbieter berechnet werden";
            actualizado = "Ergebnisse aktualisiert";
            actualizadoYVersion = "Ergebnisse aktualisiert.\nEine neue Version der Anwendung\nist verfügbar.";
            errorActualizar = "Die Ergebnisse konnten nicht geladen werden.\nPrüfen Sie Ihre Internetverbindung.";
            equipo = "Mannschaft";
            puntos = "Pkt";
            jugados = "Sp";
            victorias = "S";
            empates = "U";
            derrotas = "N";
            golesFavor = "T";
            golesContra = "GT";
            equipos = "Mannschaften";
            campeon = "Weltmeistertitel:";
            apariciones = "WM-Teilnahmen:";
            directo = "Liveticker";
            // Four lines of text, split by three \n breaks, the same as the French infoLive.
            infoLive = "Schalten Sie den Liveticker ein, um die\nSpiele zu verfolgen. Die Ereignisse werden\nalle 20 Sekunden geladen und können von\nIhrem Anbieter berechnet werden.";
            gol = "Tor";
            tarjeta = "Karte";
            noComenzado = "Nicht begonnen";
            primerTiempo = "Erste Halbzeit";
            descanso = "Halbzeitpause";
            segundoTiempo = "Zweite Halbzeit";
            prorroga = "Verlängerung";
            penaltis = "Elfmeterschießen";
            final = "Spielende";
            salir = "Beenden";
            pulseSalir = "Drücken Sie die Taste, um die\nAnwendung zu beenden";
            infoDonacion = "Wenn Ihnen diese Anwendung gefällt,\nkönnen Sie sie mit einer Spende\nunterstützen";
            acercaDe = "Über";
            desarrollado = "Entwickelt von";
            infoAcercaDe = "Kostenlose Anwendung für die\nWM 2010 in Südafrika.";
            idioma = "Sprache";
            guardar = "Speichern";
            partido = "Spiel";
            fase2 = new string[] { "Achtelfinale", "Viertelfinale", "Halbfinale", "Spiel um Platz 3", "Finale" };
            // Index 9 is the short "USA" here, against "United States" in English. Index 16 is
            // "Niederlande" and index 26 "Elfenbeinküste".
            paises = new string[] { "Südafrika", "Mexiko", "Uruguay", "Frankreich", "Argentinien", "Nigeria", "Südkorea", "Griechenland", "England", "USA", "Algerien", "Slowenien", "Deutschland", "Australien", "Serbien", "Ghana", "Niederlande", "Dänemark", "Japan", "Kamerun", "Italien", "Paraguay", "Neuseeland", "Slowakei", "Brasilien", "Nordkorea", "Elfenbeinküste", "Portugal", "Spanien", "Schweiz", "Honduras", "Chile" };
        }

        // Dutch
        public void setHolandes()
        {
            // Dutch headings use G for played and W for won, the reverse of what those letters
            // mean in some other languages. Within this setter all seven headings are distinct.
            version = "Versie";
            cargando = "Laden";
            actualizar = "Bijwerken";
            pulseActualizar = "Druk op de knop om de\nnieuwste uitslagen te downloaden";
            atencion = "Let op!";
            infoActualizar = "Bijwerken vereist een internetverbinding\nen uw provider kan kosten rekenen";
            actualizado = "Uitslagen bijgewerkt";
            actualizadoYVersion = "Uitslagen bijgewerkt.\nEr is een nieuwe versie van de\napplicatie beschikbaar.";
            errorActualizar = "De uitslagen konden niet worden gedownload.\nControleer uw internetverbinding.";
            equipo = "Ploeg";
            puntos = "Ptn";
            jugados = "G";
            victorias = "W";
            empates = "GL";
            derrotas = "V";
            golesFavor = "DV";
            golesContra = "DT";
            equipos = "Ploegen";
            campeon = "Wereldtitels:";
            apariciones = "Deelnames:";
            directo = "Rechtstreeks";
            // Four lines of text, with the breaks placed mid-sentence.
            infoLive = "Zet rechtstreeks aan om de wedstrijden\nte volgen. De gebeurtenissen worden elke\n20 seconden gedownload en uw provider\nkan kosten rekenen.";
            gol = "Doelpunt";
            tarjeta = "Kaart";
            noComenzado = "Niet begonnen";
            primerTiempo = "Eerste helft";
            descanso = "Rust";
            segundoTiempo = "Tweede helft";
            prorroga = "Verlenging";
            penaltis = "Strafschoppen";
            final = "Einde wedstrijd";
            salir = "Afsluiten";
            pulseSalir = "Druk op de knop om de\napplicatie af te sluiten";
            infoDonacion = "Vindt u deze applicatie goed,\ndan kunt u haar steunen met een donatie";
            acercaDe = "Over";
            desarrollado = "Ontwikkeld door";
            infoAcercaDe = "Gratis applicatie om het WK 2010\nin Zuid-Afrika te volgen.";
            idioma = "Taal";
            guardar = "Opslaan";
            partido = "Wedstrijd";
            fase2 = new string[] { "Achtste finales", "Kwartfinales", "Halve finales", "Derde plaats", "Finale" };
            // Example: "Holanda" at index 16 becomes "Nederland", and "Estados Unidos" at index 9
            // becomes "Verenigde Staten".
            paises = new string[] { "Zuid-Afrika", "Mexico", "Uruguay", "Frankrijk", "Argentinië", "Nigeria", "Zuid-Korea", "Griekenland", "Engeland", "Verenigde Staten", "Algerije", "Slovenië", "Duitsland", "Australië", "Servië", "Ghana", "Nederland", "Denemarken", "Japan", "Kameroen", "Italië", "Paraguay", "Nieuw-Zeeland", "Slowakije", "Brazilië", "Noord-Korea", "Ivoorkust", "Portugal", "Spanje", "Zwitserland", "Honduras", "Chili" };
        }

        // Portuguese (Portugal)
        public void setPortugues()
        {
            // European Portuguese; setBrasilenyo holds the Brazilian variant with differing
            // spellings and words, so the two setters are not interchangeable.
            version = "Versão";
            cargando = "A carregar";
            actualizar = "Actualizar";
            pulseActualizar = "Prima o botão para descarregar\nos últimos resultados";
            atencion = "Atenção!";
            infoActualizar = "A actualização necessita de ligação\nà Internet e pode ser cobrada\npelo seu operador";
            actualizado = "Resultados actualizados";
            actualizadoYVersion = "Resultados actualizados.\nExiste uma nova versão da aplicação.";
            errorActualizar = "Não foi possível descarregar os resultados.\nVerifique a sua ligação à Internet.";
            equipo = "Equipa";
            puntos = "Pts";
            jugados = "J";
            victorias = "V";
            empates = "E";
            derrotas = "D";
            // GM and GS are the goal headings here. setBrasilenyo uses GP and GC for the same two
            // fields.
            golesFavor = "GM";
            golesContra = "GS";
            equipos = "Equipas";
            campeon = "Mundiais ganhos:";
            apariciones = "Participações:";
            directo = "Directo";
            infoLive = "Active o directo para seguir os jogos.\nOs eventos são descarregados a cada\n20 segundos e podem ser cobrados\npelo seu operador.";
            gol = "Golo";
            tarjeta = "Cartão";
            noComenzado = "Não começou";
            primerTiempo = "Primeira parte";
            descanso = "Intervalo";
            segundoTiempo = "Segunda parte";
            prorroga = "Prolongamento";
            penaltis = "Grandes penalidades";
            final = "Fim do jogo";
            salir = "Sair";
            pulseSalir = "Prima o botão para fechar\na aplicação";
            infoDonacion = "Se gosta desta aplicação,\npode apoiá-la com um donativo";
            acercaDe = "Acerca de";
            desarrollado = "Desenvolvido por";
            infoAcercaDe = "Aplicação gratuita para acompanhar\no Mundial 2010 da África do Sul.";
            idioma = "Idioma";
            guardar = "Guardar";
            partido = "Jogo";
            // Uses "Oitavos" and "Quartos" for the first two rounds, where setBrasilenyo uses
            // "Oitavas" and "Quartas".
            fase2 = new string[] { "Oitavos de final", "Quartos de final", "Meias-finais", "Terceiro lugar", "Final" };
            // Example: "Eslovenia" at index 11 becomes "Eslovénia". The Brazilian list spells the
            // same entry "Eslovênia".
            paises = new string[] { "África do Sul", "México", "Uruguai", "França", "Argentina", "Nigéria", "Coreia do Sul", "Grécia", "Inglaterra", "Estados Unidos", "Argélia", "Eslovénia", "Alemanha", "Austrália", "Sérvia", "Gana", "Holanda", "Dinamarca", "Japão", "Camarões", "Itália", "Paraguai", "Nova Zelândia", "Eslováquia", "Brasil", "Coreia do Norte", "Costa do Marfim", "Portugal", "Espanha", "Suíça", "Honduras", "Chile" };
        }

        // Hungarian
        public void setHungaro()
        {
            // Hungarian uses the single letter P for points, while English uses P for matches
            // played. Each setter only needs its own seven headings to differ from one another.
            version = "Verzió";
            cargando = "Betöltés";
            actualizar = "Frissítés";
            pulseActualizar = "Nyomja meg a gombot a legfrissebb\neredmények letöltéséhez";
            atencion = "Figyelem!";
            infoActualizar = "A frissítéshez internetkapcsolat\nszükséges, amelyért a szolgáltató\ndíjat számíthat fel";
            actualizado = "Eredmények frissítve";
            actualizadoYVersion = "Eredmények frissítve.\nAz alkalmazás új verziója érhető el.";
            errorActualizar = "Az eredményeket nem sikerült letölteni.\nEllenőrizze az internetkapcsolatot.";
            equipo = "Csapat";
            puntos = "P";
            jugados = "M";
            victorias = "Gy";
            empates = "D";
            derrotas = "V";
            golesFavor = "LG";
            golesContra = "KG";
            equipos = "Csapatok";
            campeon = "Világbajnoki címek:";
            apariciones = "Részvételek:";
            directo = "Élő";
            // Four lines, split by three \n breaks.
            infoLive = "Kapcsolja be az élő követést\na mérkőzésekhez. Az események\n20 másodpercenként töltődnek le,\namiért a szolgáltató díjat számíthat fel.";
            gol = "Gól";
            tarjeta = "Lap";
            noComenzado = "Nem kezdődött el";
            primerTiempo = "Első félidő";
            descanso = "Szünet";
            segundoTiempo = "Második félidő";
            prorroga = "Hosszabbítás";
            penaltis = "Büntetők";
            final = "Vége";
            salir = "Kilépés";
            pulseSalir = "Nyomja meg a gombot az alkalmazás\nbezárásához";
            infoDonacion = "Ha tetszik az alkalmazás,\nadománnyal támogathatja";
            acercaDe = "Névjegy";
            desarrollado = "Fejlesztők";
            infoAcercaDe = "Ingyenes alkalmazás a 2010-es\ndél-afrikai világbajnoksághoz.";
            idioma = "Nyelv";
            guardar = "Mentés";
            partido = "Mérkőzés";
            fase2 = new string[] { "Nyolcaddöntő", "Negyeddöntő", "Elődöntő", "Bronzmérkőzés", "Döntő" };
            // Example: "Alemania" at index 12 becomes "Németország", and "Costa de Marfil" at
            // index 26 becomes "Elefántcsontpart".
            paises = new string[] { "Dél-Afrika", "Mexikó", "Uruguay", "Franciaország", "Argentína", "Nigéria", "Dél-Korea", "Görögország", "Anglia", "Egyesült Államok", "Algéria", "Szlovénia", "Németország", "Ausztrália", "Szerbia", "Ghána", "Hollandia", "Dánia", "Japán", "Kamerun", "Olaszország", "Paraguay", "Új-Zéland", "Szlovákia", "Brazília", "Észak-Korea", "Elefántcsontpart", "Portugália", "Spanyolország", "Svájc", "Honduras", "Chile" };
        }

        // Portuguese (Brazil)
        public void setBrasilenyo()
        {
            // Brazilian Portuguese. equipo is "Seleção" and equipos "Seleções", words for a
            // national team rather than the "Equipa" of setPortugues.
            version = "Versão";
            cargando = "Carregando";
            actualizar = "Atualizar";
            pulseActualizar = "Toque no botão para baixar\nos últimos resultados";
            atencion = "Atenção!";
            infoActualizar = "A atualização precisa de conexão\ncom a Internet e pode ser cobrada\npela sua operadora";
            actualizado = "Resultados atualizados";
            actualizadoYVersion = "Resultados atualizados.\nHá uma nova versão do aplicativo.";
            errorActualizar = "Não foi possível baixar os resultados.\nVerifique sua conexão com a Internet.";
            equipo = "Seleção";
            puntos = "Pts";
            jugados = "J";
            victorias = "V";
            empates = "E";
            derrotas = "D";
            golesFavor = "GP";
            golesContra = "GC";
            equipos = "Seleções";
            campeon = "Copas vencidas:";
            apariciones = "Participações:";
            directo = "Ao vivo";
            infoLive = "Ative o ao vivo para acompanhar os jogos.\nOs eventos são baixados a cada 20 segundos\ne podem ser cobrados pela sua operadora.";
            gol = "Gol";
            tarjeta = "Cartão";
            noComenzado = "Não começou";
            primerTiempo = "Primeiro tempo";
            descanso = "Intervalo";
            segundoTiempo = "Segundo tempo";
            prorroga = "Prorrogação";
            // A circumflex spelling, "Pênaltis", against "Grandes penalidades" in the European
            // Portuguese setter.
            penaltis = "Pênaltis";
            final = "Fim de jogo";
            salir = "Sair";
            pulseSalir = "Toque no botão para fechar\no aplicativo";
            infoDonacion = "Se você gosta deste aplicativo,\npode apoiá-lo com uma doação";
            acercaDe = "Sobre";
            desarrollado = "Desenvolvido por";
            infoAcercaDe = "Aplicativo gratuito para acompanhar\na Copa do Mundo de 2010\nna África do Sul.";
            idioma = "Idioma";
            guardar = "Salvar";
            partido = "Jogo";
            fase2 = new string[] { "Oitavas de final", "Quartas de final", "Semifinais", "Terceiro lugar", "Final" };
            // Same team order as every other list. Example: index 11 is "Eslovênia" here and
            // "Eslovénia" in setPortugues.
            paises = new string[] { "África do Sul", "México", "Uruguai", "França", "Argentina", "Nigéria", "Coreia do Sul", "Grécia", "Inglaterra", "Estados Unidos", "Argélia", "Eslovênia", "Alemanha", "Austrália", "Sérvia", "Gana", "Holanda", "Dinamarca", "Japão", "Camarões", "Itália", "Paraguai", "Nova Zelândia", "Eslováquia", "Brasil", "Coreia do Norte", "Costa do Marfim", "Portugal", "Espanha", "Suíça", "Honduras", "Chile" };
        }

        // Polish
        public void setPolaco()
        {
            // Polish headings: M for played, Z, R and P for won, drawn and lost, BZ and BS for
            // goals for and against.
            version = "Wersja";
            cargando = "Ładowanie";
            actualizar = "Aktualizuj";
            pulseActualizar = "Naciśnij przycisk, aby pobrać\nnajnowsze wyniki";
            atencion = "Uwaga!";
            infoActualizar = "Aktualizacja wymaga połączenia\nz Internetem i może być płatna\nu Twojego operatora";
            actualizado = "Wyniki zaktualizowane";
            actualizadoYVersion = "Wyniki zaktualizowane.\nDostępna jest nowa wersja aplikacji.";
            errorActualizar = "Nie udało się pobrać wyników.\nSprawdź połączenie z Internetem.";
            equipo = "Drużyna";
            puntos = "Pkt";
            jugados = "M";
            victorias = "Z";
            empates = "R";
            derrotas = "P";
            golesFavor = "BZ";
            golesContra = "BS";
            equipos = "Drużyny";
            campeon = "Tytuły mistrza świata:";
            apariciones = "Udziały w mundialu:";
            directo = "Na żywo";
            infoLive = "Włącz relację na żywo, aby śledzić mecze.\nZdarzenia są pobierane co 20 sekund\ni mogą być płatne u Twojego operatora.";
            gol = "Gol";
            tarjeta = "Kartka";
            noComenzado = "Nie rozpoczęty";
            primerTiempo = "Pierwsza połowa";
            descanso = "Przerwa";
            segundoTiempo = "Druga połowa";
            prorroga = "Dogrywka";
            penaltis = "Rzuty karne";
            final = "Koniec meczu";
            salir = "Wyjście";
            pulseSalir = "Naciśnij przycisk, aby zamknąć\naplikację";
            infoDonacion = "Jeśli podoba Ci się ta aplikacja,\nmożesz ją wesprzeć darowizną";
            acercaDe = "O programie";
            desarrollado = "Autorzy";
            infoAcercaDe = "Darmowa aplikacja do śledzenia\nMistrzostw Świata 2010 w RPA.";
            idioma = "Język";
            guardar = "Zapisz";
            partido = "Mecz";
            // The first title is written as a fraction, "1/8 finału", a form setRuso also uses.
            fase2 = new string[] { "1/8 finału", "Ćwierćfinały", "Półfinały", "Mecz o 3. miejsce", "Finał" };
            // Index 0 is the short "RPA". Index 26, "Wybrzeże Kości Słoniowej", is one of the
            // longest team names across the setters.
            paises = new string[] { "RPA", "Meksyk", "Urugwaj", "Francja", "Argentyna", "Nigeria", "Korea Południowa", "Grecja", "Anglia", "Stany Zjednoczone", "Algieria", "Słowenia", "Niemcy", "Australia", "Serbia", "Ghana", "Holandia", "Dania", "Japonia", "Kamerun", "Włochy", "Paragwaj", "Nowa Zelandia", "Słowacja", "Brazylia", "Korea Północna", "Wybrzeże Kości Słoniowej", "Portugalia", "Hiszpania", "Szwajcaria", "Honduras", "Chile" };
        }

        // Czech
        public void setCheco()
        {
            // Czech uses B for points. The other headings, Z, V, R and P, are also single letters.
            version = "Verze";
            cargando = "Načítání";
            actualizar = "Aktualizovat";
            pulseActualizar = "Stiskněte tlačítko pro stažení\nnejnovějších výsledků";
            atencion = "Pozor!";
            infoActualizar = "Aktualizace vyžaduje připojení\nk internetu a operátor ji může\nzpoplatnit";
            actualizado = "Výsledky aktualizovány";
            actualizadoYVersion = "Výsledky aktualizovány.\nJe k dispozici nová verze aplikace.";
            errorActualizar = "Výsledky se nepodařilo stáhnout.\nZkontrolujte připojení k internetu.";
            equipo = "Tým";
            puntos = "B";
            jugados = "Z";
            victorias = "V";
            empates = "R";
            derrotas = "P";
            golesFavor = "VG";
            golesContra = "OG";
            equipos = "Týmy";
            campeon = "Tituly mistra světa:";
            apariciones = "Účasti na MS:";
            directo = "Živě";
            infoLive = "Zapněte živé sledování zápasů.\nUdálosti se stahují každých 20 sekund\na operátor je může zpoplatnit.";
            gol = "Gól";
            tarjeta = "Karta";
            noComenzado = "Nezačal";
            primerTiempo = "První poločas";
            descanso = "Přestávka";
            segundoTiempo = "Druhý poločas";
            prorroga = "Prodloužení";
            penaltis = "Pokutové kopy";
            final = "Konec zápasu";
            // salir is "Konec", the same word that opens final ("Konec zápasu"). Only the fields
            // keep the two texts apart.
            salir = "Konec";
            pulseSalir = "Stiskněte tlačítko pro ukončení\naplikace";
            infoDonacion = "Pokud se vám aplikace líbí,\nmůžete ji podpořit darem";
            acercaDe = "O aplikaci";
            desarrollado = "Vyvinuli";
            infoAcercaDe = "Bezplatná aplikace pro sledování\nMS 2010 v Jihoafrické republice.";
            idioma = "Jazyk";
            guardar = "Uložit";
            partido = "Zápas";
            fase2 = new string[] { "Osmifinále", "Čtvrtfinále", "Semifinále", "O 3. místo", "Finále" };
            // Example: "Sudáfrica" at index 0 becomes "Jihoafrická republika", much longer than
            // the Spanish key.
            paises = new string[] { "Jihoafrická republika", "Mexiko", "Uruguay", "Francie", "Argentina", "Nigérie", "Jižní Korea", "Řecko", "Anglie", "Spojené státy", "Alžírsko", "Slovinsko", "Německo", "Austrálie", "Srbsko", "Ghana", "Nizozemsko", "Dánsko", "Japonsko", "Kamerun", "Itálie", "Paraguay", "Nový Zéland", "Slovensko", "Brazílie", "Severní Korea", "Pobřeží slonoviny", "Portugalsko", "Španělsko", "Švýcarsko", "Honduras", "Chile" };
        }

        // Serbian (Cyrillic)
        public void setSerbio()
        {
            // All values are in Cyrillic script. None of the Serbian team names matches a Spanish
            // key, so they cannot be passed back into getPaisTraducido.
            version = "Верзија";
            cargando = "Учитавање";
            actualizar = "Ажурирање";
            pulseActualizar = "Притисните дугме да преузмете\nнајновије резултате";
            atencion = "Пажња!";
            infoActualizar = "Ажурирање захтева интернет везу\nи оператер може да га наплати";
            actualizado = "Резултати су ажурирани";
            actualizadoYVersion = "Резултати су ажурирани.\nДоступна је нова верзија апликације.";
            errorActualizar = "Резултати нису могли да се преузму.\nПроверите интернет везу.";
            equipo = "Тим";
            // Three-letter Бод for points, followed by single-letter headings for played, won,
            // drawn and lost and two-letter goal headings.
            puntos = "Бод";
            jugados = "У";
            victorias = "П";
            empates = "Н";
            derrotas = "И";
            golesFavor = "ДГ";
            golesContra = "ПГ";
            equipos = "Тимови";
            campeon = "Светске титуле:";
            apariciones = "Учешћа:";
            directo = "Уживо";
            infoLive = "Укључите праћење уживо.\nДогађаји се преузимају сваких 20 секунди\nи оператер може да их наплати.";
            gol = "Гол";
            tarjeta = "Картон";
            noComenzado = "Није почела";
            primerTiempo = "Прво полувреме";
            descanso = "Полувреме";
            segundoTiempo = "Друго полувреме";
            prorroga = "Продужеци";
            penaltis = "Пенали";
            final = "Крај утакмице";
            salir = "Излаз";
            pulseSalir = "Притисните дугме да затворите\nапликацију";
            infoDonacion = "Ако вам се свиђа ова апликација,\nможете је подржати донацијом";
            acercaDe = "О апликацији";
            desarrollado = "Аутори";
            infoAcercaDe = "Бесплатна апликација за праћење\nСветског првенства 2010\nу Јужној Африци.";
            idioma = "Језик";
            guardar = "Сачувај";
            partido = "Утакмица";
            fase2 = new string[] { "Осмина финала", "Четвртфинале", "Полуфинале", "За треће место", "Финале" };
            // Example: "Estados Unidos" at index 9 becomes "САД", and "Holanda" at index 16
            // becomes "Холандија".
            paises = new string[] { "Јужна Африка", "Мексико", "Уругвај", "Француска", "Аргентина", "Нигерија", "Јужна Кореја", "Грчка", "Енглеска", "САД", "Алжир", "Словенија", "Немачка", "Аустралија", "Србија", "Гана", "Холандија", "Данска", "Јапан", "Камерун", "Италија", "Парагвај", "Нови Зеланд", "Словачка", "Бразил", "Северна Кореја", "Обала Слоноваче", "Португалија", "Шпанија", "Швајцарска", "Хондурас", "Чиле" };
        }

        // Italian
        public void setItaliano()
        {
            // Italian headings: Pt, G, V, N, P, GF, GS. GF matches the English and Spanish
            // abbreviation for goals for.
            version = "Versione";
            cargando = "Caricamento";
            actualizar = "Aggiorna";
            pulseActualizar = "Premi il pulsante per scaricare\ngli ultimi risultati";
            atencion = "Attenzione!";
            infoActualizar = "L'aggiornamento richiede una connessione\na Internet e può essere addebitato\ndal tuo operatore";
            actualizado = "Risultati aggiornati";
            actualizadoYVersion = "Risultati aggiornati.\nÈ disponibile una nuova versione\ndell'applicazione.";
            errorActualizar = "Impossibile scaricare i risultati.\nControlla la connessione a Internet.";
            equipo = "Squadra";
            puntos = "Pt";
            jugados = "G";
            victorias = "V";
            empates = "N";
            derrotas = "P";
            golesFavor = "GF";
            golesContra = "GS";
            equipos = "Squadre";
            campeon = "Mondiali vinti:";
            apariciones = "Partecipazioni:";
            directo = "Diretta";
            // Four lines: the third \n splits off the final clause.
            infoLive = "Attiva la diretta per seguire le partite.\nGli eventi vengono scaricati ogni 20 secondi\ne possono essere addebitati\ndal tuo operatore.";
            gol = "Gol";
            tarjeta = "Cartellino";
            noComenzado = "Non iniziata";
            primerTiempo = "Primo tempo";
            descanso = "Intervallo";
            segundoTiempo = "Secondo tempo";
            prorroga = "Tempi supplementari";
            penaltis = "Rigori";
            final = "Fine partita";
            salir = "Esci";
            pulseSalir = "Premi il pulsante per chiudere\nl'applicazione";
            infoDonacion = "Se ti piace questa applicazione,\npuoi sostenerla con una donazione";
            acercaDe = "Informazioni";
            desarrollado = "Sviluppato da";
            infoAcercaDe = "Applicazione gratuita per seguire\ni Mondiali 2010 in Sudafrica.";
            idioma = "Lingua";
            guardar = "Salva";
            partido = "Partita";
            fase2 = new string[] { "Ottavi di finale", "Quarti di finale", "Semifinali", "Terzo posto", "Finale" };
            // Example: "Chile" at index 31 becomes "Cile", and "Holanda" at index 16 becomes
            // "Paesi Bassi".
            paises = new string[] { "Sudafrica", "Messico", "Uruguay", "Francia", "Argentina", "Nigeria", "Corea del Sud", "Grecia", "Inghilterra", "Stati Uniti", "Algeria", "Slovenia", "Germania", "Australia", "Serbia", "Ghana", "Paesi Bassi", "Danimarca", "Giappone", "Camerun", "Italia", "Paraguay", "Nuova Zelanda", "Slovacchia", "Brasile", "Corea del Nord", "Costa d'Avorio", "Portogallo", "Spagna", "Svizzera", "Honduras", "Cile" };
        }

        // Russian
        public void setRuso()
        {
            // Russian single-letter headings О, И, В, Н, П, with ЗМ and ПМ for goals.
            version = "Версия";
            cargando = "Загрузка";
            actualizar = "Обновление";
            pulseActualizar = "Нажмите кнопку, чтобы загрузить\nпоследние результаты";
            atencion = "Внимание!";
            infoActualizar = "Для обновления нужно подключение\nк Интернету, оператор может взимать\nплату за трафик";
            actualizado = "Результаты обновлены";
            actualizadoYVersion = "Результаты обновлены.\nДоступна новая версия приложения.";
            errorActualizar = "Не удалось загрузить результаты.\nПроверьте подключение к Интернету.";
            equipo = "Команда";
            puntos = "О";
            jugados = "И";
            victorias = "В";
            empates = "Н";
            derrotas = "П";
            golesFavor = "ЗМ";
            golesContra = "ПМ";
            equipos = "Команды";
            campeon = "Чемпионских титулов:";
            apariciones = "Участий в ЧМ:";
            directo = "Прямой эфир";
            infoLive = "Включите прямой эфир, чтобы следить\nза матчами. События загружаются каждые\n20 секунд, оператор может взимать\nплату за трафик.";
            gol = "Гол";
            tarjeta = "Карточка";
            noComenzado = "Не начался";
            primerTiempo = "Первый тайм";
            descanso = "Перерыв";
            segundoTiempo = "Второй тайм";
            // "Дополнительное время" is among the longest match-state texts of all languages.
            prorroga = "Дополнительное время";
            penaltis = "Серия пенальти";
            final = "Матч окончен";
            salir = "Выход";
            pulseSalir = "Нажмите кнопку, чтобы закрыть\nприложение";
            // Split across three lines, one more than the English version.
            infoDonacion = "Если вам нравится это приложение,\nвы можете поддержать его\nпожертвованием";
            acercaDe = "О программе";
            desarrollado = "Разработчики";
            infoAcercaDe = "Бесплатное приложение для\nчемпионата мира 2010 года в ЮАР.";
            idioma = "Язык";
            guardar = "Сохранить";
            partido = "Матч";
            // The first two round titles use fractions, "1/8 финала" and "1/4 финала".
            fase2 = new string[] { "1/8 финала", "1/4 финала", "Полуфиналы", "Матч за 3-е место", "Финал" };
            // Index 0 and index 9 are abbreviations, "ЮАР" and "США". Index 25 is "КНДР" rather
            // than a spelled-out name.
            paises = new string[] { "ЮАР", "Мексика", "Уругвай", "Франция", "Аргентина", "Нигерия", "Южная Корея", "Греция", "Англия", "США", "Алжир", "Словения", "Германия", "Австралия", "Сербия", "Гана", "Нидерланды", "Дания", "Япония", "Камерун", "Италия", "Парагвай", "Новая Зеландия", "Словакия", "Бразилия", "КНДР", "Кот-д'Ивуар", "Португалия", "Испания", "Швейцария", "Гондурас", "Чили" };
        }

        // Croatian
        public void setCroata()
        {
            // Croatian in Latin script. Its headings U, P, N, I, DG and PG follow the same pattern
            // as the Cyrillic Serbian ones in setSerbio.
            version = "Verzija";
            cargando = "Učitavanje";
            actualizar = "Ažuriranje";
            pulseActualizar = "Pritisnite gumb za preuzimanje\nnajnovijih rezultata";
            atencion = "Pozor!";
            infoActualizar = "Ažuriranje zahtijeva internetsku vezu\ni operater ga može naplatiti";
            actualizado = "Rezultati su ažurirani";
            actualizadoYVersion = "Rezultati su ažurirani.\nDostupna je nova inačica aplikacije.";
            errorActualizar = "Rezultate nije moguće preuzeti.\nProvjerite internetsku vezu.";
            equipo = "Momčad";
            puntos = "Bod";
            jugados = "U";
            victorias = "P";
            empates = "N";
            derrotas = "I";
            golesFavor = "DG";
            golesContra = "PG";
            equipos = "Momčadi";
            campeon = "Svjetski naslovi:";
            apariciones = "Nastupi:";
            directo = "Uživo";
            infoLive = "Uključite praćenje uživo.\nDogađaji se preuzimaju svakih 20 sekundi\ni operater ih može naplatiti.";
            gol = "Gol";
            tarjeta = "Karton";
            noComenzado = "Nije počela";
            primerTiempo = "Prvo poluvrijeme";
            descanso = "Poluvrijeme";
            segundoTiempo = "Drugo poluvrijeme";
            prorroga = "Produžeci";
            penaltis = "Jedanaesterci";
            final = "Kraj utakmice";
            salir = "Izlaz";
            pulseSalir = "Pritisnite gumb za zatvaranje\naplikacije";
            infoDonacion = "Ako vam se sviđa ova aplikacija,\nmožete je podržati donacijom";
            acercaDe = "O aplikaciji";
            desarrollado = "Autori";
            // Three lines of text. The Croatian ordinal writes "2010." with a trailing dot before
            // the line break.
            infoAcercaDe = "Besplatna aplikacija za praćenje\nSvjetskog prvenstva 2010.\nu Južnoj Africi.";
            idioma = "Jezik";
            guardar = "Spremi";
            partido = "Utakmica";
            fase2 = new string[] { "Osmina finala", "Četvrtfinale", "Polufinale", "Za treće mjesto", "Finale" };
            // Example: "Alemania" at index 12 becomes "Njemačka", and index 0 is the long
            // "Južnoafrička Republika".
            paises = new string[] { "Južnoafrička Republika", "Meksiko", "Urugvaj", "Francuska", "Argentina", "Nigerija", "Južna Koreja", "Grčka", "Engleska", "SAD", "Alžir", "Slovenija", "Njemačka", "Australija", "Srbija", "Gana", "Nizozemska", "Danska", "Japan", "Kamerun", "Italija", "Paragvaj", "Novi Zeland", "Slovačka", "Brazil", "Sjeverna Koreja", "Obala Bjelokosti", "Portugal", "Španjolska", "Švicarska", "Honduras", "Čile" };
        }

        // Greek
        public void setGriego()
        {
            // All values are in Greek script. The headings are single Greek letters, apart from
            // the two-letter goal headings ΓΥ and ΓΚ.
            version = "Έκδοση";
            cargando = "Φόρτωση";
            actualizar = "Ενημέρωση";
            pulseActualizar = "Πατήστε το κουμπί για λήψη\nτων τελευταίων αποτελεσμάτων";
            atencion = "Προσοχή!";
            infoActualizar = "Η ενημέρωση χρειάζεται σύνδεση\nστο Διαδίκτυο και ίσως χρεωθεί\nαπό τον πάροχό σας";
            actualizado = "Τα αποτελέσματα ενημερώθηκαν";
            actualizadoYVersion = "Τα αποτελέσματα ενημερώθηκαν.\nΥπάρχει νέα έκδοση της εφαρμογής.";
            errorActualizar = "Δεν ήταν δυνατή η λήψη των αποτελεσμάτων.\nΕλέγξτε τη σύνδεσή σας στο Διαδίκτυο.";
            equipo = "Ομάδα";
            puntos = "Β";
            jugados = "Α";
            victorias = "Ν";
            empates = "Ι";
            derrotas = "Η";
            golesFavor = "ΓΥ";
            golesContra = "ΓΚ";
            equipos = "Ομάδες";
            campeon = "Παγκόσμιοι τίτλοι:";
            apariciones = "Συμμετοχές:";
            directo = "Ζωντανά";
            // Four lines of text, split by three \n breaks.
            infoLive = "Ενεργοποιήστε τη ζωντανή παρακολούθηση.\nΤα γεγονότα λαμβάνονται κάθε 20\nδευτερόλεπτα και ίσως χρεωθούν\nαπό τον πάροχό σας.";
            gol = "Γκολ";
            tarjeta = "Κάρτα";
            noComenzado = "Δεν άρχισε";
            primerTiempo = "Πρώτο ημίχρονο";
            descanso = "Ημίχρονο";
            segundoTiempo = "Δεύτερο ημίχρονο";
            prorroga = "Παράταση";
            penaltis = "Πέναλτι";
            final = "Τέλος αγώνα";
            salir = "Έξοδος";
            pulseSalir = "Πατήστε το κουμπί για να κλείσει\nη εφαρμογή";
            infoDonacion = "Αν σας αρέσει η εφαρμογή,\nμπορείτε να τη στηρίξετε με μια δωρεά";
            acercaDe = "Σχετικά";
            desarrollado = "Ανάπτυξη";
            infoAcercaDe = "Δωρεάν εφαρμογή για το Παγκόσμιο\nΚύπελλο 2010 στη Νότια Αφρική.";
            idioma = "Γλώσσα";
            guardar = "Αποθήκευση";
            partido = "Αγώνας";
            fase2 = new string[] { "Φάση των 16", "Προημιτελικοί", "Ημιτελικοί", "Μικρός τελικός", "Τελικός" };
            // Example: "Grecia" at index 7 becomes "Ελλάδα", and "Estados Unidos" at index 9
            // becomes the abbreviation "ΗΠΑ".
            paises = new string[] { "Νότια Αφρική", "Μεξικό", "Ουρουγουάη", "Γαλλία", "Αργεντινή", "Νιγηρία", "Νότια Κορέα", "Ελλάδα", "Αγγλία", "ΗΠΑ", "Αλγερία", "Σλοβενία", "Γερμανία", "Αυστραλία", "Σερβία", "Γκάνα", "Ολλανδία", "Δανία", "Ιαπωνία", "Καμερούν", "Ιταλία", "Παραγουάη", "Νέα Ζηλανδία", "Σλοβακία", "Βραζιλία", "Βόρεια Κορέα", "Ακτή Ελεφαντοστού", "Πορτογαλία", "Ισπανία", "Ελβετία", "Ονδούρα", "Χιλή" };
        }

        // Norwegian
        public void setNoruego()
        {
            // equipo and equipos are both "Lag" here; the fields stay separate even when their
            // texts match.
            version = "Versjon";
            cargando = "Laster";
            actualizar = "Oppdater";
            pulseActualizar = "Trykk på knappen for å laste ned\nde siste resultatene";
            atencion = "Obs!";
            infoActualizar = "Oppdateringen krever internettilkobling\nog kan koste penger hos operatøren din";
            actualizado = "Resultatene er oppdatert";
            actualizadoYVersion = "Resultatene er oppdatert.\nEn ny versjon av programmet\ner tilgjengelig.";
            errorActualizar = "Resultatene kunne ikke lastes ned.\nSjekk internettilkoblingen.";
            equipo = "Lag";
            puntos = "P";
            jugados = "K";
            victorias = "V";
            empates = "U";
            derrotas = "T";
            // Goals for and against are shown as "M+" and "M-", using symbols instead of letters.
            golesFavor = "M+";
            golesContra = "M-";
            equipos = "Lag";
            campeon = "VM-titler:";
            apariciones = "VM-deltakelser:";
            directo = "Direkte";
            infoLive = "Slå på direkte for å følge kampene.\nHendelsene lastes ned hvert 20. sekund\nog kan koste penger hos operatøren din.";
            gol = "Mål";
            tarjeta = "Kort";
            noComenzado = "Ikke startet";
            primerTiempo = "Første omgang";
            descanso = "Pause";
            segundoTiempo = "Andre omgang";
            prorroga = "Ekstraomganger";
            penaltis = "Straffespark";
            final = "Slutt";
            salir = "Avslutt";
            pulseSalir = "Trykk på knappen for å lukke\nprogrammet";
            infoDonacion = "Liker du dette programmet,\nkan du støtte det med en gave";
            acercaDe = "Om";
            desarrollado = "Utviklet av";
            infoAcercaDe = "Gratis program for å følge\nVM 2010 i Sør-Afrika.";
            idioma = "Språk";
            guardar = "Lagre";
            partido = "Kamp";
            fase2 = new string[] { "Åttedelsfinaler", "Kvartfinaler", "Semifinaler", "Bronsefinale", "Finale" };
            // Example: "Grecia" at index 7 becomes "Hellas", and "Costa de Marfil" at index 26
            // becomes "Elfenbenskysten".
            paises = new string[] { "Sør-Afrika", "Mexico", "Uruguay", "Frankrike", "Argentina", "Nigeria", "Sør-Korea", "Hellas", "England", "USA", "Algerie", "Slovenia", "Tyskland", "Australia", "Serbia", "Ghana", "Nederland", "Danmark", "Japan", "Kamerun", "Italia", "Paraguay", "New Zealand", "Slovakia", "Brasil", "Nord-Korea", "Elfenbenskysten", "Portugal", "Spania", "Sveits", "Honduras", "Chile" };
        }

        // Chinese (simplified)
        public void setChino()
        {
            // Simplified Chinese. Full-width punctuation is used, as in "注意！" and "：", and the
            // table headings are single characters except 积分 for points.
            version = "版本";
            cargando = "正在加载";
            actualizar = "更新";
            pulseActualizar = "按下按钮下载\n最新比赛结果";
            atencion = "注意！";
            infoActualizar = "更新需要连接互联网，\n运营商可能会收取流量费用";
            actualizado = "比赛结果已更新";
            actualizadoYVersion = "比赛结果已更新。\n应用程序有新版本可用。";
            errorActualizar = "无法下载比赛结果。\n请检查您的网络连接。";
            equipo = "球队";
            puntos = "积分";
            jugados = "场";
            victorias = "胜";
            empates = "平";
            derrotas = "负";
            golesFavor = "进";
            golesContra = "失";
            equipos = "球队";
            campeon = "世界杯冠军次数：";
            apariciones = "参赛次数：";
            directo = "直播";
            // Three lines. The 20-second figure is written in Arabic digits inside the Chinese
            // text.
            infoLive = "打开直播以关注比赛。\n每20秒下载一次比赛事件，\n运营商可能会收取流量费用。";
            gol = "进球";
            tarjeta = "红黄牌";
            noComenzado = "未开始";
            primerTiempo = "上半场";
            descanso = "中场休息";
            segundoTiempo = "下半场";
            prorroga = "加时赛";
            penaltis = "点球大战";
            final = "全场结束";
            salir = "退出";
            pulseSalir = "按下按钮关闭\n应用程序";
            infoDonacion = "如果您喜欢这个应用程序，\n可以通过捐赠支持我们";
            acercaDe = "关于";
            desarrollado = "开发者";
            infoAcercaDe = "免费应用程序，\n关注2010年南非世界杯。";
            idioma = "语言";
            guardar = "保存";
            partido = "比赛";
            fase2 = new string[] { "八分之一决赛", "四分之一决赛", "半决赛", "三四名决赛", "决赛" };
            // Example: "Corea del Norte" at index 25 becomes "朝鲜", and "Corea del Sur" at index 6
            // becomes "韩国".
            paises = new string[] { "南非", "墨西哥", "乌拉圭", "法国", "阿根廷", "尼日利亚", "韩国", "希腊", "英格兰", "美国", "阿尔及利亚", "斯洛文尼亚", "德国", "澳大利亚", "塞尔维亚", "加纳", "荷兰", "丹麦", "日本", "喀麦隆", "意大利", "巴拉圭", "新西兰", "斯洛伐克", "巴西", "朝鲜", "科特迪瓦", "葡萄牙", "西班牙", "瑞士", "洪都拉斯", "智利" };
        }

        // Danish
        public void setDanes()
        {
            // Danish shares the Norwegian headings, P, K, V, U, T, M+ and M-, and also uses one
            // word, "Hold", for both equipo and equipos.
            version = "Version";
            cargando = "Indlæser";
            actualizar = "Opdater";
            pulseActualizar = "Tryk på knappen for at hente\nde seneste resultater";
            atencion = "Bemærk!";
            infoActualizar = "Opdateringen kræver internetforbindelse\nog kan koste penge hos dit teleselskab";
            actualizado = "Resultaterne er opdateret";
            actualizadoYVersion = "Resultaterne er opdateret.\nDer findes en ny version af programmet.";
            errorActualizar = "Resultaterne kunne ikke hentes.\nKontrollér din internetforbindelse.";
            equipo = "Hold";
            puntos = "P";
            jugados = "K";
            victorias = "V";
            empates = "U";
            derrotas = "T";
            golesFavor = "M+";
            golesContra = "M-";
            equipos = "Hold";
            campeon = "VM-titler:";
            apariciones = "VM-deltagelser:";
            directo = "Direkte";
            infoLive = "Slå direkte til for at følge kampene.\nBegivenhederne hentes hvert 20. sekund\nog kan koste penge hos dit teleselskab.";
            gol = "Mål";
            tarjeta = "Kort";
            noComenzado = "Ikke begyndt";
            primerTiempo = "Første halvleg";
            descanso = "Pause";
            segundoTiempo = "Anden halvleg";
            // "Forlænget spilletid" is a longer form than the Norwegian "Ekstraomganger" for the
            // same field.
            prorroga = "Forlænget spilletid";
            penaltis = "Straffespark";
            final = "Slut";
            salir = "Afslut";
            pulseSalir = "Tryk på knappen for at lukke\nprogrammet";
            infoDonacion = "Hvis du kan lide programmet,\nkan du støtte det med et bidrag";
            acercaDe = "Om";
            desarrollado = "Udviklet af";
            infoAcercaDe = "Gratis program til at følge\nVM 2010 i Sydafrika.";
            idioma = "Sprog";
            guardar = "Gem";
            partido = "Kamp";
            fase2 = new string[] { "Ottendedelsfinaler", "Kvartfinaler", "Semifinaler", "Bronzekamp", "Finale" };
            // Example: "Holanda" at index 16 becomes "Holland", and "Alemania" at index 12 becomes
            // "Tyskland".
            paises = new string[] { "Sydafrika", "Mexico", "Uruguay", "Frankrig", "Argentina", "Nigeria", "Sydkorea", "Grækenland", "England", "USA", "Algeriet", "Slovenien", "Tyskland", "Australien", "Serbien", "Ghana", "Holland", "Danmark", "Japan", "Cameroun", "Italien", "Paraguay", "New Zealand", "Slovakiet", "Brasilien", "Nordkorea", "Elfenbenskysten", "Portugal", "Spanien", "Schweiz", "Honduras", "Chile" };
        }

        // Galician
        public void setGallego()
        {
            // Galician. Several values match Spanish exactly (version, cargando, equipo, idioma).
            // Because paises differs, team names still translate.
            version = "Versión";
            cargando = "Cargando";
            actualizar = "Actualizar";
            pulseActualizar = "Prema o botón para descargar\nos últimos resultados";
            atencion = "Atención!";
            infoActualizar = "A actualización precisa conexión\na Internet e o seu operador\npode cobrala";
            actualizado = "Resultados actualizados";
            actualizadoYVersion = "Resultados actualizados.\nHai unha nova versión da aplicación.";
            errorActualizar = "Non se puideron descargar os resultados.\nComprobe a súa conexión a Internet.";
            equipo = "Equipo";
            puntos = "Pts";
            // X for matches played, from the Galician spelling of the verb, where Spanish uses PJ.
            jugados = "X";
            victorias = "G";
            empates = "E";
            derrotas = "P";
            golesFavor = "GF";
            golesContra = "GC";
            equipos = "Equipos";
            campeon = "Mundiais gañados:";
            apariciones = "Mundiais xogados:";
            directo = "Directo";
            infoLive = "Active o directo para seguir os partidos.\nOs eventos descárganse cada 20 segundos\ne o seu operador pode cobralos.";
            gol = "Gol";
            tarjeta = "Tarxeta";
            noComenzado = "Non comezou";
            primerTiempo = "Primeira parte";
            descanso = "Descanso";
            segundoTiempo = "Segunda parte";
            prorroga = "Prórroga";
            penaltis = "Penaltis";
            final = "Final do partido";
            salir = "Saír";
            pulseSalir = "Prema o botón para pechar\na aplicación";
            infoDonacion = "Se lle gusta esta aplicación,\npode apoiala cun donativo";
            acercaDe = "Acerca de";
            desarrollado = "Desenvolvido por";
            infoAcercaDe = "Aplicación gratuíta para seguir\no Mundial de Suráfrica 2010.";
            idioma = "Idioma";
            guardar = "Gardar";
            partido = "Partido";
            fase2 = new string[] { "Oitavos de final", "Cuartos de final", "Semifinais", "Terceiro posto", "Final" };
            // Example: "Japón" at index 18 becomes "Xapón", and "Argentina" at index 4 becomes
            // "Arxentina".
            paises = new string[] { "Suráfrica", "México", "Uruguai", "Francia", "Arxentina", "Nixeria", "Corea do Sur", "Grecia", "Inglaterra", "Estados Unidos", "Alxeria", "Eslovenia", "Alemaña", "Australia", "Serbia", "Ghana", "Holanda", "Dinamarca", "Xapón", "Camerún", "Italia", "Paraguai", "Nova Zelandia", "Eslovaquia", "Brasil", "Corea do Norte", "Costa do Marfil", "Portugal", "España", "Suíza", "Honduras", "Chile" };
        }

        // Catalan
        public void setCatalan()
        {
            // Catalan headings use PJ, G, E, P, GF, GC, the same letters as the Spanish setter.
            version = "Versió";
            cargando = "Carregant";
            actualizar = "Actualitzar";
            pulseActualizar = "Premeu el botó per baixar\nels últims resultats";
            atencion = "Atenció!";
            infoActualizar = "L'actualització necessita connexió\na Internet i el vostre operador\npot cobrar-la";
            actualizado = "Resultats actualitzats";
            actualizadoYVersion = "Resultats actualitzats.\nHi ha una nova versió de l'aplicació.";
            errorActualizar = "No s'han pogut baixar els resultats.\nComproveu la connexió a Internet.";
            equipo = "Equip";
            puntos = "Pts";
            jugados = "PJ";
            victorias = "G";
            empates = "E";
            derrotas = "P";
            golesFavor = "GF";
            golesContra = "GC";
            equipos = "Equips";
            campeon = "Mundials guanyats:";
            apariciones = "Mundials jugats:";
            directo = "Directe";
            infoLive = "Activeu el directe per seguir els partits.\nEls esdeveniments es baixen cada 20 segons\ni el vostre operador pot cobrar-los.";
            gol = "Gol";
            tarjeta = "Targeta";
            noComenzado = "No començat";
            primerTiempo = "Primera part";
            descanso = "Descans";
            segundoTiempo = "Segona part";
            prorroga = "Pròrroga";
            penaltis = "Penals";
            final = "Final del partit";
            salir = "Sortir";
            pulseSalir = "Premeu el botó per tancar\nl'aplicació";
            infoDonacion = "Si us agrada aquesta aplicació,\npodeu donar-hi suport amb un donatiu";
            acercaDe = "Quant a";
            desarrollado = "Desenvolupat per";
            infoAcercaDe = "Aplicació gratuïta per seguir\nel Mundial de Sud-àfrica 2010.";
            idioma = "Idioma";
            // guardar is "Desar", where the related languages use forms of "Guardar".
            guardar = "Desar";
            partido = "Partit";
            fase2 = new string[] { "Vuitens de final", "Quarts de final", "Semifinals", "Tercer lloc", "Final" };
            // Example: "Chile" at index 31 becomes "Xile", and "Honduras" at index 30 becomes
            // "Hondures".
            paises = new string[] { "Sud-àfrica", "Mèxic", "Uruguai", "França", "Argentina", "Nigèria", "Corea del Sud", "Grècia", "Anglaterra", "Estats Units", "Algèria", "Eslovènia", "Alemanya", "Austràlia", "Sèrbia", "Ghana", "Holanda", "Dinamarca", "Japó", "Camerun", "Itàlia", "Paraguai", "Nova Zelanda", "Eslovàquia", "Brasil", "Corea del Nord", "Costa d'Ivori", "Portugal", "Espanya", "Suïssa", "Hondures", "Xile" };
        }

        // Basque
        public void setEuskera()
        {
            // Basque headings use Pt, J, I, B, G, GA, GK. The G here is the losses heading, unlike
            // G elsewhere.
            version = "Bertsioa";
            cargando = "Kargatzen";
            actualizar = "Eguneratu";
            pulseActualizar = "Sakatu botoia azken emaitzak\ndeskargatzeko";
            atencion = "Kontuz!";
            infoActualizar = "Eguneratzeak Interneteko konexioa\nbehar du eta operadoreak\nkobratu dezake";
            actualizado = "Emaitzak eguneratu dira";
            actualizadoYVersion = "Emaitzak eguneratu dira.\nAplikazioaren bertsio berria dago.";
            errorActualizar = "Ezin izan dira emaitzak deskargatu.\nEgiaztatu Interneteko konexioa.";
            equipo = "Taldea";
            puntos = "Pt";
            jugados = "J";
            victorias = "I";
            empates = "B";
            derrotas = "G";
            golesFavor = "GA";
            golesContra = "GK";
            equipos = "Taldeak";
            campeon = "Irabazitako Munduko Kopak:";
            apariciones = "Parte hartzeak:";
            directo = "Zuzenean";
            // Three lines. The sentence is split mid-clause so each \n falls after a complete
            // phrase.
            infoLive = "Aktibatu zuzenekoa partidak jarraitzeko.\nGertaerak 20 segundoz behin deskargatzen\ndira eta operadoreak kobratu ditzake.";
            gol = "Gola";
            tarjeta = "Txartela";
            noComenzado = "Hasi gabe";
            primerTiempo = "Lehen zatia";
            descanso = "Atsedenaldia";
            segundoTiempo = "Bigarren zatia";
            prorroga = "Luzapena";
            penaltis = "Penaltiak";
            final = "Partidaren amaiera";
            salir = "Irten";
            pulseSalir = "Sakatu botoia aplikazioa\nixteko";
            infoDonacion = "Aplikazio hau gustatzen bazaizu,\ndohaintza batekin lagun dezakezu";
            acercaDe = "Honi buruz";
            desarrollado = "Garatzaileak";
            infoAcercaDe = "2010eko Hegoafrikako Munduko Kopa\njarraitzeko doako aplikazioa.";
            idioma = "Hizkuntza";
            guardar = "Gorde";
            partido = "Partida";
            // The round titles are built on "final", such as "Final-zortzirenak" for the round of
            // sixteen. Index 4 is "Finala".
            fase2 = new string[] { "Final-zortzirenak", "Final-laurdenak", "Finalerdiak", "Hirugarren postua", "Finala" };
            // Example: "Holanda" at index 16 becomes "Herbehereak", and "Costa de Marfil" at index
            // 26 becomes "Boli Kosta".
            paises = new string[] { "Hegoafrika", "Mexiko", "Uruguai", "Frantzia", "Argentina", "Nigeria", "Hego Korea", "Grezia", "Ingalaterra", "Estatu Batuak", "Aljeria", "Eslovenia", "Alemania", "Australia", "Serbia", "Ghana", "Herbehereak", "Danimarka", "Japonia", "Kamerun", "Italia", "Paraguai", "Zeelanda Berria", "Eslovakia", "Brasil", "Ipar Korea", "Boli Kosta", "Portugal", "Espainia", "Suitza", "Honduras", "Txile" };
        }
    }
}
