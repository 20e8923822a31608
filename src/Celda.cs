/*
 * Draws one cell as a top and bottom rule, two images and five text slots, and tests whether a
 * point falls inside it. The constructor fixes the cell's rectangle and builds the drawing
 * objects. Callers then set the public text and image fields, call pintar with a Graphics, and
 * call tocada for hit tests.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Pocket_World_Cup_2010
{
    public class Celda
    {
        private int posX, posY;
        private int lenX, lenY;
        /// <summary>
        /// Scale factor read once from Global.res at construction; the pen width and every pixel
        /// offset in pintar are multiplied by it.
        /// </summary>
        private int res;
        public string texto1C = "";
        public Image imagen1I, imagen1D;
        public string texto2I = "", texto2D = "", texto2C = "";

        private Font font;
        private SolidBrush brocha;
        private Pen lapiz;
        private ImageAttributes transparent;

        private StringFormat sfCentrado = new StringFormat();
        private StringFormat sfDerecha = new StringFormat();
        private StringFormat sfIzquierda = new StringFormat();

        public Celda(int posX, int posY, int lenX, int lenY)
        {
            res = Global.res;
            this.posX = posX;
            this.posY = posY;
            this.lenX = lenX;
            this.lenY = lenY;

            sfCentrado.Alignment = StringAlignment.Center;
            sfDerecha.Alignment = StringAlignment.Far;
            sfIzquierda.Alignment = StringAlignment.Near;
            font = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            brocha = new SolidBrush(Color.Black);
            lapiz = new Pen(Color.Black, res);

            // Any pixel of exactly this one color in a drawn image is left out, because the key
            // range starts and ends on the same color.
            transparent = new ImageAttributes();
            Color tr = Color.FromArgb(166, 18, 18);
            transparent.SetColorKey(tr, tr);
        }

        public void setTextColor(Color color)
        {
            // A new brush is created on each call; the previous one is disposed.
            brocha.Dispose();
            brocha = new SolidBrush(color);
        }

        public void pintar(Graphics g)
        {
            g.DrawLine(lapiz, posX, posY, posX + lenX, posY);
            g.DrawLine(lapiz, posX, posY + lenY, posX + lenX, posY + lenY);
            // Two text rows: the first is an eighth of the height down less 2*res, the second four
            // eighths down. With lenY 60 and res 1, lenY/8 truncates to 7, giving posY+5 and
            // posY+28.
            int posTX1 = posY + (lenY / 8) - 2 * res;
            int posTX2 = posY + 4 * (lenY / 8);
            if (imagen1I != null)
            {
                // Each image is stretched from its full source size into a 21x14 box scaled by
                // res; the right image's box ends 10*res before lenX.
                g.DrawImage(imagen1I, new Rectangle(10 * res, posTX1, 21 * res, 14 * res), 0, 0, imagen1I.Width, imagen1I.Height, GraphicsUnit.Pixel, transparent);
            }
            if (imagen1D != null)
            {
                g.DrawImage(imagen1D, new Rectangle(lenX - 31 * res, posTX1, 21 * res, 14 * res), 0, 0, imagen1D.Width, imagen1D.Height, GraphicsUnit.Pixel, transparent);
            }
            g.DrawString(texto1C, font, brocha, lenX / 2, posTX1, sfCentrado);

            g.DrawString(texto2I, font, brocha, 10 * res, posTX2, sfIzquierda);
            g.DrawString(texto2D, font, brocha, lenX - 10 * res, posTX2, sfDerecha);
            g.DrawString(texto2C, font, brocha, lenX / 2, posTX2, sfCentrado);
        }

        /// <summary>
        /// Bounds are exclusive, so a point exactly on an edge, such as x == posX, counts as
        /// outside.
        /// </summary>
        public bool tocada(int x, int y)
        {
            return (x > posX && x < posX + lenX && y > posY && y < posY + lenY);
        }
    }
}
