/*
 * Exercises the update flow: each test opens the update view with Barra(0), taps its button at
 * (240, 320), then checks the message texts collected around that tap, the form's state and
 * PartidosWC10.xml on disk. The app reaches its sources only through the HTTP proxy. That is a
 * Servidor whose caidos list makes chosen hosts answer 503, or, in the second test, a raw
 * TcpListener set as WebRequest.DefaultWebProxy. The tests cover the first host down, the first
 * host's answer cut short, and all three listed hosts down.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class ActualizarTests
    {
        [Fact]
        public void ElBotonDescargaLosPartidosYRecarga()
        {
            using (Servidor servidor = new Servidor())
            using (Aplicacion app = new Aplicacion(null, 1))
            {
                servidor.Escribir("PartidosWC10.xml", Aplicacion.GrupoA().GetXml());
                // The first host answers 503, so a successful update here has to come from a later
                // source.
                servidor.servidor.caidos.Add("www.futbol-datos.example");
                app.Barra(0);
                Assert.Equal(Estado.actualizar, app.Estado);
                // Esperar returns once the form has left Estado.carga, so the checks below see the
                // state after the download and reload.
                var avisos = Servidor.Avisos(() => { app.Tocar(240, 320); app.Esperar(); }, 1000);
                // Distinct lets the same text be collected more than once; it only has to be the
                // one text shown.
                Assert.Equal(new[] { "Resultados actualizados" }, avisos.Distinct());
                Assert.Equal(Estado.principal, app.Estado);
                // The app's own file was written from the shipped matches, which have no goal log,
                // so Tshabalala can only come from the downloaded GrupoA file.
                Assert.Contains("Tshabalala", File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
                Equipo mexico = app.Campo<Grupo[]>("fase1")[0].equipos.First(e => e.nombre == "México");
                // México drew 1-1 with Sudáfrica (1), won 0-2 at Francia (3) and lost 0-1 to
                // Uruguay (0): 4 points, so the groups were rebuilt from the new file.
                Assert.Equal(4, mexico.puntos);
            }
        }

        [Fact]
        public void UnaDescargaCortadaNoImpideLaSiguienteFuente()
        {
            // A proxy of its own: the first host's answer breaks off inside a chunk, the second
            // host's comes whole.
            byte[] fichero = Encoding.UTF8.GetBytes(Aplicacion.GrupoA().GetXml());
            // Port 0 lets the system pick a free port, read back from LocalEndpoint when the proxy
            // is set.
            TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient cliente = proxy.AcceptTcpClient())
                        {
                            NetworkStream red = cliente.GetStream();
                            StreamReader peticion = new StreamReader(red);
                            // A proxy request line carries the absolute URL, so the host name can
                            // be matched in it.
                            bool cortada = peticion.ReadLine().Contains("futbol-datos");
                            // Skips the request headers up to the blank line that ends them.
                            while (peticion.ReadLine() != "") { }
                            // Chunk sizes are hexadecimal, so the cut answer promises 4096 bytes
                            // and then sends 100 before the socket closes. Every other host gets a
                            // Content-Length and the whole file.
                            byte[] cabecera = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\n" + (cortada ? "Transfer-Encoding: chunked\r\n\r\n1000\r\n" : "Content-Length: " + fichero.Length + "\r\n\r\n"));
                            red.Write(cabecera, 0, cabecera.Length);
                            red.Write(fichero, 0, cortada ? 100 : fichero.Length);
                        }
                    }
                }
                catch (SocketException)
                {
                    // The test stopped the proxy.
                }
            }) { IsBackground = true }.Start();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)proxy.LocalEndpoint).Port);
            try
            {
                using (Aplicacion app = new Aplicacion(null, 1))
                {
                    app.Barra(0);
                    var avisos = Servidor.Avisos(() => { app.Tocar(240, 320); app.Esperar(); }, 1000);
                    Assert.Equal(new[] { "Resultados actualizados" }, avisos.Distinct());
                    Assert.Contains("Tshabalala", File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
                }
            }
            finally
            {
                proxy.Stop();
                // Puts back the closed loopback port that Aplicacion's static constructor sets, so
                // later tests do not reach this stopped proxy.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            }
        }

        [Fact]
        public void SinNingunaFuenteElFicheroSeQuedaComoEstaba()
        {
            using (Servidor servidor = new Servidor())
            using (Aplicacion app = new Aplicacion(null, 1))
            {
                servidor.Escribir("PartidosWC10.xml", Aplicacion.GrupoA().GetXml());
                // All three hosts answer 503, so the app has no source left to fall back to.
                servidor.servidor.caidos.AddRange(new[] { "www.futbol-datos.example", "203.0.113.21", "respaldo.example" });
                string antes = File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml"));
                app.Barra(0);
                var avisos = Servidor.Avisos(() => app.Tocar(240, 320));
                Assert.Equal(new[] { "No se pudieron descargar los resultados.\nCompruebe su conexión a Internet." }, avisos.Distinct());
                Assert.Equal(Estado.actualizar, app.Estado);
                // The text saved before the tap must be unchanged, so a failed update may neither
                // replace nor empty the file.
                Assert.Equal(antes, File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
            }
        }
    }
}
