/*
 * Lets a user pick a round from a drop-down, which fills a list with that round's matches from the
 * Partido table of the shared data set. Picking a match copies its resultado, goles, parte and
 * tarjetas columns into four text boxes. The save button writes the boxes back into that same row
 * and rewrites the whole data set as XML in the given folder. The filas array links the list to
 * the table: list position i is row filas[i], so it is rebuilt each time the round changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pocket_World_Cup_2010 {
    /// <summary>
    /// Results editor for the administrator. A group or knockout round is picked by name, then one
    /// of its matches; its result, goal log, part and cards are edited and the matches file is
    /// written back.
    /// </summary>
    public class frmMeterResultados : Form {

        /// <summary>
        /// The data set is held by reference, so row edits made here also change the caller's data.
        /// </summary>
        private DataSet partidosDS;
        private string path;
        private ComboBox grupos;
        private ListBox partidos;
        private TextBox resultado;
        private TextBox goles;
        private TextBox parte;
        private TextBox tarjetas;
        private Button guardar;
        /// <summary>
        /// Rows of the chosen round, in the same order as the partidos list items; null until a
        /// round is picked.
        /// </summary>
        private DataRow[] filas;

        public frmMeterResultados(DataSet partidosDS, Grupo[] fase1, Grupo[] fase2, string path) {
            this.partidosDS = partidosDS;
            this.path = path;
            this.Text = "Resultados";
            this.ClientSize = new Size(480, 400);

            this.grupos = new ComboBox();
            this.grupos.DropDownStyle = ComboBoxStyle.DropDownList;
            this.grupos.SetBounds(10, 10, 460, 30);
            // Names from both phases go into one drop-down, and the handler finds matches only by
            // name.
            for(int i = 0; i < fase1.Length; i++) {
                this.grupos.Items.Add(fase1[i].nombre);
            }
            for(int i = 0; i < fase2.Length; i++) {
                this.grupos.Items.Add(fase2[i].nombre);
            }
            this.grupos.SelectedIndexChanged += new EventHandler(grupos_SelectedIndexChanged);

            this.partidos = new ListBox();
            this.partidos.SetBounds(10, 45, 460, 150);
            this.partidos.SelectedIndexChanged += new EventHandler(partidos_SelectedIndexChanged);

            // Each field is a label plus a text box, placed 35 pixels below the one before.
            this.resultado = crearCampo("resultado", 205);
            this.goles = crearCampo("goles", 240);
            this.parte = crearCampo("parte", 275);
            this.tarjetas = crearCampo("tarjetas", 310);

            this.guardar = new Button();
            this.guardar.Text = "Guardar";
            this.guardar.SetBounds(10, 350, 460, 35);
            this.guardar.Click += new EventHandler(guardar_Click);

            // Labels and text boxes are already added inside crearCampo.
            this.Controls.Add(this.grupos);
            this.Controls.Add(this.partidos);
            this.Controls.Add(this.guardar);
        }

        private TextBox crearCampo(string nombre, int y) {
            Label etiqueta = new Label();
            etiqueta.Text = nombre;
            etiqueta.SetBounds(10, y, 90, 30);
            TextBox campo = new TextBox();
            campo.SetBounds(100, y, 370, 30);
            this.Controls.Add(etiqueta);
            this.Controls.Add(campo);
            return campo;
        }

        /// <summary>
        /// Lists the rows of the Partido table whose "grupo" is the chosen name.
        /// </summary>
        private void grupos_SelectedIndexChanged(object sender, EventArgs e) {
            String grupo = this.grupos.SelectedItem.ToString();
            // Select() with no filter returns every row, and the comparison is by text, so the
            // round "A" keeps only rows whose grupo reads exactly "A".
            this.filas = Array.FindAll(partidosDS.Tables["Partido"].Select(), fila => fila["grupo"].ToString().Equals(grupo));
            this.partidos.Items.Clear();
            for(int i = 0; i < this.filas.Length; i++) {
                this.partidos.Items.Add(this.filas[i]["local"] + " - " + this.filas[i]["visitante"]);
            }
        }

        private void partidos_SelectedIndexChanged(object sender, EventArgs e) {
            // The list index maps straight into filas because both were filled in the same loop.
            DataRow fila = this.filas[this.partidos.SelectedIndex];
            this.resultado.Text = fila["resultado"].ToString();
            this.goles.Text = fila["goles"].ToString();
            this.parte.Text = fila["parte"].ToString();
            this.tarjetas.Text = fila["tarjetas"].ToString();
        }

        /// <summary>
        /// Writes the edited fields into the chosen match and saves the whole file.
        /// </summary>
        private void guardar_Click(object sender, EventArgs e) {
            // With no match selected the index is -1, and indexing filas with it would throw.
            if(this.partidos.SelectedIndex < 0) {
                return;
            }
            DataRow fila = this.filas[this.partidos.SelectedIndex];
            fila["resultado"] = this.resultado.Text;
            fila["goles"] = this.goles.Text;
            fila["parte"] = this.parte.Text;
            fila["tarjetas"] = this.tarjetas.Text;
            // Saves every table of the data set, not just the edited row, to a fixed file name in
            // the given folder.
            partidosDS.WriteXml(this.path + @"/PartidosWC10.xml");
        }
    }
}
