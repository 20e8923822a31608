/*
 * Draws one rectangular list row with GDI+ and checks whether a tap falls inside it. The row has
 * two horizontal separator lines, an optional black fill, an optional flag image, and left, right
 * and centred text. The constructor fixes the position, size and scale factor from Global.res.
 * Callers then set the public fields and the text colour, call pintar on every repaint and call
 * tocada for hit testing.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Pocket_World_Cup_2010
{
    public class CeldaIdioma
    {
        private int posX;
        private int posY;
        private int lenX;
        private int lenY;
        private int res;
        public Image bandera;
        public string textoI = "";
        public string textoD = "";
        public string textoC = "";
        public bool pintarFondo;
        private Font font;
        private SolidBrush brocha;
        private Pen lapiz;
        private StringFormat sfCentrado = new StringFormat();
        private StringFormat sfDerecha = new StringFormat();
        private StringFormat sfIzquierda = new StringFormat();
        private ImageAttributes transparent;

        public CeldaIdioma(int posX, int posY, int lenX, int lenY)
        {
            this.posX = posX;
            this.posY = posY;
            this.lenX = lenX;
            this.lenY = lenY;
            this.res = Global.res;

            this.sfCentrado.Alignment = StringAlignment.Center;
            this.sfDerecha.Alignment = StringAlignment.Far;
            this.sfIzquierda.Alignment = StringAlignment.Near;

            this.font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            this.brocha = new SolidBrush(Color.Black);
            // The pen width equals the scale factor, so the separator lines thicken on
            // higher-resolution screens.
            this.lapiz = new Pen(Color.Black, res);
            this.transparent = new ImageAttributes();
            // Only pixels of exactly this colour in the flag image are skipped when drawn, so that
            // colour acts as its transparent background.
            this.transparent.SetColorKey(Color.FromArgb(166, 18, 18), Color.FromArgb(166, 18, 18));
        }
        public void setTextColor(Color color)
        {
            // Releases the old brush before its replacement is stored, so repeated colour changes
            // do not accumulate undisposed brushes.
            this.brocha.Dispose();
            this.brocha = new SolidBrush(color);
        }
        public void pintar(Graphics g)
        {
            g.DrawLine(lapiz, posX, posY, posX + lenX, posY);
            g.DrawLine(lapiz, posX, posY + lenY, posX + lenX, posY + lenY);
            if(pintarFondo)
                g.FillRectangle(Brushes.Black, posX, posY + 1 , lenX, lenY - res);
            // Text is drawn from a quarter of the row height down, e.g. posY 40 and lenY 40 give y
            // = 50.
            int vm = posY + lenY / 4;
            if (bandera != null)
                g.DrawImage(bandera, new Rectangle(10 * res, posY + (lenY - 23*res)/2 , 39 * res, 23*res), 0, 0, bandera.Width, bandera.Height, GraphicsUnit.Pixel, transparent);
            g.DrawString(textoI, font, brocha, 60*res, vm, sfIzquierda);
            // Right-aligned and centred text use lenX rather than posX + lenX, so they line up
            // only when the row starts at x = 0.
            g.DrawString(textoD, font, brocha, lenX - 10*res, vm, sfDerecha);
            g.DrawString(textoC, font, brocha, lenX / 2, vm, sfCentrado);
        }
        public bool tocada(int x, int y)
        {
            // The comparisons are strict, so taps exactly on the border count as outside.
            if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
                return true;
            else
                return false;
        }
    }
}
