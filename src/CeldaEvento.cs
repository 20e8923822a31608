using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Pocket_World_Cup_2010
{
    /// <summary>
    /// One row of the live events list: the two teams and the score on the first line, the event's
    /// icon, text and minute on the second, between a top and bottom rule.
    /// </summary>
    public class CeldaEvento
    {
        private int posX, posY;
        private int lenX, lenY;
        private int res;
        public Image icono;
        public string L1_textoI = "", L1_textoC = "", L1_textoD = "";
        public string L2_textoC = "", L2_textoD = "";

        private Font font;
        private SolidBrush brocha;
        private Pen lapiz;
        private ImageAttributes transparent;

        private StringFormat sfCentrado = new StringFormat();
        private StringFormat sfDerecha = new StringFormat();
        private StringFormat sfIzquierda = new StringFormat();

        public CeldaEvento(int posX, int posY, int lenX, int lenY)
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

            // Pixels of RGB 166,18,18 in the icon are left out, acting as its transparent background.
            transparent = new ImageAttributes();
            transparent.SetColorKey(Color.FromArgb(166, 18, 18), Color.FromArgb(166, 18, 18), ColorAdjustType.Bitmap);
        }

        public void pintar(Graphics g)
        {
            g.DrawLine(lapiz, posX, posY, posX + lenX, posY);
            g.DrawLine(lapiz, posX, posY + lenY, posX + lenX, posY + lenY);
            // The same two text lines as Celda: one eighth down and halfway down the row.
            int posTX1 = posY + (lenY / 8) - 2 * res;
            int posTX2 = posY + 4 * (lenY / 8);
            if (icono != null)
            {
                // The icon is scaled into a fixed 12 x 12 box at the left of the second line.
                g.DrawImage(icono, new Rectangle(10 * res, posTX2, 12 * res, 12 * res), 0, 0, icono.Width, icono.Height, GraphicsUnit.Pixel, transparent);
            }
            g.DrawString(L1_textoI, font, brocha, 10 * res, posTX1, sfIzquierda);
            g.DrawString(L1_textoC, font, brocha, lenX / 2, posTX1, sfCentrado);
            g.DrawString(L1_textoD, font, brocha, lenX - 10 * res, posTX1, sfDerecha);

            g.DrawString(L2_textoC, font, brocha, lenX / 2, posTX2, sfCentrado);
            g.DrawString(L2_textoD, font, brocha, lenX - 10 * res, posTX2, sfDerecha);
        }
    }
}
