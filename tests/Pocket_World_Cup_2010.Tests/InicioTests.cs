/*
 * Builds the app with its parameterless constructor and checks that it opens in the language state
 * with all 32 teams already loaded.
 */
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class InicioTests
    {
        [Fact]
        public void SinIdiomaGuardadoAbreLaListaDeIdiomas()
        {
            using (Aplicacion app = new Aplicacion())
            {
                Assert.Equal(Estado.idioma, app.Estado);
                Assert.Equal(32, app.Campo<System.Collections.Generic.List<Equipo>>("equipos").Count);
            }
        }
    }
}
