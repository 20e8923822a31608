/*
 * Draws one row of a standings table inside a given rectangle: two horizontal border lines, the
 * position and name on an upper line, and the flag with the numeric columns on a lower line.
 * Callers fill the public text fields and must set bandera before pintar runs. Column x positions
 * are fixed values scaled by Global.res, so only the vertical placement depends on the row's own
 * rectangle. tocada hit-tests a point against that rectangle, with edges excluded.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Pocket_World_Cup_2010
{
    class CeldaClasificacion
    {
        private int posX;
        private int posY;
        private int lenX;
        private int lenY;

        public string pos = "";
        public string nombre = "";
        public string puntos = "";
        public string jugados = "";
        public string victorias = "";
        public string empates = "";
        public string derrotas = "";
        public string golesFavor = "";
        public string golesContra = "";

        /// <summary>
        /// Copied from Global.res once at construction, so later changes to Global.res do not
        /// affect an existing cell.
        /// </summary>
        private int res;
        public Image bandera;

        Font font;

        private SolidBrush brocha;

        private ImageAttributes transparent;

        /// <summary>
        /// Far alignment makes a column's x the right edge of its text, so the numbers line up on
        /// their last digit.
        /// </summary>
        private StringFormat sfCentrado = new StringFormat();
        private StringFormat sfDerecha = new StringFormat();
        private StringFormat sfIzquierda = new StringFormat();

        public CeldaClasificacion(int posX, int posY, int lenX, int lenY)
        {
            res = Global.res;

            this.posX = posX;
            this.posY = posY;
            this.lenX = lenX;
            this.lenY = lenY;

            sfCentrado.Alignment = StringAlignment.Center;
            sfDerecha.Alignment = StringAlignment.Far;
            sfIzquierda.Alignment = StringAlignment.Near;

            font = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);

            brocha = new SolidBrush(Color.White);

            transparent = new ImageAttributes();
            transparent.SetColorKey(Color.FromArgb(166, 18, 18), Color.FromArgb(166, 18, 18), ColorAdjustType.Bitmap);
        }

        public void pintar(Graphics g)
        {
            // Pintar marcos
            Color col = Color.Black;
            // A new brush and pen are made on every paint, the previous brush and the pen disposed;
            // the white brush from the constructor is replaced here.
            brocha.Dispose();
            brocha = new SolidBrush(col);
            // Border width follows the scale: 2 units with res 2.
            Pen lapiz = new Pen(col, res);
            g.DrawLine(lapiz, posX, posY, posX + lenX, posY);
            g.DrawLine(lapiz, posX, posY + lenY, posX + lenX, posY + lenY);
            lapiz.Dispose();

            // The upper text starts an eighth of the row height down and the lower line about
            // halfway. Integer division happens first, so with lenY 30 these are posY+3 and
            // posY+12.
            int posYsuperior = posY + lenY / 8;
            int posYinferior = posY + 4 * (lenY / 8);

            // With res 2, the position and its colon end at x 36 and the name begins at x 40,
            // leaving a small gap.
            g.DrawString(pos + ":", font, brocha, 18*res, posYsuperior, sfDerecha);
            g.DrawString(nombre, font, brocha, 20*res, posYsuperior, sfIzquierda);

            // The flag is scaled into a box of 21 by 14 times res, which is 42 by 28 with res 2,
            // with the colour key applied.
            g.DrawImage(bandera,new Rectangle(20*res, posYinferior, 21*res, 14*res),0,0,bandera.Width,bandera.Height, GraphicsUnit.Pixel,transparent);
            g.DrawString(puntos, font, brocha, 105*res, posYinferior, sfDerecha);
            g.DrawString(jugados, font, brocha, 126*res, posYinferior, sfDerecha);
            g.DrawString(victorias, font, brocha, 147*res, posYinferior, sfDerecha);
            g.DrawString(empates, font, brocha, 168*res, posYinferior, sfDerecha);
            g.DrawString(derrotas, font, brocha, 189*res, posYinferior, sfDerecha);
            g.DrawString(golesFavor, font, brocha, 213*res, posYinferior, sfDerecha);
            g.DrawString(golesContra, font, brocha, 235*res, posYinferior, sfDerecha);
        }

        public bool tocada(int x, int y)
        {
            // Like the button hit test, points exactly on the border do not count.
            if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
