/*
 * Checks the language support. One test picks, previews, saves and backs out of a language through
 * the form's taps, and reads the saved choice from EquiposWC10.xml in the exe's folder. The other
 * calls each of Idioma's set methods on a cleared Idioma, then checks that every string text is
 * filled, that fase2 has five entries and that there are 32 distinct team names.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class IdiomaTests
    {
        [Fact]
        public void ElegirGuardarYVolverCambianElIdioma()
        {
            // The saved language is written as -1, and the first tap lands on the language list's
            // rows.
            using (Aplicacion app = new Aplicacion())
            {
                // Row 3 of the list is Deutsch: it is applied at once as a preview.
                app.Tocar(240, 60 + 3 * 60 + 30);
                Assert.Equal("Aktualisieren", app.Texto("actualizar"));

                // The tap at (240, 530) saves. Esperar is needed because the app then reloads: the
                // team list afterwards holds the German name Deutschland.
                app.Tocar(240, 530);
                app.Esperar();
                Assert.Equal(Estado.principal, app.Estado);
                // "3" is the row tapped above, read back from the written file.
                Assert.Equal("3", IdiomaGuardado());
                Assert.Contains(app.Campo<List<Equipo>>("equipos"), e => e.nombre == "Deutschland");

                // From the main view's language button: Español previewed, then back without saving.
                app.Tocar(390, 30);
                Assert.Equal(Estado.idioma, app.Estado);
                app.Tocar(240, 60 + 1 * 60 + 30);
                Assert.Equal("Actualizar", app.Texto("actualizar"));
                // (450, 30) is back: it leaves the language view without saving, and the Español
                // preview is undone.
                app.Tocar(450, 30);
                Assert.Equal(Estado.principal, app.Estado);
                Assert.Equal("Aktualisieren", app.Texto("actualizar"));
                // Back also dropped the preview as the choice: saving with no new tap keeps Deutsch.
                app.Tocar(390, 30);
                app.Tocar(240, 530);
                Assert.Equal("3", IdiomaGuardado());
            }
        }

        /// <summary>
        /// Reads the file the app writes in the exe's folder, not the copy in originales that
        /// Aplicacion starts from.
        /// </summary>
        private static string IdiomaGuardado()
        {
            DataSet equipos = new DataSet();
            equipos.ReadXml(Path.Combine(Aplicacion.carpeta, "EquiposWC10.xml"));
            return equipos.Tables["Idioma"].Rows[0]["numero"].ToString();
        }

        [Fact]
        public void CadaIdiomaDaTodosLosTextosYLos32Equipos()
        {
            DataSet equipos = new DataSet();
            equipos.ReadXml(Path.Combine(Aplicacion.carpeta, "originales", "EquiposWC10.xml"));
            string[] nombres = equipos.Tables["Equipo"].Rows.Cast<DataRow>().Select(f => f["nombre"].ToString()).ToArray();
            FieldInfo[] textos = typeof(Idioma).GetFields().Where(c => c.FieldType == typeof(string)).ToArray();
            MethodInfo[] setters = typeof(Idioma).GetMethods().Where(m => m.Name.StartsWith("set")).ToArray();
            // Every public method whose name starts with "set" is counted, so a new one changes
            // this number.
            Assert.Equal(21, setters.Length);
            foreach (MethodInfo setter in setters)
            {
                Idioma idioma = new Idioma();
                foreach (FieldInfo campo in textos)
                {
                    // Clearing every string field and fase2 first means the checks see only what
                    // the setter writes, not what a new Idioma starts with.
                    campo.SetValue(idioma, null);
                }
                idioma.fase2 = null;
                setter.Invoke(idioma, null);
                Assert.All(textos, c => Assert.False(string.IsNullOrEmpty((string)c.GetValue(idioma)), setter.Name + " " + c.Name));
                // Each setter must leave exactly five non-empty entries in fase2.
                Assert.Equal(5, idioma.fase2.Count(t => !string.IsNullOrEmpty(t)));
                string[] traducidos = nombres.Select(n => idioma.getPaisTraducido(n)).ToArray();
                // No two of the 32 teams may share a translated name, and none may come back
                // empty.
                Assert.Equal(32, traducidos.Where(n => !string.IsNullOrEmpty(n)).Distinct().Count());
            }
            Idioma ingles = new Idioma();
            // A new Idioma with no setter called translates Alemania to Germany. W49, which has no
            // translation, comes back as it is.
            Assert.Equal("Germany", ingles.getPaisTraducido("Alemania"));
            Assert.Equal("W49", ingles.getPaisTraducido("W49"));
        }
    }
}
