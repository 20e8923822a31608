/*
 * Tests the app's views by driving them with taps, drags and bottom bar presses and reading
 * private fields after each step. GruposAyB gives the match tests the same group tables. Celdas
 * paints before reading cells so they reflect the current page. The later tests also reach outside
 * the app: one puts a recording xdg-open first on PATH, and two run against the in-process
 * Servidor with hosts marked down in caidos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    /// <summary>
    /// The main, knockout, match, team, exit and about views, and the retries of a failed load.
    /// </summary>
    public class VistasTests
    {
        /// <summary>
        /// Adds group B's six results to GrupoA's data: Argentina ends on 9 points, South Korea 4,
        /// Greece 3 and Nigeria 1, so 1B is Argentina and 2B is South Korea.
        /// </summary>
        private static DataSet GruposAyB()
        {
            DataSet partidos = Aplicacion.GrupoA();
            Aplicacion.Resultado(partidos, "Corea del Sur", "Grecia", "2-0");
            Aplicacion.Resultado(partidos, "Argentina", "Nigeria", "1-0");
            Aplicacion.Resultado(partidos, "Argentina", "Corea del Sur", "4-1");
            Aplicacion.Resultado(partidos, "Grecia", "Nigeria", "2-1");
            Aplicacion.Resultado(partidos, "Nigeria", "Corea del Sur", "2-2");
            Aplicacion.Resultado(partidos, "Grecia", "Argentina", "0-2");
            return partidos;
        }

        /// <summary>
        /// Paints first so the cells hold the current page, then joins each cell's two team texts
        /// as 'left-right'.
        /// </summary>
        private static string[] Celdas(Aplicacion app, int cuantas)
        {
            app.Pintar();
            return app.Campo<Celda[]>("celdas").Take(cuantas).Select(c => c.texto2I + "-" + c.texto2D).ToArray();
        }

        [Fact]
        public void LaCuentaAtrasSeQuedaEnElUltimoPartidoCuandoTodosHanEmpezado()
        {
            using (Aplicacion app = new Aplicacion(null, 1))
            {
                Assert.Equal(Estado.principal, app.Estado);
                app.Pintar();
                // Every match has already started, so the next-match pointer stops at 63, the last
                // index of 64 matches, and its time lies in the past.
                Assert.Equal(63, app.Campo<int>("offsetProximoPartido"));
                Assert.True(app.Campo<DateTime>("proximoPartido") < DateTime.Now);
            }
        }

        [Fact]
        public void LasEliminatoriasSeLlenanConLosResultados()
        {
            DataSet partidos = GruposAyB();
            // Knockout results are keyed by placeholder names; they feed the chain of pages
            // checked below.
            Aplicacion.Resultado(partidos, "1A", "2B", "2-1");
            Aplicacion.Resultado(partidos, "1C", "2D", "1-1");
            Aplicacion.Resultado(partidos, "1B", "2A", "3-1");
            Aplicacion.Resultado(partidos, "W49", "W50", "2-1");
            Aplicacion.Resultado(partidos, "W58", "W57", "2-3");
            using (Aplicacion app = new Aplicacion(partidos, 0))
            {
                app.Barra(2);
                Assert.Equal(Estado.fase2, app.Estado);
                // Round of 16: 1A-2B becomes Uruguay-South Korea and 1B-2A becomes
                // Argentina-Mexico, while groups C and D, with no results, keep their
                // placeholders.
                Assert.Equal(new[] { "Uruguay-South Korea", "1C-2D", "1D-2C", "Argentina-Mexico" }, Celdas(app, 4));
                // This tap moves one page forward, to index 1.
                app.Tocar(90, 30);
                // W50 was a draw and W51 is unplayed: their placeholders stay.
                Assert.Equal(new[] { "W53-W54", "Uruguay-W50", "Argentina-W51", "W55-W56" }, Celdas(app, 4));
                // A leftward drag of 300 px also moves forward, from 1 to 2; Uruguay beat W50 2-1
                // in W49-W50, which places it in this semi-final row.
                app.Arrastrar(400, 300, 100, 300);
                Assert.Equal(2, app.Campo<int>("indiceFase2"));
                Assert.Equal(new[] { "Uruguay-W57", "W59-W60" }, Celdas(app, 2));
                // Uruguay lost W58-W57 2-3, so it reappears in the loser's match on the next page.
                app.Tocar(90, 30);
                Assert.Equal(new[] { "Uruguay-L62" }, Celdas(app, 1));
                // Pages run from 0 to 4: two more forward taps go to 4 and then wrap to 0, and the
                // back tap at (30, 30) wraps from 0 to 4.
                app.Tocar(90, 30);
                app.Tocar(90, 30);
                Assert.Equal(0, app.Campo<int>("indiceFase2"));
                app.Tocar(30, 30);
                Assert.Equal(4, app.Campo<int>("indiceFase2"));
                // A rightward drag steps back, from 4 to 3.
                app.Arrastrar(100, 300, 400, 300);
                Assert.Equal(3, app.Campo<int>("indiceFase2"));
            }
        }

        [Fact]
        public void UnPartidoSeAbreDesdeSuListaYRecorreLaLista()
        {
            DataSet partidos = GruposAyB();
            // An empty entry in the goal log is passed over.
            Aplicacion.Resultado(partidos, "Sudáfrica", "México", "1-1", "1-0 Tshabalala 55;;1-1 Márquez 79");
            using (Aplicacion app = new Aplicacion(partidos, 1))
            {
                // South Africa's flag is replaced by the transparent-colour test image, so the
                // checks below show whether that colour reaches the screen.
                app.Campo<List<Equipo>>("equipos").First(e => e.nombre == "Sudáfrica").bandera = Aplicacion.BanderaTransparente();
                app.Barra(1);
                app.Tocar(390, 30);
                app.Pintar();
                Assert.False(app.SeVeElColorTransparente(30, 75));
                // Opens Sudáfrica-México from group A's match list.
                app.Tocar(240, 92);
                Assert.Equal(Estado.partido, app.Estado);
                app.Pintar();
                Assert.False(app.SeVeElColorTransparente(40, 200));
                Partido partido = app.Campo<Grupo[]>("fase1")[0].partidos[app.Campo<int>("indicePartido")];
                // The empty entry between the two goals is skipped; the visitor's goal is stored
                // with the scorer first, the score moved to the end and a leading space.
                Assert.Equal(new[] { "1-0 Tshabalala 55" }, partido.golesLocal);
                Assert.Equal(new[] { " Márquez 79 1-1" }, partido.golesVisitante);
                // Back from 0 wraps to 5, and forward from 5 wraps to 0, across group A's six
                // matches.
                app.Tocar(30, 30);
                Assert.Equal(5, app.Campo<int>("indicePartido"));
                app.Tocar(90, 30);
                Assert.Equal(0, app.Campo<int>("indicePartido"));

                app.Barra(2);
                // Rows are 64 px apart starting at y 92, so this taps row 7, the last of the eight
                // matches on the first knockout page; forward from 7 then wraps to 0.
                app.Tocar(240, 92 + 64 * 7);
                Assert.Equal(Estado.partido, app.Estado);
                Assert.Equal(7, app.Campo<int>("indicePartido"));
                app.Pintar();
                app.Tocar(90, 30);
                Assert.Equal(0, app.Campo<int>("indicePartido"));
            }
        }

        [Fact]
        public void MoverElPunteroSinPulsarNoCambiaDeGrupo()
        {
            using (Aplicacion app = new Aplicacion(GruposAyB(), 0))
            {
                app.Barra(1);
                app.Tocar(90, 30);
                // The pointer crosses from the forward button to another spot without a press, and
                // this must not count as a tap.
                app.Mover(90, 30, 390, 30);
                Assert.Equal(1, app.Campo<int>("indiceFase1"));
                app.Tocar(390, 30);
                // Group B's match list starts with South Korea-Greece, shown with English names.
                Assert.Equal("South Korea-Greece", Celdas(app, 1)[0]);
            }
        }

        [Fact]
        public void LosEquiposSeListanPorNombreYSeAbren()
        {
            using (Aplicacion app = new Aplicacion(GruposAyB(), 0))
            {
                app.Barra(3);
                Assert.Equal(Estado.info, app.Estado);
                List<Equipo> equipos = app.Campo<List<Equipo>>("equipos");
                // Names are ordered by the current culture's string comparison.
                Assert.Equal(equipos.Select(e => e.nombre).OrderBy(n => n, StringComparer.CurrentCulture), equipos.Select(e => e.nombre));
                // Dragging up 130 px scrolls the list so that it starts at position 2.
                app.Arrastrar(240, 400, 240, 270);
                Assert.Equal(2, app.Campo<int>("posEquipo"));
                // The team at index 2 gets the transparent-colour flag so its row can be checked.
                equipos[2].bandera = Aplicacion.BanderaTransparente();
                app.Pintar();
                Assert.False(app.SeVeElColorTransparente(30, 90));
                app.Tocar(240, 90);
                Assert.Equal(Estado.equipos, app.Estado);
                Assert.Equal("Australia", equipos[app.Campo<int>("indiceInfo")].nombre);
                app.Pintar();
                // Forward to index 3; four back taps then go to 2, 1 and 0 and wrap to 31, the
                // last of 32 teams.
                app.Tocar(90, 30);
                Assert.Equal(3, app.Campo<int>("indiceInfo"));
                for (int i = 0; i < 4; i++)
                {
                    app.Tocar(30, 30);
                }
                Assert.Equal(31, app.Campo<int>("indiceInfo"));

                app.Barra(1);
                // From the group view, this tap opens Uruguay, group A's leader on 7 points.
                app.Tocar(240, 150);
                Assert.Equal(Estado.equipos, app.Estado);
                Assert.Equal("Uruguay", equipos[app.Campo<int>("indiceInfo")].nombre);
            }
        }

        [Fact]
        public void DonarAbreLaPaginaDelIdiomaYAcercaDeVuelve()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "navegador-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            string abierto = Path.Combine(carpeta, "abierto");
            // A script named xdg-open writes its first argument into 'abierto'; with its folder
            // first on PATH, it is found before any installed one.
            File.WriteAllText(Path.Combine(carpeta, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + abierto + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(carpeta, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", carpeta + ":" + path);
            try
            {
                using (Aplicacion app = new Aplicacion(null, 2))
                {
                    // The tap at (450, 30) opens the about view, and the same tap closes it again.
                    app.Tocar(450, 30);
                    Assert.Equal(Estado.acercade, app.Estado);
                    app.Pintar();
                    app.Tocar(450, 30);
                    Assert.Equal(Estado.principal, app.Estado);

                    app.Barra(5);
                    Assert.Equal(Estado.salir, app.Estado);
                    app.Pintar();
                    // Taps the donate spot in the exit view; the opened address is awaited by
                    // polling for the file.
                    app.Tocar(374, 522);
                    Aplicacion.Hasta(() => File.Exists(abierto), 10, "no browser opened");
                    Assert.Contains("&lc=FR&", File.ReadAllText(abierto));
                }
            }
            finally
            {
                // PATH is restored so later tests don't run the recording script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void UnFicheroDePartidosQueNoCargaSeDescargaDeNuevo()
        {
            using (Servidor servidor = new Servidor())
            {
                servidor.Escribir("PartidosWC10.xml", GruposAyB().GetXml());
                servidor.servidor.caidos.Add("www.futbol-datos.example");
                // The third argument is an unclosed matches file that cannot load; with the first
                // host marked down, the full data must still arrive from the server.
                using (Aplicacion app = new Aplicacion(null, 1, "<Partidos><Partido><id>1</id>"))
                {
                    Assert.Equal(Estado.principal, app.Estado);
                    // Uruguay's 7 points and the Tshabalala goal log show that the served file
                    // replaced the broken one on disk.
                    Assert.Equal(7, app.Campo<Grupo[]>("fase1")[0].equipos[0].puntos);
                    Assert.Contains("Tshabalala", File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
                }
            }
        }

        [Fact]
        public void TrasCuatroCargasFallidasLaAppSeCierra()
        {
            using (Servidor servidor = new Servidor())
            {
                // All three hosts are marked down, so each download fails.
                servidor.servidor.caidos.AddRange(new[] { "www.futbol-datos.example", "203.0.113.21", "respaldo.example" });
                // Writes the same setup the Aplicacion constructor takes, broken matches file
                // included, for the frmPrincipal created below.
                Aplicacion.Escribir(null, 1, "<Partidos><Partido><id>1</id>");
                // Run as Program.Main runs it, on a thread of its own that the app's exit ends.
                frmPrincipal form = null;
                Thread hilo = new Thread(() => Application.Run(form = new frmPrincipal()));
                hilo.IsBackground = true;
                // Avisos closes each message box as it appears and keeps its text, watching for
                // one more second after the thread ends; the join gives the app a minute to close
                // itself.
                List<string> avisos = Servidor.Avisos(() =>
                {
                    hilo.Start();
                    Assert.True(hilo.Join(60000), "the app did not close");
                }, 1000);
                Assert.Contains("Please reinstall app", avisos);
                // The form is disposed by the app's own exit, not by the test.
                Assert.True(form.IsDisposed);
                // The fourth failure also ended the retries.
                Assert.Equal(4, typeof(frmPrincipal).GetField("numeroIntentos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
            }
        }
    }
}
