using System.IO;
using System.Linq;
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
                servidor.servidor.caidos.Add("www.futbol-datos.example");
                app.Barra(0);
                Assert.Equal(Estado.actualizar, app.Estado);
                var avisos = Servidor.Avisos(() => { app.Tocar(240, 320); app.Esperar(); }, 1000);
                Assert.Equal(new[] { "Resultados actualizados" }, avisos.Distinct());
                Assert.Equal(Estado.principal, app.Estado);
                Assert.Contains("Tshabalala", File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
                Equipo mexico = app.Campo<Grupo[]>("fase1")[0].equipos.First(e => e.nombre == "México");
                Assert.Equal(4, mexico.puntos);
            }
        }

        [Fact]
        public void SinNingunaFuenteElFicheroSeQuedaComoEstaba()
        {
            using (Servidor servidor = new Servidor())
            using (Aplicacion app = new Aplicacion(null, 1))
            {
                servidor.Escribir("PartidosWC10.xml", Aplicacion.GrupoA().GetXml());
                servidor.servidor.caidos.AddRange(new[] { "www.futbol-datos.example", "203.0.113.21", "respaldo.example" });
                string antes = File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml"));
                app.Barra(0);
                var avisos = Servidor.Avisos(() => app.Tocar(240, 320));
                Assert.Equal(new[] { "No se pudieron descargar los resultados.\nCompruebe su conexión a Internet." }, avisos.Distinct());
                Assert.Equal(Estado.actualizar, app.Estado);
                Assert.Equal(antes, File.ReadAllText(Path.Combine(Aplicacion.carpeta, "PartidosWC10.xml")));
            }
        }
    }
}
