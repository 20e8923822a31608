/*
 * Loads a normal and a pressed bitmap for an on-screen button, hit-tests the pointer coordinates
 * given to down, move and up, and raises the matching event when the point falls inside. The
 * public activo flag, set by those calls or by pulsar and desPulsar, chooses which image draw
 * paints. Ordinary buttons are lit while pressed and clear on release. Check buttons stay lit
 * after a release inside them. Swich buttons ignore down and move, and flip their state on each
 * release inside.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Pocket_World_Cup_2010
{
    public class Boton
    {
        private Image normal;
        private Image pulsado;

        /// <summary>
        /// Chooses the pressed or normal image in draw; it is public, so callers can read or set it
        /// directly as well as through pulsar and desPulsar.
        /// </summary>
        public bool activo;

        private int posX;
        private int posY;
        private int lenX;
        private int lenY;

        /// <summary>
        /// Colour key that makes pixels of RGB 166,18,18 transparent whenever this button's images
        /// are drawn.
        /// </summary>
        private ImageAttributes transparent;

        private TipoBoton tipoBoton;

        public event EventHandler BotonDown;
        public event EventHandler BotonMove;
        public event EventHandler BotonUp;

        /// <summary>
        /// These frames replace normal and pulsado while animar is true. draw indexes both arrays
        /// with posAnimacion and never advances it, so the caller fills them and keeps the index
        /// within their length.
        /// </summary>
        public Image[] animacion;
        public Image[] animacionPulsado;
        public int posAnimacion;
        public bool animar;

        public Boton(string pathNormal, string pathPulsado, int X, int Y, TipoBoton tipoBoton)
        {
            normal = new Bitmap(pathNormal);
            pulsado = new Bitmap(pathPulsado);

            activo = false;

            posX = X;
            posY = Y;
            // Hit box and drawn size are the bitmap size divided by Global.invres; with invres 1,
            // a 40 by 20 image covers 40 by 20 units.
            lenX = normal.Width / Global.invres;
            lenY = normal.Height / Global.invres;

            this.tipoBoton = tipoBoton;

            transparent = new ImageAttributes();
            transparent.SetColorKey(Color.FromArgb(166, 18, 18), Color.FromArgb(166, 18, 18), ColorAdjustType.Bitmap);
        }

        public void down(int x, int y)
        {
            if (!tipoBoton.Equals(TipoBoton.swich))
            {
                // Strict comparisons leave the edges out: with posX 10 and lenX 40, only x from 11
                // to 49 counts as a hit.
                if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
                {
                    activo = true;
                    if (BotonDown != null)
                    {
                        // Handlers receive null instead of an EventArgs instance.
                        BotonDown(this, null);
                    }
                }
                else
                {
                    activo = false;
                }
            }
        }

        public void move(int x, int y)
        {
            if (!tipoBoton.Equals(TipoBoton.swich))
            {
                if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
                {
                    activo = true;
                    if (BotonMove != null)
                    {
                        BotonMove(this, null);
                    }
                }
                else
                {
                    activo = false;
                }
            }
        }

        public void up(int x, int y)
        {
            if (!tipoBoton.Equals(TipoBoton.swich))
            {
                if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
                {
                    if (BotonUp != null)
                    {
                        BotonUp(this, null);
                    }
                    // Check buttons keep activo after a release inside, so they stay lit until
                    // desPulsar runs or a later press lands outside them.
                    if (!tipoBoton.Equals(TipoBoton.check))
                    {
                        activo = false;
                    }
                }
                else
                {
                    activo = false;
                }
            }
            else
            {
                // Swich buttons react only here: each release inside flips activo before BotonUp
                // runs, and a release outside leaves the state unchanged.
                if (x > posX && x < posX + lenX && y > posY && y < posY + lenY)
                {
                    activo = !activo;
                    if (BotonUp != null)
                    {
                        BotonUp(this, null);
                    }
                }
            }
        }

        public void desPulsar()
        {
            activo = false;
        }

        public void pulsar()
        {
            activo = true;
        }

        public void draw(Graphics g)
        {
            // With animar set, frames from the two arrays replace the static bitmaps, still chosen
            // by activo.
            if (!animar)
            {
                if (activo)
                {
                    g.DrawImage(pulsado, new Rectangle(posX, posY, lenX, lenY), 0, 0, normal.Width, normal.Height, GraphicsUnit.Pixel, transparent);
                }
                else
                {
                    g.DrawImage(normal, new Rectangle(posX, posY, lenX, lenY), 0, 0, normal.Width, normal.Height, GraphicsUnit.Pixel, transparent);
                }
            }
            else
            {
                if (activo)
                {
                    g.DrawImage(animacionPulsado[posAnimacion], new Rectangle(posX, posY, lenX, lenY), 0, 0, normal.Width, normal.Height, GraphicsUnit.Pixel, transparent);
                }
                else
                {
                    g.DrawImage(animacion[posAnimacion], new Rectangle(posX, posY, lenX, lenY), 0, 0, normal.Width, normal.Height, GraphicsUnit.Pixel, transparent);
                }
            }
        }
    }
}
