using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pocket_World_Cup_2010;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pocket_World_Cup_2010.Tests
{
    /// <summary>
    /// Drives the real frmPrincipal as a user does: it writes the data files into the exe's folder,
    /// creates the form as Program.Main does, waits for cargarDatos, taps through the form's own
    /// mouse handlers (480x640 layout) and reads the form's state back.
    /// </summary>
    public class Aplicacion : IDisposable
    {
        public static readonly string carpeta = Path.GetDirectoryName(typeof(frmPrincipal).Assembly.Location);
        public frmPrincipal form;

        static Aplicacion()
        {
            // No download of the app may leave this machine: without a stand-in server it goes to
            // a closed loopback port.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        /// <summary>
        /// The shipped matches file, for a test to change before it writes it.
        /// </summary>
        public static DataSet Partidos()
        {
            DataSet ds = new DataSet("Partidos");
            ds.ReadXml(Path.Combine(carpeta, "originales", "PartidosWC10.xml"));
            return ds;
        }

        /// <summary>
        /// The shipped matches with group A played as in 2010, the first match with its goal log.
        /// </summary>
        public static DataSet GrupoA()
        {
            DataSet partidos = Partidos();
            Resultado(partidos, "Sudáfrica", "México", "1-1", "1-0 Tshabalala 55;1-1 Márquez 79");
            Resultado(partidos, "Uruguay", "Francia", "0-0");
            Resultado(partidos, "Sudáfrica", "Uruguay", "0-3");
            Resultado(partidos, "Francia", "México", "0-2");
            Resultado(partidos, "México", "Uruguay", "0-1");
            Resultado(partidos, "Francia", "Sudáfrica", "1-2");
            return partidos;
        }

        public static void Resultado(DataSet ds, string local, string visitante, string resultado, string goles = "")
        {
            foreach (DataRow fila in ds.Tables["Partido"].Rows)
            {
                if (fila["local"].ToString() == local && fila["visitante"].ToString() == visitante)
                {
                    fila["resultado"] = resultado;
                    fila["goles"] = goles;
                    return;
                }
            }
            throw new ArgumentException(local + "-" + visitante);
        }

        /// <summary>
        /// Writes the shipped files (or the given matches, or a matches file's text) with the given saved language and starts
        /// the app on them.
        /// </summary>
        public Aplicacion(DataSet partidos = null, int idioma = -1, string partidosXml = null)
        {
            Escribir(partidos, idioma, partidosXml);
            form = new frmPrincipal();
            Esperar();
        }

        public static void Escribir(DataSet partidos, int idioma, string partidosXml)
        {
            DataSet equipos = new DataSet("Equipos");
            equipos.ReadXml(Path.Combine(carpeta, "originales", "EquiposWC10.xml"));
            equipos.Tables["Idioma"].Rows[0]["numero"] = idioma;
            equipos.WriteXml(Path.Combine(carpeta, "EquiposWC10.xml"));
            File.WriteAllText(Path.Combine(carpeta, "PartidosWC10.xml"), partidosXml ?? (partidos ?? Partidos()).GetXml());
        }

        public void Esperar()
        {
            Hasta(() => Estado != Pocket_World_Cup_2010.Estado.carga, 30, "the app is still loading");
        }

        public Estado Estado { get { return Campo<Estado>("estado"); } }

        public T Campo<T>(string nombre)
        {
            return (T)typeof(frmPrincipal).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public string Texto(string nombre)
        {
            return (string)typeof(Idioma).GetField(nombre).GetValue(Campo<Idioma>("idioma"));
        }

        private void Raton(string metodo, int x, int y, MouseButtons boton = MouseButtons.Left)
        {
            typeof(Control).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new MouseEventArgs(boton, 1, x, y, 0) });
        }

        /// <summary>
        /// A tap: press, the move that the pointer makes there (the bottom bar answers to it), release.
        /// </summary>
        public void Tocar(int x, int y)
        {
            Raton("OnMouseDown", x, y);
            Raton("OnMouseMove", x, y);
            Raton("OnMouseUp", x, y);
        }

        /// <summary>
        /// Press, drag in steps of 20 pixels and release, as a finger does.
        /// </summary>
        public void Arrastrar(int x1, int y1, int x2, int y2)
        {
            Raton("OnMouseDown", x1, y1);
            Mover(x1, y1, x2, y2, MouseButtons.Left);
            Raton("OnMouseUp", x2, y2);
        }

        /// <summary>
        /// The pointer moved in steps of 20 pixels, with no button pressed unless one is given.
        /// </summary>
        public void Mover(int x1, int y1, int x2, int y2, MouseButtons boton = MouseButtons.None)
        {
            for (int i = 1; i <= 20; i++)
            {
                Raton("OnMouseMove", x1 + (x2 - x1) * i / 20, y1 + (y2 - y1) * i / 20, boton);
            }
        }

        /// <summary>
        /// The bottom bar: 0 update, 1 groups, 2 knockout, 3 teams, 4 live, 5 exit.
        /// </summary>
        public void Barra(int boton)
        {
            Tocar(boton * 80 + 40, 610);
        }

        /// <summary>
        /// Paints the current view through the form's Paint handler.
        /// </summary>
        public void Pintar()
        {
            using (Bitmap imagen = new Bitmap(480, 640))
            using (Graphics g = Graphics.FromImage(imagen))
            {
                typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new PaintEventArgs(g, new Rectangle(0, 0, 480, 640)) });
            }
        }

        /// <summary>
        /// Waits until 'condicion' holds, as a background load or poll makes it true.
        /// </summary>
        public static void Hasta(Func<bool> condicion, int segundos, string que)
        {
            Stopwatch reloj = Stopwatch.StartNew();
            while (!condicion())
            {
                Assert.True(reloj.Elapsed.TotalSeconds < segundos, que);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// A flag of the colour that the app draws transparent, as an image's background is.
        /// </summary>
        public static Bitmap BanderaTransparente()
        {
            Bitmap bandera = new Bitmap(42, 28);
            using (Graphics g = Graphics.FromImage(bandera))
            {
                g.Clear(Color.FromArgb(166, 18, 18));
            }
            return bandera;
        }

        /// <summary>
        /// Whether the last paint left the colour that the app draws transparent at (x, y).
        /// </summary>
        public bool SeVeElColorTransparente(int x, int y)
        {
            return Campo<Bitmap>("backBuffer").GetPixel(x, y).ToArgb() == Color.FromArgb(166, 18, 18).ToArgb();
        }

        public void Dispose()
        {
            Thread hilo = Campo<Thread>("hilo");
            if (hilo != null)
            {
                hilo.Abort();
            }
            form.Dispose();
        }
    }
}
