/*
 * Opens the results editor on the full 64-match set, with eight group names and two knockout
 * names. It enters a score and a goal log for group B's first match and presses the editor's only
 * button. It then reads the saved PartidosWC10.xml back from the folder given to the editor,
 * checking that this row changed and that no row was lost.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Pocket_World_Cup_2010.Tests
{
    public class MeterResultadosTests
    {
        [Fact]
        public void ElEditorGuardaElResultadoEnElFichero()
        {
            string carpeta = Path.Combine(Path.GetTempPath(), "meterResultados");
            Directory.CreateDirectory(carpeta);
            Grupo[] fase1 = "ABCDEFGH".Select(g => new Grupo(g.ToString())).ToArray();
            Grupo[] fase2 = new[] { new Grupo("Octavos"), new Grupo("Final") };
            using (frmMeterResultados editor = new frmMeterResultados(Aplicacion.Partidos(), fase1, fase2, carpeta))
            {
                editor.Show();
                ComboBox grupos = editor.Controls.OfType<ComboBox>().Single();
                // Ten entries: the eight groups of fase1 plus the two of fase2.
                Assert.Equal(10, grupos.Items.Count);
                grupos.SelectedItem = "B";
                ListBox partidos = editor.Controls.OfType<ListBox>().Single();
                Assert.Equal("Corea del Sur - Grecia", partidos.Items[0]);
                partidos.SelectedIndex = 0;
                TextBox[] campos = editor.Controls.OfType<TextBox>().ToArray();
                campos[0].Text = "2-0";
                campos[1].Text = "1-0 Lee 7;2-0 Park 52";
                editor.Controls.OfType<Button>().Single().PerformClick();
            }
            // The file is read after the editor is disposed, from the folder passed to its
            // constructor.
            DataSet guardado = new DataSet();
            guardado.ReadXml(Path.Combine(carpeta, "PartidosWC10.xml"));
            DataRow fila = guardado.Tables["Partido"].Rows.Cast<DataRow>().First(f => f["local"].ToString() == "Corea del Sur");
            Assert.Equal("2-0", fila["resultado"]);
            Assert.Equal("1-0 Lee 7;2-0 Park 52", fila["goles"]);
            Assert.Equal(64, guardado.Tables["Partido"].Rows.Count);
        }
    }
}
