/*
 * Tests the live events feature and the SOAP client against the in-process results server from
 * Servidor, which serves whatever match and event files the test writes. The first test drives the
 * app to the clock view and switches polling on. It then checks stderr for the LED alert, the
 * translated event cells, and the end of the polling thread. The second test calls each client
 * method directly on the served files.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Pocket_World_Cup_2010.sim;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class LiveTests
    {
        /// <summary>
        /// Builds one event element for Germany-Australia; ne is the number TablaEventosWC10
        /// filters on, so asking for events after 1 returns only 3 and 2.
        /// </summary>
        private static string Evento(int ne, string tevento, string ievento, string marcador, string minuto)
        {
            return "<evento><ne>" + ne + "</ne><tevento>" + tevento + "</tevento><ievento>" + ievento + "</ievento><local>Alemania</local><visitante>Australia</visitante><marcador>" + marcador + "</marcador><minuto>" + minuto + "</minuto></evento>";
        }

        /// <summary>
        /// Four events listed newest first, ne 3 down to 0: a goal at 26', a card, the first-half
        /// start and a not-started entry.
        /// </summary>
        private static readonly string eventos = "<eventos>" + Evento(3, "GOL", "Alemania (Klose)", "2-0", "26") + Evento(2, "TarjetaA", "Australia [Cahill]", "1-0", "20")
            + Evento(1, "Tiempo1", "", "0-0", "0") + Evento(0, "NoComenzado", "", "0-0", "0") + "</eventos>";

        [Fact]
        public void ElDirectoMuestraLosEventosYAvisaDeUnGolNuevo()
        {
            // Console.Error is swapped for a synchronized writer so LED lines written from the
            // polling thread can be read here while it runs; the finally block puts the old writer
            // back.
            StringWriter error = new StringWriter();
            TextWriter errorAnterior = Console.Error;
            Console.SetError(TextWriter.Synchronized(error));
            try
            {
                using (Servidor servidor = new Servidor())
                using (Aplicacion app = new Aplicacion(null, 0))
                {
                    // The full match set gets Germany 2-0 Australia before it is served, so a
                    // reload after the goal shows up as three points for Germany.
                    DataSet partidos = Aplicacion.Partidos();
                    Aplicacion.Resultado(partidos, "Alemania", "Australia", "2-0");
                    servidor.Escribir("PartidosWC10.xml", partidos.GetXml());
                    servidor.Escribir("EventosWC10.xml", eventos);
                    // Opens the clock view; the two taps that follow switch live events on, as
                    // eEventos confirms.
                    app.Barra(4);
                    Assert.Equal(Estado.hora, app.Estado);
                    app.Tocar(90, 30);
                    app.Tocar(390, 30);
                    Assert.Equal(EstadoEventos.activado, app.Campo<EstadoEventos>("eEventos"));

                    // The first download: every event is above the none seen, the newest is a goal.
                    Aplicacion.Hasta(() => error.ToString().Contains("LED 1 Off"), 10, "no vibration");
                    // Exactly one On/Off pair: a single alert for the one new goal.
                    Assert.Equal("LED 1 On" + Environment.NewLine + "LED 1 Off" + Environment.NewLine, error.ToString());
                    // fase1[3] is the group holding Germany; its leader reaching 3 points shows
                    // the matches file was fetched again after the goal.
                    Aplicacion.Hasta(() => app.Campo<Grupo[]>("fase1")[3].equipos[0].puntos == 3, 10, "matches not reloaded");

                    app.Pintar();
                    CeldaEvento[] celdas = app.Campo<CeldaEvento[]>("celdasEvento");
                    // Cells follow the feed order, newest first, with team names and event words
                    // in English.
                    Assert.Equal(new[] { "Goal Germany (Klose)", "Card Australia [Cahill]", "First half" }, celdas.Take(3).Select(c => c.L2_textoC));
                    Assert.Equal("Germany", celdas[0].L1_textoI);
                    Assert.Equal("Australia", celdas[0].L1_textoD);
                    Assert.Equal("2-0", celdas[0].L1_textoC);
                    Assert.Equal("26'", celdas[0].L2_textoD);
                    Assert.Same(app.Campo<System.Drawing.Image>("eventoGol"), celdas[0].icono);
                    // The NoComenzado event yields a cell with no centre text.
                    Assert.Equal("", celdas[3].L2_textoC);

                    // The next poll brings the same goal: it is old, no alert.
                    string visto = app.Campo<string>("ultimaActualizacion");
                    // Waits for a later poll to change ultimaActualizacion, then allows half a
                    // second in which a repeated alert would land.
                    Aplicacion.Hasta(() => app.Campo<string>("ultimaActualizacion") != visto, 30, "no second poll");
                    Thread.Sleep(500);
                    Assert.Equal(1, error.ToString().Split('\n').Count(l => l.StartsWith("LED 1 On")));

                    // Tapping the same spot again switches live events off, and the polling thread
                    // must then end within five seconds.
                    app.Tocar(390, 30);
                    Assert.Equal(EstadoEventos.desactivado, app.Campo<EstadoEventos>("eEventos"));
                    Aplicacion.Hasta(() => !app.Campo<Thread>("hilo").IsAlive, 5, "still polling");
                }
            }
            finally
            {
                Console.SetError(errorAnterior);
            }
        }

        [Fact]
        public void ElClienteSoapDevuelveLoQueTienenLosFicheros()
        {
            using (Servidor servidor = new Servidor())
            {
                // Only GrupoA's results are served here, so group B and later matches carry no
                // scores.
                servidor.Escribir("PartidosWC10.xml", Aplicacion.GrupoA().GetXml());
                servidor.Escribir("EventosWC10.xml", eventos);
                ClasificacionLigaServcio cliente = new ClasificacionLigaServcio();
                // The client is pointed at the server's port directly rather than going through
                // the proxy.
                cliente.Url = "http://127.0.0.1:" + servidor.puerto + "/clasificacionliga.asmx";

                // BuscaGoles matches local and visitor in that order, so swapping them finds
                // nothing.
                Assert.Equal("1-0 Tshabalala 55;1-1 Márquez 79", cliente.BuscaGoles("Sudáfrica", "México"));
                Assert.Equal("", cliente.BuscaGoles("México", "Sudáfrica"));
                string[] lineas = cliente.ResultadoPartidos("2010", "A").Split('\n');
                Assert.Equal(6, lineas.Length);
                Assert.Equal("Sudáfrica 1-1 México", lineas[0]);
                // Splitting on the Partido tag gives one more piece than there are tags, hence the
                // minus one: six group A matches.
                Assert.Equal(6, cliente.XMLresultados("2010", "A").Split(new[] { "<Partido>" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("<goles>1-0 Tshabalala 55;1-1 Márquez 79</goles>", cliente.XMLresultadosPartido("2010", "A", "Sudáfrica", "México"));
                // One line per team as group, name and points, 32 in all; group A comes first,
                // sorted by points, and group B follows at zero because no B results are served.
                string[] tabla = cliente.ClasificacionLiga().Split('\n');
                Assert.Equal(32, tabla.Length);
                Assert.Equal(new[] { "A Uruguay 7", "A Sudáfrica 4", "A México 4", "A Francia 1", "B Corea del Sur 0" }, tabla.Take(5));
                Assert.Equal(eventos, cliente.CopyStru("EventosWC10.xml"));
                // Asking for events after ne 1 returns the two newer ones, 3 then 2, together with
                // their texts.
                DataTable nuevos = cliente.TablaEventosWC10(1);
                Assert.Equal(new[] { "3", "2" }, nuevos.Rows.Cast<DataRow>().Select(f => f["ne"].ToString()));
                Assert.Equal("Australia [Cahill]", nuevos.Rows[1]["ievento"]);
                // The address names a host the test never runs; Servidor's DefaultWebProxy sends
                // the request to the local server, which returns the 64 served matches as
                // 'local-visitor result'.
                string[] web = cliente.PartidosWebWC2010("http://www.futbol-datos.example/PartidosWC10.xml");
                Assert.Equal(64, web.Length);
                Assert.Equal("Sudáfrica-México 1-1", web[0]);
            }
        }
    }
}
