/*
 * Runs the whole app as a single full-screen form. A one-shot System.Threading.Timer calls
 * cargarDatos, which parses EquiposWC10.xml and PartidosWC10.xml from the executable's folder into
 * the groups (fase1), the knockout rounds (fase2) and a name-sorted team list, and then moves
 * estado off the loading screen. A 50 ms WinForms timer invalidates the form, and the Paint
 * handler draws whichever screen estado names into a back buffer before copying it to the window.
 * Mouse down, move and up go to the Boton objects of the current screen, whose handlers change
 * estado or list indices, and the next tick repaints. Live mode starts a thread that polls event
 * XML from three mirrors, swaps eventosDS under a lock, announces goals and schedules a reload.
 * The UI thread therefore reads fields such as estado, eEventos, fase1 and eventosDS while loader
 * or poller threads write them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net;
using System.Threading;

using OpenNETCF.WindowsCE;
using OpenNETCF.WindowsCE.Notification;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Media;
using System.Collections.Generic;

namespace Pocket_World_Cup_2010 {
    public class frmPrincipal : Form {

        /// <summary>
        /// Designer container. Dispose releases it only when disposing is true and it exists, and
        /// InitializeComponent never creates it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Fires every 50 ms on the UI thread. Each tick invalidates the form, so every screen, the
        /// loading dots and the countdown are redrawn about twenty times a second.
        /// </summary>
        private System.Windows.Forms.Timer timerPrincipal;
        /// <summary>
        /// Holds the current language's strings and country-name translations. establecerIdioma
        /// switches it, but names already loaded into teams and matches stay in the language that
        /// was active when cargarDatos ran.
        /// </summary>
        private Idioma idioma;
        /// <summary>
        /// Selects the screen that Paint draws and the buttons that mouse events reach. Bottom-bar
        /// handlers, cell taps and cargarDatos (on a pool thread) all write it, and the carga state
        /// ignores input entirely.
        /// </summary>
        private Estado estado;
        /// <summary>
        /// Remembers whether the match detail screen was opened from a group (fase1) or a knockout
        /// round (fase2). Paging and drawing use it to choose which partidos list indicePartido
        /// indexes.
        /// </summary>
        private Estado estadoAnterior;
        /// <summary>
        /// Set to true after a successful download of the matches file. cargarDatos shows the
        /// updated message and clears it only when live mode is off.
        /// </summary>
        private bool actualizado;
        private string path;
        /// <summary>
        /// Off-screen bitmap at client size, created on the first paint and reused. Every screen is
        /// drawn here and then copied to the window in a single DrawImage.
        /// </summary>
        private Bitmap backBuffer;
        /// <summary>
        /// Colour-key attributes passed to most DrawImage calls, so pixels of the key colour set in
        /// Paint are left undrawn.
        /// </summary>
        private ImageAttributes transparent;
        /// <summary>
        /// Background strips for the top and bottom of the screen. The loading and main screens use
        /// sets 1 and 3, and every other screen uses set 2.
        /// </summary>
        private Image fondoabajo1;
        private Image fondoabajo2;
        private Image fondoabajo3;
        private Image fondoarriba1;
        private Image fondoarriba2;
        /// <summary>
        /// Dot counter for the loading text, kept in the range 0 to 3 and advanced on each paint of
        /// the loading screen.
        /// </summary>
        private int cargando;
        /// <summary>
        /// Anchor of the current drag. MouseDown sets it, and MouseMove moves it after each page
        /// flip or row scroll, so a swipe must cover the threshold again before the next step.
        /// </summary>
        private int punteroX;
        private int punteroY;
        /// <summary>
        /// Eight match rows shared by the group match list and the knockout screen. Each paint
        /// overwrites their text before drawing them.
        /// </summary>
        private Celda[] celdas;
        private CeldaClasificacion[] celdasClasificacion;
        /// <summary>
        /// Rows of the live screen. Their count comes from the height checks in the constructor.
        /// </summary>
        private CeldaEvento[] celdasEvento;
        /// <summary>
        /// Index of the first event row shown on the live screen. It is reset to 0 whenever a new
        /// events file is loaded.
        /// </summary>
        private int indiceEvento;
        private CeldaIdioma[] celdasIdioma;
        /// <summary>
        /// Selected language, as an index shared by idiomas, banderas, establecerIdioma and the
        /// locale switch in abrirDonar (0 to 20).
        /// </summary>
        private int indiceIdioma;
        /// <summary>
        /// Language stored in the config file. volver restores it if the user leaves the language
        /// screen without saving, and guardar compares against it to decide whether a reload is
        /// needed.
        /// </summary>
        private int idiomaAnterior;
        /// <summary>
        /// Scroll offset of the language list. Row i shows language i + posIdioma, and MouseMove
        /// keeps it within 0 to (languages minus visible rows).
        /// </summary>
        private int posIdioma;
        /// <summary>
        /// Rows of the team list. They reuse the language row type.
        /// </summary>
        private CeldaIdioma[] celdasEquipo;
        /// <summary>
        /// Scroll offset of the team list. It works like posIdioma but over equipos.
        /// </summary>
        private int posEquipo;
        /// <summary>
        /// Parsed matches file kept after loading. Its Version table is read for the update
        /// message, and the whole set is handed to the results dialog in administrator mode.
        /// </summary>
        private DataSet partidosDS;
        /// <summary>
        /// All matches in file order. calcularProximoPartido and the main screen walk it by index,
        /// so the countdown depends on the file listing matches in kick-off order.
        /// </summary>
        private Partido[] partidos;
        private int numeroPartidos;
        private DataSet equiposDS;
        /// <summary>
        /// Every team, sorted by name. indiceInfo, posEquipo and the flag lookups on the match
        /// screens index or search this list.
        /// </summary>
        private List<Equipo> equipos;
        /// <summary>
        /// Team count from the file. pintarPartidos uses it as the loop bound when searching the
        /// sorted list for flags.
        /// </summary>
        private int numeroEquipos;
        /// <summary>
        /// Team shown on the detail screen, as an index into the sorted equipos list. Paging wraps
        /// at both ends.
        /// </summary>
        private int indiceInfo;
        /// <summary>
        /// Events of the live feed. The poller thread replaces the reference with a freshly parsed
        /// DataSet inside a lock, and the live screen and scroll code lock it while reading rows.
        /// </summary>
        private DataSet eventosDS;
        /// <summary>
        /// Whether live polling is on. The poller loop runs while it is activado, and cargarDatos
        /// uses it to tell a background reload (keep the current screen, no messages) from a
        /// visible one.
        /// </summary>
        private EstadoEventos eEventos;
        /// <summary>
        /// Set when a drag flipped a page or scrolled a list. MouseUp then ignores cell taps, so
        /// the release that ends a swipe does not also open an item. It is cleared on every
        /// MouseDown.
        /// </summary>
        private bool movimiento;
        /// <summary>
        /// One-shot timer (due time 0, period Infinite) that runs cargarDatos on a pool thread.
        /// Each reload path creates a new one.
        /// </summary>
        private System.Threading.Timer timerCarga;
        /// <summary>
        /// Six toggle buttons along the bottom: 0 update, 1 groups, 2 knockout, 3 teams, 4 live, 5
        /// exit. These indices match the pulsar calls in the mouse handlers and the live animation
        /// on index 4.
        /// </summary>
        private Boton[] barraInferior;
        /// <summary>
        /// Buttons outside the bottom bar. Each one is drawn and receives mouse events only on the
        /// screens that list it in the paint and mouse switches.
        /// </summary>
        private Boton volver;
        private Boton acercade;
        private Boton opciones;
        private Boton administrar;
        private Boton actualizar;
        private Boton salir;
        private Boton anterior;
        private Boton siguiente;
        private Boton grupoPartido;
        private Boton grupoLista;
        private Boton donar;
        private Boton guardar;
        private Boton live;
        private Boton sonido;
        private Boton vibracion;
        private Image logo;
        /// <summary>
        /// The eight groups A to H, in order. cargarDatos builds them and replaces them only after
        /// a complete, successful load.
        /// </summary>
        private Grupo[] fase1;
        private int indiceFase1;
        /// <summary>
        /// Knockout rounds in order: round of 16, quarter-finals, semi-finals, third place and
        /// final. calcularRestoFase2 depends on this order.
        /// </summary>
        private Grupo[] fase2;
        private int indiceFase2;
        /// <summary>
        /// Whether the group screen shows the standings table or the match list.
        /// </summary>
        private EstadoGrupo estadoGrupo;
        /// <summary>
        /// Flag images for the language list, parallel by index to idiomas. Both must stay 21 long
        /// and in the same order as the cases of establecerIdioma.
        /// </summary>
        private Image[] banderas;
        private string[] idiomas;
        /// <summary>
        /// Icons for the live screen, chosen by the tevento value of each row in pintarHora.
        /// </summary>
        private Image eventoGol;
        private Image eventoNoComenzado;
        private Image eventoPrimerTiempo;
        private Image eventoDescanso;
        private Image eventoSegundoTiempo;
        private Image eventoFinal;
        private Image eventoTarjetaA;
        private Image eventoTarjetaAR;
        private Image eventoTarjetaR;
        private Image eventoProrroga;
        private Image eventoPenaltis;
        private SoundPlayer reproductor;
        /// <summary>
        /// Goal alert mode derived from the sound and vibration switches. avisarGol reads it.
        /// </summary>
        private EstadoAviso eAviso;
        /// <summary>
        /// Number (the ne column) of the newest event already seen. Rows with a larger number count
        /// as new in actualizarEventos.
        /// </summary>
        private int ultimoEvento;
        /// <summary>
        /// OpenNETCF LED controller. avisarGol switches LED 1 on and off to vibrate.
        /// </summary>
        private Led vib;
        /// <summary>
        /// Kick-off of partidos[offsetProximoPartido] in device local time. The main screen counts
        /// down to it.
        /// </summary>
        private DateTime proximoPartido;
        /// <summary>
        /// Index into partidos of the first match whose kick-off has not yet passed, or of the last
        /// match when all have passed.
        /// </summary>
        private int offsetProximoPartido;
        /// <summary>
        /// Match shown on the detail screen, as an index into the partidos list of
        /// fase1[indiceFase1] or fase2[indiceFase2], depending on estadoAnterior.
        /// </summary>
        private int indicePartido;
        private Image fotoAutor1;
        private Image fotoAutor2;
        private Image fotoAutor3;
        /// <summary>
        /// Hour offset read from the TimeZone table of the teams file.
        /// </summary>
        private int offsetzona;
        /// <summary>
        /// offsetzona converted to ticks. It is added to every file time before that time is
        /// converted to local time.
        /// </summary>
        private long offsetTotal;
        /// <summary>
        /// Consecutive failed loads. cargarDatos resets it on success and exits the app when it
        /// reaches 4.
        /// </summary>
        private int numeroIntentos;
        /// <summary>
        /// Live-button animation counter, 0 to 8. Divided by 3 it selects frame 0, 1 or 2, so each
        /// frame lasts three ticks (150 ms).
        /// </summary>
        private int posAnimacion;
        /// <summary>
        /// Poller thread, started by ActivaEventos and aborted by DesactivaEventos.
        /// </summary>
        private Thread hilo;

        //Metodo para evitar que se entre en suspended mode
        [DllImport("coredll.dll")]
        public static extern void SystemIdleTimerReset();

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 50 ms tick, a maximized 480x612 window, and the mouse and paint handlers. The
        /// constructor reads ClientSize.Height right after this call to pick the screen layout, so
        /// anything here that changes the client height changes which layout branch runs.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.timerPrincipal = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // timerPrincipal
            // 
            this.timerPrincipal.Interval = 50;
            this.timerPrincipal.Tick += new System.EventHandler(this.timerPrincipal_Tick);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 612);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmPrincipal";
            this.Text = "World Cup Pocket 2010";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmPrincipal_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmPrincipal_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmPrincipal_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmPrincipal_MouseMove);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Normal by default. Administrator mode adds the admin button on the main screen and the
        /// last-poll text on the live screen.
        /// </summary>
        private Modo modo = Modo.normal;
        #region variables resolucion
        /// <summary>
        /// invres divides source image sizes: 1 draws images at their own size, and 2 halves them
        /// on the low-resolution layouts.
        /// </summary>
        private int invres = 1;
        /// <summary>
        /// res scales the logical 240-wide layout to device pixels. A logical y of 290 becomes 580
        /// px when res is 2.
        /// </summary>
        private int res = 2;
        /// <summary>
        /// Logical screen width. Every layout coordinate is expressed in these units and multiplied
        /// by res.
        /// </summary>
        private int anchoPantalla = 240;
        /// <summary>
        /// Logical screen height, 320 by default and changed by the constructor for taller screens.
        /// It positions the bottom bar and the vertical centres.
        /// </summary>
        private int altoPantalla = 320;
        #endregion
        
        //Formatos en los que se pintaran el texto
        System.Drawing.StringFormat sfCentrado = new StringFormat();
        /// <summary>
        /// Right-aligned format: the x passed to DrawString is the right edge, which the number
        /// columns and countdown digits rely on to line up.
        /// </summary>
        System.Drawing.StringFormat sfDerecha = new StringFormat();
        System.Drawing.StringFormat sfIzquierda = new StringFormat();

        //Número de celdas de la pantalla principal
        private int numeroCeldas = 8;
        //Ancho de cada celda de la lista de partidos de la pantalla principal sin tener en cuenta la resolucion
        private int anchoCelda = 32;

        //Número de celdas de la clasificacion de los grupos
        private int numeroCeldasClasificacion = 4;
        //Ancho de cada celda de la clasificacion de los grupos sin tener en cuenta la resolucion
        private int anchoCeldaClasificacion = 40;

        //Número de celdas en la pantalla de eventos
        private int numeroCeldasEvento = 8;
        //Ancho de cada celda en la pantalla de eventos sin tener en cuenta la resolucion
        private int anchoCeldaEvento = 30;
        
        //Número de celdas en la pantalla de idiomas
        private int numeroCeldasIdioma = 7;
        //Ancho de cada celda en la pantalla de idiomas sin tener en cuenta la resolucion
        private int anchoCeldaIdioma = 30;

        //Número de celdas en la pantalla de equipos
        private int numeroCeldasEquipo = 8;
        //Ancho de cada celda en la pantalla de equipos sin tener en cuenta la resolucion
        private int anchoCeldaEquipo = 30;

        /// <summary>
        /// Administrator-only status text on the live screen. It is set to the time of each
        /// successful events parse, and the poller then appends the mirror that answered, or a dot
        /// for each failed round.
        /// </summary>
        private string ultimaActualizacion = "";

        /// <summary>
        /// Picks the layout from the client height, loads every image and the goal sound from the
        /// executable's folder, builds the buttons and cells, starts the repaint timer, and finally
        /// schedules the first data load on a pool thread. The order matters because crearBotones
        /// and crearCeldas read res, altoPantalla and the row counts set by the height checks.
        /// </summary>
        public frmPrincipal() {
            idioma = new Idioma();
            // Start on the loading screen; cargarDatos moves off it once the data is ready.
            estado = Estado.carga;
            actualizado = false;
            sfCentrado.Alignment = StringAlignment.Center;
            sfDerecha.Alignment = StringAlignment.Far;
            sfIzquierda.Alignment = StringAlignment.Near;

            InitializeComponent();

            // The client height decides the layout. Each branch sets how many rows fit on the
            // event, language and team screens, the logical height, and res/invres. For a height
            // matching none of them, the row counts keep their field defaults and res/invres take
            // whatever Global already holds.
            int altotemp = this.ClientSize.Height;

            // 800 px at res 2 gives a logical height of 400, room for two more event rows than the
            // 320 layout (10 instead of 8).
            if(altotemp == 800) { //WVGA
                this.numeroCeldasEvento = 10;
                this.numeroCeldasIdioma = 9;
                this.numeroCeldasEquipo = 10;
                this.altoPantalla = 400;
                this.anchoPantalla = 240;
                Global.invres = 1;
                Global.res = 2;
            }

            // 854 px at res 2 gives a logical height of 427 (854 / 2, truncated).
            if(altotemp == 854) { //WVGA widescreen
                this.numeroCeldasEvento = 11;
                this.numeroCeldasIdioma = 10;
                this.numeroCeldasEquipo = 11;
                this.altoPantalla = 427;
                this.anchoPantalla = 240;
                Global.invres = 1;
                Global.res = 2;
            }

            // 400 px at res 1 uses the same logical 240x400 layout as the 800 px branch, but drawn
            // 1:1, with images halved through invres 2.
            if(altotemp == 400) {
                this.numeroCeldasEvento = 10;
                this.numeroCeldasIdioma = 9;
                this.numeroCeldasEquipo = 10;
                this.altoPantalla = 400;
                this.anchoPantalla = 240;
                Global.invres = 2;
                Global.res = 1;
            }

            // 640 px at res 2 is the default logical 240x320 layout doubled.
            if(altotemp == 640) {
                this.numeroCeldasEvento = 8;
                this.numeroCeldasIdioma = 7;
                this.numeroCeldasEquipo = 8;
                this.altoPantalla = 320;
                this.anchoPantalla = 240;
                Global.invres = 1;
                Global.res = 2;
            }

            // 320 px at res 1: logical and physical sizes match, and images are halved.
            if(altotemp == 320) {
                this.numeroCeldasEvento = 8;
                this.numeroCeldasIdioma = 7;
                this.numeroCeldasEquipo = 8;
                this.altoPantalla = 320;
                this.anchoPantalla = 240;
                Global.invres = 2;
                Global.res = 1;
            }

            // Copy the chosen scale back into the fields the drawing code uses.
            this.res = Global.res;
            this.invres = Global.invres;

            // Location gives the directory of the executable. Every image, sound and XML file is
            // looked up relative to it.
            this.path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Every image path is relative to the executable's folder, so a missing file makes the
            // Bitmap constructor throw and the form is never shown.
            this.fondoabajo1 = new Bitmap(this.path + @"/imagenes/fondoabajo1.png");
            this.fondoarriba1 = new Bitmap(this.path + @"/imagenes/fondoarriba1.png");
            this.fondoabajo2 = new Bitmap(this.path + @"/imagenes/fondoabajo2.png");
            this.fondoarriba2 = new Bitmap(this.path + @"/imagenes/fondoarriba2.png");
            this.fondoabajo3 = new Bitmap(this.path + @"/imagenes/fondoabajo3.png");
            this.logo = new Bitmap(this.path + @"/imagenes/logo.png");

            // The index order here is the language order of establecerIdioma and abrirDonar, so
            // adding a language means updating all of them together.
            this.banderas = new Image[21];
            this.banderas[0] = new Bitmap(this.path + @"/imagenes/idiomas/ingles.png");
            this.banderas[1] = new Bitmap(this.path + @"/imagenes/idiomas/espanol.png");
            this.banderas[2] = new Bitmap(this.path + @"/imagenes/idiomas/frances.png");
            this.banderas[3] = new Bitmap(this.path + @"/imagenes/idiomas/aleman.png");
            this.banderas[4] = new Bitmap(this.path + @"/imagenes/idiomas/neerlandes.png");
            this.banderas[5] = new Bitmap(this.path + @"/imagenes/idiomas/portugues.png");
            this.banderas[6] = new Bitmap(this.path + @"/imagenes/idiomas/hungaro.png");
            this.banderas[7] = new Bitmap(this.path + @"/imagenes/idiomas/brasileno.png");
            this.banderas[8] = new Bitmap(this.path + @"/imagenes/idiomas/polaco.png");
            this.banderas[9] = new Bitmap(this.path + @"/imagenes/idiomas/checo.png");
            this.banderas[10] = new Bitmap(this.path + @"/imagenes/idiomas/serbio.png");
            this.banderas[11] = new Bitmap(this.path + @"/imagenes/idiomas/italiano.png");
            this.banderas[12] = new Bitmap(this.path + @"/imagenes/idiomas/ruso.png");
            this.banderas[13] = new Bitmap(this.path + @"/imagenes/idiomas/croata.png");
            this.banderas[14] = new Bitmap(this.path + @"/imagenes/idiomas/griego.png");
            this.banderas[15] = new Bitmap(this.path + @"/imagenes/idiomas/noruego.png");
            this.banderas[16] = new Bitmap(this.path + @"/imagenes/idiomas/chino.png");
            this.banderas[17] = new Bitmap(this.path + @"/imagenes/idiomas/danes.png");
            this.banderas[18] = new Bitmap(this.path + @"/imagenes/idiomas/gallego.png");
            this.banderas[19] = new Bitmap(this.path + @"/imagenes/idiomas/catalan.png");
            this.banderas[20] = new Bitmap(this.path + @"/imagenes/idiomas/euskera.png");

            // Native names shown in the language list, parallel to banderas.
            this.idiomas = new String[21];
            this.idiomas[0] = "English";
            this.idiomas[1] = "Español";
            this.idiomas[2] = "Français";
            this.idiomas[3] = "Deutsch";
            this.idiomas[4] = "Nederlandse";
            this.idiomas[5] = "Português";
            this.idiomas[6] = "Magyar";
            this.idiomas[7] = "Português Brasil";
            this.idiomas[8] = "Polski";
            this.idiomas[9] = "Čeština";
            this.idiomas[10] = "Српски";
            this.idiomas[11] = "Italiano";
            this.idiomas[12] = "Русский";
            this.idiomas[13] = "Hrvatska";
            this.idiomas[14] = "Ελληνικά";
            this.idiomas[15] = "Norwegian";
            this.idiomas[16] = "中文";
            this.idiomas[17] = "Dansk";
            this.idiomas[18] = "Galego";
            this.idiomas[19] = "Català";
            this.idiomas[20] = "Euskera";

            this.eventoGol = new Bitmap(this.path + @"/imagenes/eventos/gol.png");
            this.eventoNoComenzado = new Bitmap(this.path + @"/imagenes/eventos/esperando.png");
            this.eventoPrimerTiempo = new Bitmap(this.path + @"/imagenes/eventos/primer.png");
            this.eventoDescanso = new Bitmap(this.path + @"/imagenes/eventos/descanso.png");
            this.eventoSegundoTiempo = new Bitmap(this.path + @"/imagenes/eventos/segundo.png");
            this.eventoFinal = new Bitmap(this.path + @"/imagenes/eventos/final.png");
            this.eventoTarjetaA = new Bitmap(this.path + @"/imagenes/eventos/amarilla.png");
            this.eventoTarjetaR = new Bitmap(this.path + @"/imagenes/eventos/roja.png");
            this.eventoTarjetaAR = new Bitmap(this.path + @"/imagenes/eventos/amariroja.png");
            this.eventoProrroga = new Bitmap(this.path + @"/imagenes/eventos/prorroga.png");
            this.eventoPenaltis = new Bitmap(this.path + @"/imagenes/eventos/penaltis.png");
            this.fotoAutor1 = new Bitmap(this.path + @"/imagenes/nosotros/autor1.png");
            this.fotoAutor2 = new Bitmap(this.path + @"/imagenes/nosotros/autor2.png");
            this.fotoAutor3 = new Bitmap(this.path + @"/imagenes/nosotros/autor3.png");
            this.eAviso = EstadoAviso.nada;
            // Load reads the WAV file now, so the first goal alert does not have to read it when a
            // goal is signalled.
            this.reproductor = new SoundPlayer(this.path + @"/sonidos/gol.wav");
            this.reproductor.Load();
            this.vib = new Led();
            this.eEventos = EstadoEventos.desactivado;
            // An empty DataSet gives pintarHora and MouseMove an object to lock before the first
            // poll. Reading its missing evento table throws, and those methods catch that.
            this.eventosDS = new DataSet("eventos");

            // Buttons and cells read res, altoPantalla and the row counts, so they must be created
            // after the height checks above.
            crearBotones();
            crearCeldas();
            // Repainting starts now; until cargarDatos finishes, estado is carga and the loading
            // screen is shown.
            this.timerPrincipal.Enabled = true;

             // Due time 0 and period Infinite: cargarDatos runs once, immediately, on a pool
             // thread while the UI thread keeps painting the loading screen.
             timerCarga = new System.Threading.Timer(onTimerCarga, this, 0, Timeout.Infinite);
        }

        /// <summary>
        /// Creates every button from a normal image and a pressed image and wires its handler.
        /// Positions are logical coordinates multiplied by res. Buttons that share a spot (volver
        /// and acercade, or opciones, grupoPartido and live) are never drawn on the same screen,
        /// and mouse events only reach the buttons of the current screen.
        /// </summary>
        public void crearBotones() {
            this.barraInferior = new Boton[6];
            // Bottom bar: six 40-unit slots starting at x 0, all at y = (altoPantalla − 30) × res,
            // e.g. (320 − 30) × 2 = 580 px. These check-type buttons raise BotonMove, which
            // switches the screen.
            barraInferior[0] = new Boton(this.path + @"/imagenes/botones/actualizar.png", this.path + @"/imagenes/botones/actualizarP.png", 0, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[0].BotonMove += new EventHandler(actualizar_BotonMove);
            barraInferior[1] = new Boton(this.path + @"/imagenes/botones/grupos.png", this.path + @"/imagenes/botones/gruposP.png", 40 * res, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[1].BotonMove += new EventHandler(grupos_BotonMove);
            barraInferior[2] = new Boton(this.path + @"/imagenes/botones/eliminatoria.png", this.path + @"/imagenes/botones/eliminatoriaP.png", 80 * res, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[2].BotonMove += new EventHandler(eliminatoria_BotonMove);
            barraInferior[3] = new Boton(this.path + @"/imagenes/botones/info.png", this.path + @"/imagenes/botones/infoP.png", 120 * res, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[3].BotonMove += new EventHandler(info_BotonMove);
            barraInferior[4] = new Boton(this.path + @"/imagenes/botones/live.png", this.path + @"/imagenes/botones/liveP.png", 160 * res, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[4].BotonMove += new EventHandler(hora_BotonMove);

            // Three frames for the live button, cycled through posAnimacion by timerPrincipal_Tick
            // while live mode is on.
            Image[] animacion = new Image[3];
            animacion[0] = new Bitmap(this.path + @"/imagenes/botones/animacion/live1.png");
            animacion[1] = new Bitmap(this.path + @"/imagenes/botones/animacion/live2.png");
            animacion[2] = new Bitmap(this.path + @"/imagenes/botones/animacion/live3.png");
            Image[] animacionPulsado = new Image[3];
            animacionPulsado[0] = new Bitmap(this.path + @"/imagenes/botones/animacion/live1P.png");
            animacionPulsado[1] = new Bitmap(this.path + @"/imagenes/botones/animacion/live2P.png");
            animacionPulsado[2] = new Bitmap(this.path + @"/imagenes/botones/animacion/live3P.png");
            barraInferior[4].animacion = animacion;
            barraInferior[4].animacionPulsado = animacionPulsado;

            barraInferior[5] = new Boton(this.path + @"/imagenes/botones/salir.png", this.path + @"/imagenes/botones/salirP.png", 200 * res, (altoPantalla - 30) * res, TipoBoton.check);
            barraInferior[5].BotonMove += new EventHandler(salir_BotonMove);
            // Back button in the top-right corner. It raises BotonUp, so its action happens on
            // release rather than on touch.
            this.volver = new Boton(this.path + @"/imagenes/botones/atras.png", this.path + @"/imagenes/botones/atrasP.png", (anchoPantalla - 30) * res, 0, TipoBoton.normal);
            this.volver.BotonUp += new EventHandler(volver_BotonUp);
            this.acercade = new Boton(this.path + @"/imagenes/botones/acerca.png", this.path + @"/imagenes/botones/acercaP.png", (anchoPantalla - 30) * res, 0, TipoBoton.normal);
            this.acercade.BotonUp += new EventHandler(acercade_BotonUp);
            this.opciones = new Boton(this.path + @"/imagenes/botones/idioma.png", this.path + @"/imagenes/botones/idiomaP.png", (anchoPantalla - 60) * res, 0, TipoBoton.normal);
            this.opciones.BotonUp += new EventHandler(opciones_BotonUp);

            this.administrar = new Boton(this.path + @"/imagenes/botones/administrar.png", this.path + @"/imagenes/botones/administrarP.png", 0, 0, TipoBoton.normal);
            this.administrar.BotonUp += new EventHandler(administrar_BotonUp);

            // Large 75-unit buttons centred on the screen: x = (240 − 75) × res / 2, e.g. 165 px
            // at res 2. actualizar and salir share this spot on different screens.
            this.actualizar = new Boton(this.path + @"/imagenes/botones/actualizarG.png", this.path + @"/imagenes/botones/actualizarGP.png", (anchoPantalla - 75) * res / 2, (altoPantalla - 75) * res / 2, TipoBoton.normal);
            this.actualizar.BotonUp += new EventHandler(actualizar_BotonUp);
            this.salir = new Boton(this.path + @"/imagenes/botones/salirG.png", this.path + @"/imagenes/botones/salirGP.png", (anchoPantalla - 75) * res / 2, (altoPantalla - 75) * res / 2, TipoBoton.normal);
            this.salir.BotonUp += new EventHandler(salir_BotonUp);
            this.anterior = new Boton(this.path + @"/imagenes/botones/anterior.png", this.path + @"/imagenes/botones/anteriorP.png", 0, 0, TipoBoton.normal);
            this.anterior.BotonUp += new EventHandler(anterior_BotonUp);
            this.siguiente = new Boton(this.path + @"/imagenes/botones/siguiente.png", this.path + @"/imagenes/botones/siguienteP.png", 30 * res, 0, TipoBoton.normal);
            this.siguiente.BotonUp += new EventHandler(siguiente_BotonUp);
            this.grupoLista = new Boton(this.path + @"/imagenes/botones/lista.png", this.path + @"/imagenes/botones/listaP.png", (anchoPantalla - 90) * res, 0, TipoBoton.check);
            this.grupoLista.BotonMove += new EventHandler(grupoLista_BotonMove);
            this.grupoPartido = new Boton(this.path + @"/imagenes/botones/partidos.png", this.path + @"/imagenes/botones/partidosP.png", (anchoPantalla - 60) * res, 0, TipoBoton.check);
            this.grupoPartido.BotonMove += new EventHandler(grupoPartido_BotonMove);
            // The donate button sits above the bottom bar, 20 units from the right edge.
            this.donar = new Boton(this.path + @"/imagenes/botones/donar.png", this.path + @"/imagenes/botones/donarP.png", (anchoPantalla - 66 - 20) * res, (altoPantalla - 34 - 32 - 10) * res, TipoBoton.normal);
            this.donar.BotonUp += new EventHandler(donar_BotonUp);
            // Placed just below the last language row at 40 + 30 × rows + 5, e.g. 255 logical
            // units with 7 rows. pintarIdioma draws its caption at the same y.
            this.guardar = new Boton(this.path + @"/imagenes/botones/guardar.png", this.path + @"/imagenes/botones/guardarP.png", (anchoPantalla - 150) * res / 2, (40 + anchoCeldaIdioma * numeroCeldasIdioma + 5) * res, TipoBoton.normal);
            this.guardar.BotonUp += new EventHandler(guardar_BotonUp);
            // Switch-type buttons keep an on/off state in activo, which the live, sound and
            // vibration handlers read after each release.
            this.live = new Boton(this.path + @"/imagenes/botones/off.png", this.path + @"/imagenes/botones/on.png", (anchoPantalla - 60) * res, 0, TipoBoton.swich);
            this.live.BotonUp += new EventHandler(live_BotonUp);
            this.sonido = new Boton(this.path + @"/imagenes/botones/sonido.png", this.path + @"/imagenes/botones/sonidoP.png", 0, 0, TipoBoton.swich);
            this.sonido.BotonUp += new EventHandler(sonido_BotonUp);
            this.vibracion = new Boton(this.path + @"/imagenes/botones/vibracion.png", this.path + @"/imagenes/botones/vibracionP.png", 30 * res, 0, TipoBoton.swich);
            this.vibracion.BotonUp += new EventHandler(vibracion_BotonUp);

        }

        /// <summary>
        /// The bottom-bar handlers only change estado. The next paint draws the new screen, and the
        /// mouse handlers start routing input to its buttons.
        /// </summary>
        private void actualizar_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.actualizar;
        }

        private void grupos_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.fase1;
        }

        private void eliminatoria_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.fase2;
        }

        private void info_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.info;
        }

        private void hora_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.hora;
        }

        private void salir_BotonMove(object sender, EventArgs e) {
            this.estado = Estado.salir;
        }

        /// <summary>
        /// Clears the pressed state of the whole bottom bar and returns to the main screen. Leaving
        /// the language screen this way undoes any unsaved choice by reapplying the stored
        /// language.
        /// </summary>
        private void volver_BotonUp(object sender, EventArgs e) {
            for(int i = 0; i < barraInferior.Length; i++) {
                barraInferior[i].desPulsar();
            }
            if(this.estado.Equals(Estado.idioma)) {
                establecerIdioma(this.idiomaAnterior);
                this.indiceIdioma = this.idiomaAnterior;
            }
            this.estado = Estado.principal;
        }

        private void acercade_BotonUp(object sender, EventArgs e) {
            this.estado = Estado.acercade;
        }

        private void opciones_BotonUp(object sender, EventArgs e) {
            this.estado = Estado.idioma;
        }

        /// <summary>
        /// Acts only in administrator mode. It shows the loading screen, stops live polling and
        /// opens the results editor as a modal dialog on the UI thread. After the dialog closes, it
        /// reloads everything from disk on a pool thread.
        /// </summary>
        private void administrar_BotonUp(object sender, EventArgs e) {
            if(modo.Equals(Modo.administrador)) {
                this.estado = Estado.carga;
                if(eEventos.Equals(EstadoEventos.activado)) {
                    DesactivaEventos();
                }
                new frmMeterResultados(partidosDS, fase1, fase2, this.path).ShowDialog();
                this.timerPrincipal.Enabled = true;
                timerCarga = new System.Threading.Timer(onTimerCarga, this, 0, Timeout.Infinite);
            }
        }

        private void donar_BotonUp(object sender, EventArgs e) {
            this.abrirDonar();
        }

        /// <summary>
        /// Writes the chosen language to the config file. Team and match names are translated while
        /// loading, so a changed language needs a full reload, while an unchanged one just returns
        /// to the main screen. idiomaAnterior is updated last so that the comparison still sees the
        /// old value.
        /// </summary>
        private void guardar_BotonUp(object sender, EventArgs e) {
            this.guardarConfig();

            if (idiomaAnterior != indiceIdioma) {
                if(eEventos.Equals(EstadoEventos.activado)) {
                    DesactivaEventos();
                }
                this.estado = Estado.carga;
                this.timerPrincipal.Enabled = true;
                timerCarga = new System.Threading.Timer(onTimerCarga, this, 0, Timeout.Infinite);
            } else {
                this.estado = Estado.principal;
            }
            this.idiomaAnterior = indiceIdioma;
        }

        /// <summary>
        /// Tries three mirrors in order and stops at the first success; only the last attempt shows
        /// an error box. The file goes to a .tmp first and is copied over the real one only after a
        /// complete download, so a failed transfer leaves the existing match data intact. On
        /// success, live polling is stopped and the data is reloaded.
        /// </summary>
        private void actualizar_BotonUp(object sender, EventArgs e) {
            this.actualizado = download("http://www.futbol-datos.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", true, false);
            if(!this.actualizado) {
                this.actualizado = download("http://203.0.113.21/cuatr2/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", true, false);
            }
            if(!this.actualizado) {
                this.actualizado = download("http://respaldo.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", true, true);
            }

            if(this.actualizado) {
                System.IO.File.Copy(this.path + @"/PartidosWC10.tmp", this.path + @"/PartidosWC10.xml", true);
                this.estado = Estado.carga;
                if(eEventos.Equals(EstadoEventos.activado)) {
                    DesactivaEventos();
                }
                timerCarga = new System.Threading.Timer(onTimerCarga, this, 0, Timeout.Infinite);
            }

        }

        /// <summary>
        /// Stops the poller first: it is a foreground thread, so if left running it could keep the
        /// process alive after Application.Exit.
        /// </summary>
        private void salir_BotonUp(object sender, EventArgs e) {
            if(eEventos.Equals(EstadoEventos.activado)) {
                DesactivaEventos();
                eEventos = EstadoEventos.desactivado;
            }
            Application.Exit();
        }

        /// <summary>
        /// Steps back one item on the current paging screen and wraps: for groups, index 0 goes to
        /// 7 (fase1.Length − 1). On the match screen, the list that wraps is the one estadoAnterior
        /// points at.
        /// </summary>
        private void anterior_BotonUp(object sender, EventArgs e) {
            switch(estado) {
                case Estado.fase1:
                    this.indiceFase1--;
                    if(this.indiceFase1 == -1)
                        this.indiceFase1 = this.fase1.Length - 1;
                    break;
                case Estado.fase2:
                    this.indiceFase2--;
                    if(this.indiceFase2 == -1)
                        this.indiceFase2 = this.fase2.Length - 1;
                    break;
                case Estado.equipos:
                    this.indiceInfo--;
                    if(this.indiceInfo == -1)
                        this.indiceInfo = this.equipos.Count - 1;
                    break;
                case Estado.partido:
                    this.indicePartido--;
                    if(estadoAnterior.Equals(Estado.fase1)) {
                        if(this.indicePartido == -1)
                            this.indicePartido = this.fase1[indiceFase1].partidos.Count - 1;
                    } else {
                        if(this.indicePartido == -1)
                            this.indicePartido = this.fase2[indiceFase2].partidos.Count - 1;
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirror of anterior_BotonUp: steps forward and wraps to 0 after the last item, so the
        /// final (index 4) goes back to the round of 16.
        /// </summary>
        private void siguiente_BotonUp(object sender, EventArgs e) {
            switch(estado) {
                case Estado.fase1:
                    this.indiceFase1++;
                    if(this.indiceFase1 == this.fase1.Length)
                        this.indiceFase1 = 0;
                    break;
                case Estado.fase2:
                    this.indiceFase2++;
                    if(this.indiceFase2 == this.fase2.Length)
                        this.indiceFase2 = 0;
                    break;
                case Estado.equipos:
                    this.indiceInfo++;
                    if(this.indiceInfo == this.equipos.Count)
                        this.indiceInfo = 0;
                    break;
                case Estado.partido:
                    this.indicePartido++;
                    if(estadoAnterior.Equals(Estado.fase1)) {
                        if(this.indicePartido == this.fase1[indiceFase1].partidos.Count)
                            this.indicePartido = 0;
                    } else {
                        if(this.indicePartido == this.fase2[indiceFase2].partidos.Count)
                            this.indicePartido = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches the group screen between the standings table and the match list. The mouse
        /// handlers keep the matching button pressed.
        /// </summary>
        private void grupoLista_BotonMove(object sender, EventArgs e) {
            this.estadoGrupo = EstadoGrupo.lista;
        }

        private void grupoPartido_BotonMove(object sender, EventArgs e) {
            this.estadoGrupo = EstadoGrupo.partido;
        }

        /// <summary>
        /// Toggles live polling. Turning it on first replaces eventosDS with an empty set and
        /// resets ultimoEvento so stale events are not shown, then starts the poller and the button
        /// animation. Turning it off aborts the poller.
        /// </summary>
        private void live_BotonUp(object sender, EventArgs e) {
            if(this.eEventos == EstadoEventos.activado) {
                DesactivaEventos();
                barraInferior[4].animar = false;
            } else {
                lock (eventosDS) { eventosDS = new DataSet("eventos"); }
                this.ultimoEvento = 0;
                ActivaEventos();
                barraInferior[4].animar = true;
            }
        }

        /// <summary>
        /// The two switches map to one alert mode: sound only, vibration only, both, or nothing.
        /// The vibration handler recomputes the same table, so either switch leaves eAviso
        /// consistent with both states.
        /// </summary>
        private void sonido_BotonUp(object sender, EventArgs e) {
            if(sonido.activo) {
                if(vibracion.activo) {
                    eAviso = EstadoAviso.vibrarysonar;
                } else {
                    eAviso = EstadoAviso.sonido;
                }
            } else {
                if(vibracion.activo) {
                    eAviso = EstadoAviso.vibracion;
                } else {
                    eAviso = EstadoAviso.nada;
                }
            }
        }

        private void vibracion_BotonUp(object sender, EventArgs e) {
            if(sonido.activo) {
                if(vibracion.activo) {
                    eAviso = EstadoAviso.vibrarysonar;
                } else {
                    eAviso = EstadoAviso.sonido;
                }
            } else {
                if(vibracion.activo) {
                    eAviso = EstadoAviso.vibracion;
                } else {
                    eAviso = EstadoAviso.nada;
                }
            }
        }

        /// <summary>
        /// Builds the row cells of each list once. Row i sits at (top + height × i) × res and spans
        /// the full screen width; e.g. event row 2 starts at (30 + 30 × 2) × 2 = 180 px at res 2.
        /// The standings table starts lower, at 55, to leave room for its column headers. The row
        /// counts are fixed here, so each screen draws at most this many rows.
        /// </summary>
        public void crearCeldas() {
            this.celdas = new Celda[this.numeroCeldas];
            for(int i = 0; i < this.numeroCeldas; i++) {
                this.celdas[i] = new Celda(0, (30 + (anchoCelda * i)) * res, anchoPantalla * res, anchoCelda * res);

            }
            this.celdasIdioma = new CeldaIdioma[this.numeroCeldasIdioma];
            for(int i = 0; i < this.celdasIdioma.Length; i++) {
                this.celdasIdioma[i] = new CeldaIdioma(0, (30 + (anchoCeldaIdioma * i)) * res, anchoPantalla * res, anchoCeldaIdioma * res);
            }
            this.celdasClasificacion = new CeldaClasificacion[this.numeroCeldasClasificacion];
            for(int i = 0; i < this.numeroCeldasClasificacion; i++) {
                this.celdasClasificacion[i] = new CeldaClasificacion(0, (55 + (anchoCeldaClasificacion * i)) * res, anchoPantalla * res, anchoCeldaClasificacion * res);
            }
            this.celdasEvento = new CeldaEvento[this.numeroCeldasEvento];
            for(int i = 0; i < this.numeroCeldasEvento; i++) {
                this.celdasEvento[i] = new CeldaEvento(0, (30 + (anchoCeldaEvento * i)) * res, anchoPantalla * res, anchoCeldaEvento * res);
            }
            this.celdasEquipo = new CeldaIdioma[this.numeroCeldasEquipo];
            for(int i = 0; i < this.numeroCeldasEquipo; i++) {
                this.celdasEquipo[i] = new CeldaIdioma(0, (30 + (anchoCeldaEquipo * i)) * res, anchoPantalla * res, anchoCeldaEquipo * res);
            }
        }

        /// <summary>
        /// Pool-thread callback of timerCarga; the state argument is this form.
        /// </summary>
        private void onTimerCarga(Object o) {
            ((frmPrincipal)o).cargarDatos();
            // A message box shown by cargarDatos leaves the Windows Forms context on this pool
            // thread; Mono would post later web requests' work to it, and they would time out.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        /// <summary>
        /// Runs on a pool thread. It builds the groups, rounds and team list in locals and assigns
        /// the fields only after both XML files have parsed, so a failure leaves the previous data
        /// on screen. Names go through getPaisTraducido, and every later lookup (flags, standings,
        /// knockout placeholders) matches them by string equality, so both files must use the same
        /// untranslated names.
        /// </summary>
        public void cargarDatos() {
            // Group and round names must equal the grupo values in the files. Rows with any other
            // value are loaded but belong to no group or round.
            Grupo[] grupos = new Grupo[8];
            grupos[0] = new Grupo("A");
            grupos[1] = new Grupo("B");
            grupos[2] = new Grupo("C");
            grupos[3] = new Grupo("D");
            grupos[4] = new Grupo("E");
            grupos[5] = new Grupo("F");
            grupos[6] = new Grupo("G");
            grupos[7] = new Grupo("H");

            Grupo[] fases = new Grupo[5];
            fases[0] = new Grupo("Octavos");
            fases[1] = new Grupo("Cuartos");
            fases[2] = new Grupo("Semifinales");
            fases[3] = new Grupo("3º y 4º");
            fases[4] = new Grupo("Final");

            // Stays 0 if the config cannot be read. A stored −1 means no language has been chosen
            // yet, and the user is sent to the language screen.
            int idiomaGuardado = 0;

            List<Equipo> lequipos = new List<Equipo>();
            Partido[] lpartidos = null;

            try {
                equiposDS = new DataSet("Equipos");
                equiposDS.ReadXml(this.path + @"/EquiposWC10.xml");
                idiomaGuardado = int.Parse(equiposDS.Tables["Idioma"].Rows[0]["numero"].ToString());
                if(idiomaGuardado != -1) {
                    indiceIdioma = idiomaGuardado;
                    idiomaAnterior = indiceIdioma;
                    establecerIdioma(indiceIdioma);
                }
                offsetzona = int.Parse(equiposDS.Tables["TimeZone"].Rows[0]["offset"].ToString());
                // The offset is in hours: an offset of 2 shifts kick-off times by two hours.
                offsetTotal = TimeSpan.TicksPerHour * offsetzona;
                // Each team goes into exactly one group by its grupo letter. Teams with any other
                // value appear only in the flat list.
                numeroEquipos = equiposDS.Tables["Equipo"].Rows.Count;
                for(int i = 0; i < numeroEquipos; i++) {
                    String nombre = idioma.getPaisTraducido(equiposDS.Tables["Equipo"].Rows[i]["nombre"].ToString());
                    String imagen = equiposDS.Tables["Equipo"].Rows[i]["imagen"].ToString();
                    String grupo = equiposDS.Tables["Equipo"].Rows[i]["grupo"].ToString();
                    String jugados = equiposDS.Tables["Equipo"].Rows[i]["jugados"].ToString();
                    String ganados = equiposDS.Tables["Equipo"].Rows[i]["ganados"].ToString();
                    Equipo nuevo = new Equipo(nombre, grupo, this.path + @"/imagenes/equipos/" + imagen + ".png", this.path + @"/imagenes/plantillas/" + imagen + ".jpg", jugados, ganados);
                    lequipos.Add(nuevo);
                    switch(grupo) {
                        case "A":
                            grupos[0].equipos.Add(nuevo); break;
                        case "B":
                            grupos[1].equipos.Add(nuevo); break;
                        case "C":
                            grupos[2].equipos.Add(nuevo); break;
                        case "D":
                            grupos[3].equipos.Add(nuevo); break;
                        case "E":
                            grupos[4].equipos.Add(nuevo); break;
                        case "F":
                            grupos[5].equipos.Add(nuevo); break;
                        case "G":
                            grupos[6].equipos.Add(nuevo); break;
                        case "H":
                            grupos[7].equipos.Add(nuevo); break;
                    }
                }
                // Sorted after grouping, so the group lists keep file order until
                // calcularClasificacion reorders them.
                lequipos.Sort(new EquipoNombreComparer());

                partidosDS = new DataSet("Partidos");
                partidosDS.ReadXml(this.path + @"/PartidosWC10.xml");
                numeroPartidos = partidosDS.Tables["Partido"].Rows.Count;
                lpartidos = new Partido[numeroPartidos];
                for(int i = 0; i < numeroPartidos; i++) {
                    String id = partidosDS.Tables["Partido"].Rows[i]["id"].ToString();
                    String local = idioma.getPaisTraducido(partidosDS.Tables["Partido"].Rows[i]["local"].ToString());
                    String visitante = idioma.getPaisTraducido(partidosDS.Tables["Partido"].Rows[i]["visitante"].ToString());
                    String resultado = partidosDS.Tables["Partido"].Rows[i]["resultado"].ToString();
                    String goles = partidosDS.Tables["Partido"].Rows[i]["goles"].ToString();
                    String parte = partidosDS.Tables["Partido"].Rows[i]["parte"].ToString();
                    String grupo = partidosDS.Tables["Partido"].Rows[i]["grupo"].ToString();
                    // Dates in the file are day/month. Appending /2010 gives dd/MM/2010, and later
                    // parsing takes the day from characters 0–1 and the month from characters 3–4.
                    String fecha = partidosDS.Tables["Partido"].Rows[i]["fecha"].ToString() + @"/2010";
                    String hora = partidosDS.Tables["Partido"].Rows[i]["hora"].ToString();
                    String tarjetas = partidosDS.Tables["Partido"].Rows[i]["tarjetas"].ToString();
                    String orden = partidosDS.Tables["Partido"].Rows[i]["orden"].ToString();
                    lpartidos[i] = new Partido(id, local, visitante, resultado, goles, parte, grupo, hora, fecha, orden, tarjetas);
                    // Group matches go to grupos, and knockout matches go to the round whose name
                    // equals the grupo value.
                    switch(grupo) {
                        case "A":
                            grupos[0].partidos.Add(lpartidos[i]); break;
                        case "B":
                            grupos[1].partidos.Add(lpartidos[i]); break;
                        case "C":
                            grupos[2].partidos.Add(lpartidos[i]); break;
                        case "D":
                            grupos[3].partidos.Add(lpartidos[i]); break;
                        case "E":
                            grupos[4].partidos.Add(lpartidos[i]); break;
                        case "F":
                            grupos[5].partidos.Add(lpartidos[i]); break;
                        case "G":
                            grupos[6].partidos.Add(lpartidos[i]); break;
                        case "H":
                            grupos[7].partidos.Add(lpartidos[i]); break;
                        case "Octavos":
                            fases[0].partidos.Add(lpartidos[i]); break;
                        case "Cuartos":
                            fases[1].partidos.Add(lpartidos[i]); break;
                        case "Semifinales":
                            fases[2].partidos.Add(lpartidos[i]); break;
                        case "3º y 4º":
                            fases[3].partidos.Add(lpartidos[i]); break;
                        case "Final":
                            fases[4].partidos.Add(lpartidos[i]); break;
                    }

                }

                // Results must be processed before the standings are computed. Afterwards each
                // group's equipos list is in table order, which calcularPasanFase2 and the
                // standings screen rely on.
                for(int i = 0; i < grupos.Length; i++) {
                    grupos[i].procesarPartidos();
                    grupos[i].calcularClasificacion();
                }

                this.numeroIntentos = 0;
            } catch {
                #region reintentar carga
                if(eEventos.Equals(EstadoEventos.activado)) { //si se estaban cargando los datos en background no avisamos entonces por cambiar los datos porque ya se dan cuenta
                    return;
                }
                // Counts this failure; the fourth in a row shows a message and exits.
                // Application.Exit is marshalled with Invoke because this code runs on a pool
                // thread.
                numeroIntentos++;
                if(numeroIntentos == 4) {
                    MessageBox.Show("Please reinstall app");
                    Thread.Sleep(1000);
                    this.Invoke(new MethodInvoker(Application.Exit));
                    return;
                }
                // Fetches a fresh matches file from the mirrors (no cursor, no error box), then
                // retries the whole load recursively whether or not the download worked.
                // numeroIntentos limits the recursion to three retries.
                bool descargado = download("http://www.futbol-datos.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
                if(!descargado) {
                    descargado = download("http://203.0.113.21/cuatr2/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
                }
                if(!descargado) {
                    descargado = download("http://respaldo.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
                }
                if(descargado) {
                    System.IO.File.Copy(this.path + @"/PartidosWC10.tmp", this.path + @"/PartidosWC10.xml", true);
                }
                cargarDatos();
                return;
                #endregion

            }

            // Publishes the new data. Screens read these fields on the UI thread, so from here on
            // they see the new groups, rounds and lists.
            fase1 = grupos;
            fase2 = fases;
            this.equipos = lequipos;
            this.partidos = lpartidos;

            // Order matters: the round of 16 gets its group winners and runners-up first, and the
            // later rounds then resolve winners from those names.
            calcularPasanFase2();
            calcularRestoFase2();

            if(eEventos.Equals(EstadoEventos.desactivado)) { //si se estaban cargando los datos en background no actualizamos entonces el proximo partido
                calcularProximoPartido();
            }
            if(eEventos.Equals(EstadoEventos.desactivado)) { //si se estaban cargando los datos en background no actualizamos entonces el estado actual porque se queda en la pantalla de carga y si se esta en la pantalla de carga manteniendo el estado de antes quedaria infinita la carga
                if(idiomaGuardado != -1) {
                    estado = Estado.principal;
                } else {
                    estado = Estado.idioma;
                }
            }
            if(actualizado && eEventos.Equals(EstadoEventos.desactivado)) { //si se estaban cargando los datos en background no actualizamos entonces la variable y avisamos de actualizacion
                actualizado = false;
                // A Version in the downloaded file that differs from Global.version selects the
                // message that also mentions a newer app version.
                String versionApp = partidosDS.Tables["Version"].Rows[0]["numero"].ToString();
                if(!Global.version.Equals(versionApp)) {
                    MessageBox.Show(idioma.actualizadoYVersion);
                } else {
                    MessageBox.Show(idioma.actualizado);
                }
            }
            
        }

        /// <summary>
        /// Fills the round-of-16 placeholders once a group is complete: 1A becomes the name of
        /// group A's first team and 2A its second, since equipos is in standing order after
        /// calcularClasificacion. Each placeholder is replaced at the first match found, home or
        /// away, and the search then stops. Groups still in progress keep their placeholders.
        /// </summary>
        private void calcularPasanFase2() {
            for(int i = 0; i < this.fase1.Length; i++) {
                if(this.fase1[i].todosJugados) {
                    String gru = fase1[i].nombre;
                    for(int j = 0; j < fase2[0].partidos.Count; j++) {
                        if(fase2[0].partidos[j].local.Equals("1" + gru)) {
                            fase2[0].partidos[j].local = fase1[i].equipos[0].nombre;
                            break;
                        }
                        if(fase2[0].partidos[j].visitante.Equals("1" + gru)) {
                            fase2[0].partidos[j].visitante = fase1[i].equipos[0].nombre;
                            break;
                        }
                    }
                    for(int j = 0; j < fase2[0].partidos.Count; j++) {
                        if(fase2[0].partidos[j].local.Equals("2" + gru)) {
                            fase2[0].partidos[j].local = fase1[i].equipos[1].nombre;
                            break;
                        }
                        if(fase2[0].partidos[j].visitante.Equals("2" + gru)) {
                            fase2[0].partidos[j].visitante = fase1[i].equipos[1].nombre;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves placeholders in the later rounds from the results of the round before. A
        /// placeholder is a one-letter prefix plus a match number: W takes the winner of that
        /// match, and any other prefix takes the loser. Matches with result - and drawn scores
        /// leave the placeholder unchanged. Rounds are processed in order, so a quarter-final
        /// resolved here feeds the semi-finals in the same call.
        /// </summary>
        private void calcularRestoFase2() {
            int aumento = 0;
            for(int i = 1; i < fase2.Length; i++) {
                // The final reads from the semi-finals two positions back, skipping the
                // third-place match; aumento becomes 1 only for this last pass. With five rounds,
                // i = 4 uses fase2[2].
                if(i == fase2.Length - 1) {
                    aumento = 1;
                }
                for(int j = 0; j < fase2[i].partidos.Count; j++) {
                    // The prefix is read from the home name only and applies to both sides. For
                    // local W50, the prefix is W and the number is 50, and a source match with
                    // orden 50 that ended 2-1 makes its home team the local side here.
                    String prefijoLocal = fase2[i].partidos[j].local.Substring(0, 1);
                    String pronosticoLocal = fase2[i].partidos[j].local.Substring(1);
                    String pronosticoVisitante = fase2[i].partidos[j].visitante.Substring(1);
                    for(int k = 0; k < fase2[i - 1 - aumento].partidos.Count; k++) {
                        if(prefijoLocal.Equals("W")) {
                            if(fase2[i - 1 - aumento].partidos[k].orden.Equals(pronosticoLocal) && !fase2[i - 1 - aumento].partidos[k].resultado.Equals("-")) {
                                if(fase2[i - 1 - aumento].partidos[k].golLocal > fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].local = fase2[i - 1 - aumento].partidos[k].local;
                                }
                                if(fase2[i - 1 - aumento].partidos[k].golLocal < fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].local = fase2[i - 1 - aumento].partidos[k].visitante;
                                }
                            }
                            if(fase2[i - 1 - aumento].partidos[k].orden.Equals(pronosticoVisitante) && !fase2[i - 1 - aumento].partidos[k].resultado.Equals("-")) {
                                if(fase2[i - 1 - aumento].partidos[k].golLocal > fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].visitante = fase2[i - 1 - aumento].partidos[k].local;

                                }
                                if(fase2[i - 1 - aumento].partidos[k].golLocal < fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].visitante = fase2[i - 1 - aumento].partidos[k].visitante;

                                }
                            }
                        } else {
                            // With any prefix other than W the loser is taken, so the comparisons
                            // are reversed: a home win (golLocal > golVisit) gives the away team.
                            if(fase2[i - 1 - aumento].partidos[k].orden.Equals(pronosticoLocal) && !fase2[i - 1 - aumento].partidos[k].resultado.Equals("-")) {
                                if(fase2[i - 1 - aumento].partidos[k].golLocal < fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].local = fase2[i - 1 - aumento].partidos[k].local;
                                }
                                if(fase2[i - 1 - aumento].partidos[k].golLocal > fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].local = fase2[i - 1 - aumento].partidos[k].visitante;
                                }
                            }
                            if(fase2[i - 1 - aumento].partidos[k].orden.Equals(pronosticoVisitante) && !fase2[i - 1 - aumento].partidos[k].resultado.Equals("-")) {

                                if(fase2[i - 1 - aumento].partidos[k].golLocal < fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].visitante = fase2[i - 1 - aumento].partidos[k].local;
                                }
                                if(fase2[i - 1 - aumento].partidos[k].golLocal > fase2[i - 1 - aumento].partidos[k].golVisit) {
                                    fase2[i].partidos[j].visitante = fase2[i - 1 - aumento].partidos[k].visitante;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first match, in list order, whose kick-off is still ahead. Each time is built
        /// from dd/MM and HH:mm strings in 2010, shifted by offsetTotal, and passed to ToLocalTime,
        /// which treats it as UTC: 20:30 with offset −2 becomes 18:30 UTC, then device local time.
        /// The walk stops at the last match, so when all are past, proximoPartido holds the last
        /// kick-off.
        /// </summary>
        private void calcularProximoPartido() {
            TimeZone infoLocal = TimeZone.CurrentTimeZone;

            String fecha = partidos[0].fecha;
            String hora = partidos[0].hora.Substring(0, 2);
            String min = partidos[0].hora.Substring(3, 2);

            DateTime fechaHora = new DateTime(2010, int.Parse(fecha.Substring(3, 2)), int.Parse(fecha.Substring(0, 2)), int.Parse(hora), int.Parse(min),0);
            this.proximoPartido = new DateTime(fechaHora.Ticks + offsetTotal);
            this.proximoPartido = infoLocal.ToLocalTime(this.proximoPartido);

            this.offsetProximoPartido = 0;

            while(this.proximoPartido.Ticks < DateTime.Now.Ticks && this.offsetProximoPartido + 1 < this.partidos.Length) {
                fecha = this.partidos[this.offsetProximoPartido + 1].fecha;
                hora = this.partidos[this.offsetProximoPartido + 1].hora.Substring(0, 2);
                min = this.partidos[this.offsetProximoPartido + 1].hora.Substring(3, 2);

                fechaHora = new DateTime(2010, int.Parse(fecha.Substring(3, 2)), int.Parse(fecha.Substring(0, 2)), int.Parse(hora), int.Parse(min), 0);
                this.proximoPartido = new DateTime(fechaHora.Ticks + offsetTotal);
                this.proximoPartido = infoLocal.ToLocalTime(this.proximoPartido);
                this.offsetProximoPartido++;
            }
        }

        /// <summary>
        /// Maps an index from idiomas to the Idioma setter for that language. An index outside 0–20
        /// leaves the current language unchanged.
        /// </summary>
        private void establecerIdioma(int indice) {
            switch(indice) {
                case 0:
                    this.idioma.setIngles(); break;
                case 1:
                    this.idioma.setEspanyol(); break;
                case 2:
                    this.idioma.setFrances(); break;
                case 3:
                    this.idioma.setAleman(); break;
                case 4:
                    this.idioma.setHolandes(); break;
                case 5:
                    this.idioma.setPortugues(); break;
                case 6:
                    this.idioma.setHungaro(); break;
                case 7:
                    this.idioma.setBrasilenyo(); break;
                case 8:
                    this.idioma.setPolaco(); break;
                case 9:
                    this.idioma.setCheco(); break;
                case 10:
                    this.idioma.setSerbio(); break;
                case 11:
                    this.idioma.setItaliano(); break;
                case 12:
                    this.idioma.setRuso(); break;
                case 13:
                    this.idioma.setCroata(); break;
                case 14:
                    this.idioma.setGriego(); break;
                case 15:
                    this.idioma.setNoruego(); break;
                case 16:
                    this.idioma.setChino(); break;
                case 17:
                    this.idioma.setDanes(); break;
                case 18:
                    this.idioma.setGallego(); break;
                case 19:
                    this.idioma.setCatalan(); break;
                case 20:
                    this.idioma.setEuskera(); break;
            }
        }

        /// <summary>
        /// Invalidate queues a repaint on every tick. While live mode is on, posAnimacion runs 0–8,
        /// and bar button 4 gets frame posAnimacion / 3.
        /// </summary>
        private void timerPrincipal_Tick(object sender, EventArgs e) {
            this.Invalidate();
            if(eEventos.Equals(EstadoEventos.activado)) {
                this.posAnimacion++;
                if(this.posAnimacion == 9) {
                    this.posAnimacion = 0;
                }
                barraInferior[4].posAnimacion = this.posAnimacion / 3;
            }
        }

        /// <summary>
        /// Paint fills the whole window from the back buffer, so erasing the background first would
        /// only add flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            //No es necesario, solo molesta
        }

        /// <summary>
        /// Draws the screen for estado into the back buffer and copies it to the window in one
        /// call. The buffer and the colour key are created on the first paint, and the buffer keeps
        /// that first client size. The Graphics is disposed in finally, so an exception in a
        /// screen's drawing does not leak it.
        /// </summary>
        private void frmPrincipal_Paint(object sender, PaintEventArgs e) {
            if(this.backBuffer == null) {
                this.backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                this.transparent = new ImageAttributes();
                // Pixels of exactly this colour in any image drawn with transparent are skipped.
                Color tr = Color.FromArgb(166, 18, 18);
                this.transparent.SetColorKey(tr, tr);
            }
            Graphics g = Graphics.FromImage(this.backBuffer);
            try {
                g.Clear(Color.Black);
                switch(estado) {
                    case Estado.carga:
                        pintarCarga(g); break;
                    case Estado.principal:
                        pintarPrincipal(g); break;
                    case Estado.actualizar:
                        pintarActualizar(g); break;
                    case Estado.fase1:
                        pintarGrupos(g); break;
                    case Estado.fase2:
                        pintarEliminatoria(g); break;
                    case Estado.info:
                        pintarInfo(g); break;
                    case Estado.hora:
                        pintarHora(g); break;
                    case Estado.salir:
                        pintarSalir(g); break;
                    case Estado.acercade:
                        pintarAcercaDe(g); break;
                    case Estado.idioma:
                        pintarIdioma(g); break;
                    case Estado.equipos:
                        pintarEquipos(g); break;
                    case Estado.partido:
                        pintarPartidos(g); break;
                }
            } finally {
                if(g != null)
                    g.Dispose();
            }
            e.Graphics.DrawImage(this.backBuffer, 0, 0);
        }

        /// <summary>
        /// Loading screen: the version text and the loading word with 0–3 dots. cargando advances
        /// on every paint, so the dots change every tick.
        /// </summary>
        private void pintarCarga(Graphics g) {
            g.DrawImage(this.fondoarriba1, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba1.Height / this.invres), 0, 0, this.fondoarriba1.Width, this.fondoarriba1.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo1, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo1.Height / this.invres), anchoPantalla * res, this.fondoabajo1.Height / this.invres), 0, 0, this.fondoabajo1.Width, this.fondoabajo1.Height, GraphicsUnit.Pixel, transparent);

            SolidBrush brush;
            Font fuente; 
            brush = new SolidBrush(Color.LimeGreen);

            String texto;

            fuente = new Font(FontFamily.GenericMonospace, 14, FontStyle.Bold);
            g.DrawString(idioma.version + " " + Global.version, fuente, brush, 50 * res, (altoPantalla - 70) * res);

            switch(cargando) {
                case 0:
                    texto = idioma.cargando; break;
                case 1:
                    texto = idioma.cargando + "."; break;
                case 2:
                    texto = idioma.cargando + ".."; break;
                case 3:
                    texto = idioma.cargando + "..."; break;
                default:
                    texto = ""; break;
            }
            // The modulo keeps cargando within 0–3, so the default branch is never reached from
            // here.
            cargando = (cargando + 1) % 4;
            g.DrawString(texto, fuente, brush, 50 * res, (altoPantalla - 120) * res);
        }

        /// <summary>
        /// Main screen: a countdown to the next match, plus up to three later matches. The
        /// remaining time becomes a DateTime of that many ticks, so Day − 1 is the whole days and
        /// Hour, Minute and Second are the rest: 1 day 3 h 5 min remaining gives day 2 at 03:05,
        /// shown as 01 D 03 H 05 M.
        /// </summary>
        private void pintarPrincipal(Graphics g) {
            g.DrawImage(this.fondoarriba1, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba1.Height / this.invres), 0, 0, this.fondoarriba1.Width, this.fondoarriba1.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo3, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo3.Height / this.invres), anchoPantalla * res, this.fondoabajo3.Height / this.invres), 0, 0, this.fondoabajo3.Width, this.fondoabajo3.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;

            brush = new SolidBrush(Color.Black);

            this.opciones.draw(g);
            this.acercade.draw(g);
            if(modo.Equals(Modo.administrador)) {
                this.administrar.draw(g);
            }
            
            // Every row sits 20 units below its base y, e.g. the first match text at 50 × res +
            // offset.
            int offset = 20 * res;
            Font fuenteHora = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);

            DateTime tiempoRestante;
            try {
                if(this.proximoPartido.Ticks > DateTime.Now.Ticks) {

                    tiempoRestante = new DateTime(this.proximoPartido.Ticks - DateTime.Now.Ticks);
                    fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);

                    String textoResumen = this.partidos[this.offsetProximoPartido].local + "-" + this.partidos[this.offsetProximoPartido].visitante;
                    g.DrawString(textoResumen, fuente, brush, 10 * res, 50 * res + offset);

                    fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    String resultado = (tiempoRestante.Day - 1).ToString();
                    if(resultado.Length == 1)
                        resultado = "0" + resultado;
                    g.DrawString(resultado, fuenteHora, brush, 70 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"D", fuente, brush, 71 * res, 80 * res + offset);
                    resultado = tiempoRestante.Hour.ToString();
                    if(resultado.Length == 1)
                        resultado = "0" + resultado;
                    g.DrawString(resultado, fuenteHora, brush, 120 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"H", fuente, brush, 121 * res, 80 * res + offset);
                    resultado = tiempoRestante.Minute.ToString();
                    if(resultado.Length == 1)
                        resultado = "0" + resultado;
                    g.DrawString(resultado, fuenteHora, brush, 170 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"M", fuente, brush, 171 * res, 80 * res + offset);
                    resultado = tiempoRestante.Second.ToString();
                    if(resultado.Length == 1)
                        resultado = "0" + resultado;
                    g.DrawString(resultado, fuenteHora, brush, 220 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"S", fuente, brush, 221 * res, 80 * res + offset);

                    // When the countdown shows zero seconds, recompute the next match, so a
                    // kick-off that has just passed is replaced without waiting for a reload.
                    if(tiempoRestante.Second == 0) {
                        this.calcularProximoPartido();
                    }
                } else {
                    // Kick-off reached: show zeros, and recompute during the first ten seconds of
                    // each minute until a future match is found.
                    fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                    String resultado = "00";
                    g.DrawString(resultado, fuenteHora, brush, 70 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"D", fuente, brush, 71 * res, 80 * res + offset);
                    g.DrawString(resultado, fuenteHora, brush, 120 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"H", fuente, brush, 121 * res, 80 * res + offset);
                    g.DrawString(resultado, fuenteHora, brush, 170 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"M", fuente, brush, 171 * res, 80 * res + offset);
                    g.DrawString(resultado, fuenteHora, brush, 220 * res, 70 * res + offset, sfDerecha);
                    g.DrawString(@"S", fuente, brush, 221 * res, 80 * res + offset);
                    if(DateTime.Now.Second < 10) {
                        this.calcularProximoPartido();
                    }
                }

                // Later matches are listed only while the first countdown is still running. Each
                // shows days, hours and minutes to its own kick-off, computed the same way as in
                // calcularProximoPartido.
                if(this.offsetProximoPartido + 1 < this.partidos.Length) {
                    if(this.proximoPartido.Ticks > DateTime.Now.Ticks) {
                        TimeZone infoLocal = TimeZone.CurrentTimeZone;

                        String fecha = this.partidos[this.offsetProximoPartido + 1].fecha;
                        String hora = this.partidos[this.offsetProximoPartido + 1].hora.Substring(0, 2);
                        String min = this.partidos[this.offsetProximoPartido + 1].hora.Substring(3, 2);

                        DateTime fechaHora = new DateTime(2010, int.Parse(fecha.Substring(3, 2)), int.Parse(fecha.Substring(0, 2)), int.Parse(hora), int.Parse(min), 0);
                        DateTime nuevoProximoPartido = new DateTime(fechaHora.Ticks + offsetTotal);
                        nuevoProximoPartido = infoLocal.ToLocalTime(nuevoProximoPartido);

                        DateTime tiempoRestante2 = new DateTime(nuevoProximoPartido.Ticks - DateTime.Now.Ticks);
                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
                        String resumen = this.partidos[this.offsetProximoPartido + 1].local + "-" + this.partidos[this.offsetProximoPartido + 1].visitante;
                        g.DrawString(resumen, fuente, brush, 10 * res, 100 * res + offset);

                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                        String resultado = (tiempoRestante2.Day - 1).ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 70 * res, 120 * res + offset, sfDerecha);
                        g.DrawString(@"D", fuente, brush, 71 * res, 130 * res + offset);
                        resultado = tiempoRestante2.Hour.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 120 * res, 120 * res + offset, sfDerecha);
                        g.DrawString(@"H", fuente, brush, 121 * res, 130 * res + offset);
                        resultado = tiempoRestante2.Minute.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 170 * res, 120 * res + offset, sfDerecha);
                        g.DrawString(@"M", fuente, brush, 171 * res, 130 * res + offset);
                    }
                }

                if(this.offsetProximoPartido + 2 < this.partidos.Length) {
                    if(this.proximoPartido.Ticks > DateTime.Now.Ticks) {
                        TimeZone infoLocal = TimeZone.CurrentTimeZone;

                        String fecha = this.partidos[this.offsetProximoPartido + 2].fecha;
                        String hora = this.partidos[this.offsetProximoPartido + 2].hora.Substring(0, 2);
                        String min = this.partidos[this.offsetProximoPartido + 2].hora.Substring(3, 2);

                        DateTime fechaHora = new DateTime(2010, int.Parse(fecha.Substring(3, 2)), int.Parse(fecha.Substring(0, 2)), int.Parse(hora), int.Parse(min), 0);
                        DateTime nuevoProximoPartido = new DateTime(fechaHora.Ticks + offsetTotal);
                        nuevoProximoPartido = infoLocal.ToLocalTime(nuevoProximoPartido);

                        DateTime tiempoRestante3 = new DateTime(nuevoProximoPartido.Ticks - DateTime.Now.Ticks);
                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
                        String resumen = this.partidos[this.offsetProximoPartido + 2].local + "-" + this.partidos[this.offsetProximoPartido + 2].visitante;
                        g.DrawString(resumen, fuente, brush, 10 * res, 150 * res + offset);

                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                        String resultado = (tiempoRestante3.Day - 1).ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 70 * res, 170 * res + offset, sfDerecha);
                        g.DrawString(@"D", fuente, brush, 71 * res, 180 * res + offset);
                        resultado = tiempoRestante3.Hour.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 120 * res, 170 * res + offset, sfDerecha);
                        g.DrawString(@"H", fuente, brush, 121 * res, 180 * res + offset);
                        resultado = tiempoRestante3.Minute.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 170 * res, 170 * res + offset, sfDerecha);
                        g.DrawString(@"M", fuente, brush, 171 * res, 180 * res + offset);
                    }
                }

                if(this.offsetProximoPartido + 3 < this.partidos.Length) {
                    if(this.proximoPartido.Ticks > DateTime.Now.Ticks) {
                        TimeZone infoLocal = TimeZone.CurrentTimeZone;

                        String fecha = this.partidos[this.offsetProximoPartido + 3].fecha;
                        String hora = this.partidos[this.offsetProximoPartido + 3].hora.Substring(0, 2);
                        String min = this.partidos[this.offsetProximoPartido + 3].hora.Substring(3, 2);

                        DateTime fechaHora = new DateTime(2010, int.Parse(fecha.Substring(3, 2)), int.Parse(fecha.Substring(0, 2)), int.Parse(hora), int.Parse(min), 0);
                        DateTime nuevoProximoPartido = new DateTime(fechaHora.Ticks + offsetTotal);
                        nuevoProximoPartido = infoLocal.ToLocalTime(nuevoProximoPartido);

                        DateTime tiempoRestante4 = new DateTime(nuevoProximoPartido.Ticks - DateTime.Now.Ticks);
                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Regular);
                        String resumen = this.partidos[this.offsetProximoPartido + 3].local + "-" + this.partidos[this.offsetProximoPartido + 3].visitante;
                        g.DrawString(resumen, fuente, brush, 10 * res, 200 * res + offset);

                        fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                        String resultado = (tiempoRestante4.Day - 1).ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 70 * res, 220 * res + offset, sfDerecha);
                        g.DrawString(@"D", fuente, brush, 71 * res, 230 * res + offset);
                        resultado = tiempoRestante4.Hour.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 120 * res, 220 * res + offset, sfDerecha);
                        g.DrawString(@"H", fuente, brush, 121 * res, 230 * res + offset);
                        resultado = tiempoRestante4.Minute.ToString();
                        if(resultado.Length == 1)
                            resultado = "0" + resultado;
                        g.DrawString(resultado, fuenteHora, brush, 170 * res, 220 * res + offset, sfDerecha);
                        g.DrawString(@"M", fuente, brush, 171 * res, 230 * res + offset);
                    }
                }
            } catch {
            }

            // Bad date text or an empty match list stops the countdown part, and the empty catch
            // above swallows the exception, so the bottom bar is still drawn.
            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
            
        }

        /// <summary>
        /// Update screen: explanatory text, the large update button and the bottom bar.
        /// </summary>
        private void pintarActualizar(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.actualizar, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.actualizar.draw(g);
            fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            brush = new SolidBrush(Color.Black);
            g.DrawString(idioma.pulseActualizar, fuente, brush, anchoPantalla * res / 2, altoPantalla * res / 4, sfCentrado);
            brush = new SolidBrush(Color.DarkRed);
            g.DrawString(idioma.atencion, fuente, brush, anchoPantalla * res / 2, altoPantalla * res - 120 * res, sfCentrado);
            brush = new SolidBrush(Color.Black);
            g.DrawString(idioma.infoActualizar, fuente, brush, anchoPantalla * res / 2, altoPantalla * res - 100 * res, sfCentrado);

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Group screen for fase1[indiceFase1]: header buttons for paging and for the two views,
        /// then either the standings table or the match list.
        /// </summary>
        private void pintarGrupos(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(fase1[indiceFase1].nombre, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.siguiente.draw(g);
            this.anterior.draw(g);
            this.grupoLista.draw(g);
            this.grupoPartido.draw(g);
            brush = new SolidBrush(Color.Black);
            switch(estadoGrupo) {
                case EstadoGrupo.lista:

                    fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
                    // Column headers are right-aligned at fixed x positions, so the numbers drawn
                    // by each standings row line up under them.
                    g.DrawString(idioma.equipo, fuente, brush, 20 * res, 35 * res, sfIzquierda);
                    g.DrawString(idioma.puntos, fuente, brush, 105 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.jugados, fuente, brush, 126 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.victorias, fuente, brush, 147 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.empates, fuente, brush, 168 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.derrotas, fuente, brush, 189 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.golesFavor, fuente, brush, 213 * res, 35 * res, sfDerecha);
                    g.DrawString(idioma.golesContra, fuente, brush, 235 * res, 35 * res, sfDerecha);

                    // One row per position, filled from equipos in table order. This reads
                    // equipos[0] to equipos[3], so each group must hold four teams.
                    for(int i = 0; i < this.celdasClasificacion.Length; i++) {
                        Equipo equipo = fase1[indiceFase1].equipos[i];
                        this.celdasClasificacion[i].pos = (i + 1).ToString();
                        this.celdasClasificacion[i].nombre = equipo.nombre;
                        this.celdasClasificacion[i].bandera = equipo.bandera;
                        this.celdasClasificacion[i].puntos = equipo.puntos.ToString();
                        this.celdasClasificacion[i].jugados = equipo.jugados.ToString();
                        this.celdasClasificacion[i].victorias = equipo.victorias.ToString();
                        this.celdasClasificacion[i].empates = equipo.empates.ToString();
                        this.celdasClasificacion[i].derrotas = equipo.derrotas.ToString();
                        this.celdasClasificacion[i].golesFavor = equipo.golesFavor.ToString();
                        this.celdasClasificacion[i].golesContra = equipo.golesContra.ToString();
                        this.celdasClasificacion[i].pintar(g);
                    }
                    break;
                case EstadoGrupo.partido:

                    // One cell per group match. Flags are found by comparing the match names with
                    // the names of the group's teams.
                    for(int i = 0; i < fase1[indiceFase1].partidos.Count; i++) {
                        Partido partido = fase1[indiceFase1].partidos[i];
                        
                        for(int j = 0; j < fase1[indiceFase1].equipos.Count; j++) {
                            if(fase1[indiceFase1].equipos[j].nombre.Equals(partido.local)) {
                                this.celdas[i].imagen1I = fase1[indiceFase1].equipos[j].bandera;
                            }
                            if(fase1[indiceFase1].equipos[j].nombre.Equals(partido.visitante)) {
                                this.celdas[i].imagen1D = fase1[indiceFase1].equipos[j].bandera;
                            }
                        }

                        // Kick-off in local time, using the same offset and UTC conversion as
                        // calcularProximoPartido, formatted as dd/MM/2010 HH:mm.
                        String f = partido.fecha;
                        String h = partido.hora;
                        DateTime fechaHora = new DateTime(2010, int.Parse(f.Substring(3, 2)), int.Parse(f.Substring(0, 2)), int.Parse(h.Substring(0, 2)), int.Parse(h.Substring(3, 2)), 0);
                        TimeZone infoLocal = TimeZone.CurrentTimeZone;
                        fechaHora = new DateTime(fechaHora.Ticks + offsetTotal);
                        fechaHora = infoLocal.ToLocalTime(fechaHora);
                        String horas = fechaHora.Hour.ToString();
                        if(horas.Length < 2) {
                            horas = "0" + horas;
                        }
                        String minutos = fechaHora.Minute.ToString();
                        if(minutos.Length < 2) {
                            minutos = "0" + minutos;
                        }
                        String dias = fechaHora.Day.ToString();
                        if(dias.Length < 2) {
                            dias = "0" + dias;
                        }
                        String meses = fechaHora.Month.ToString();
                        if(meses.Length < 2) {
                            meses = "0" + meses;
                        }

                        this.celdas[i].texto1C = dias + @"/" + meses + @"/2010 " + horas + @":" + minutos;
                        this.celdas[i].texto2C = partido.resultado;
                        this.celdas[i].texto2I = partido.local;
                        this.celdas[i].texto2D = partido.visitante;
                        this.celdas[i].pintar(g);
                    }

                    break;
            }

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Knockout screen for fase2[indiceFase2]. Flags are cleared first because an unresolved
        /// placeholder such as 1A matches no team and must show no flag. The title comes from
        /// idioma.fase2 at the same index.
        /// </summary>
        private void pintarEliminatoria(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.fase2[indiceFase2], fuente, brush, (anchoPantalla + 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.siguiente.draw(g);
            this.anterior.draw(g);

            for(int i = 0; i < fase2[indiceFase2].partidos.Count; i++) {
                Partido partido = fase2[indiceFase2].partidos[i];
                this.celdas[i].imagen1I = null;
                this.celdas[i].imagen1D = null;
                for(int j = 0; j < this.equipos.Count; j++) {
                    if(equipos[j].nombre.Equals(partido.local)) {
                        this.celdas[i].imagen1I = equipos[j].bandera;
                    }
                    if(equipos[j].nombre.Equals(partido.visitante)) {
                        this.celdas[i].imagen1D = equipos[j].bandera;
                    }
                }

                String f = partido.fecha;
                String h = partido.hora;
                DateTime fechaHora = new DateTime(2010, int.Parse(f.Substring(3, 2)), int.Parse(f.Substring(0, 2)), int.Parse(h.Substring(0, 2)), int.Parse(h.Substring(3, 2)), 0);
                TimeZone infoLocal = TimeZone.CurrentTimeZone;
                fechaHora = new DateTime(fechaHora.Ticks + offsetTotal);
                fechaHora = infoLocal.ToLocalTime(fechaHora);
                String horas = fechaHora.Hour.ToString();
                if(horas.Length < 2) {
                    horas = "0" + horas;
                }
                String minutos = fechaHora.Minute.ToString();
                if(minutos.Length < 2) {
                    minutos = "0" + minutos;
                }
                String dias = fechaHora.Day.ToString();
                if(dias.Length < 2) {
                    dias = "0" + dias;
                }
                String meses = fechaHora.Month.ToString();
                if(meses.Length < 2) {
                    meses = "0" + meses;
                }

                this.celdas[i].texto1C = dias + @"/" + meses + @"/2010 " + horas + @":" + minutos;
                // Prefixing W plus the match number labels each match the way later placeholders
                // refer to it, e.g. W50 followed by the date.
                this.celdas[i].texto1C = "W" + partido.orden + " " + celdas[i].texto1C;
                this.celdas[i].texto2C = partido.resultado;
                this.celdas[i].texto2I = partido.local;
                this.celdas[i].texto2D = partido.visitante;
                this.celdas[i].pintar(g);
            }

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Team list: row i shows equipos[posEquipo + i], and MouseMove keeps posEquipo in range
        /// when the list is longer than the screen.
        /// </summary>
        private void pintarInfo(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.equipos, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);

            // Each row is refilled on every paint and reset to black with no background, because
            // this list has no selection.
            for(int i = 0; i < this.celdasEquipo.Length && i < this.equipos.Count; i++) {
                this.celdasEquipo[i].textoI = this.equipos[this.posEquipo + i].nombre;
                this.celdasEquipo[i].bandera = this.equipos[this.posEquipo + i].bandera;
                this.celdasEquipo[i].setTextColor(Color.Black);
                this.celdasEquipo[i].pintarFondo = false;
            }

            for(int i = 0; i < this.celdasEquipo.Length && i < this.equipos.Count; i++) {
                this.celdasEquipo[i].pintar(g);
            }

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Team detail for equipos[indiceInfo]: name, flag, squad image scaled to 150 × 85 units,
        /// titles and appearances.
        /// </summary>
        private void pintarEquipos(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(equipos[indiceInfo].nombre, fuente, brush, (anchoPantalla + 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.siguiente.draw(g);
            this.anterior.draw(g);

            brush = new SolidBrush(Color.Black);
            fuente = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
            g.DrawString(equipos[indiceInfo].nombre, fuente, brush, 10 * res, 35 * res, sfIzquierda);
            g.DrawImage(equipos[indiceInfo].bandera, new Rectangle((anchoPantalla - 10 - 30) * res, 35 * res, 30 * res, 20 * res), 0, 0, equipos[indiceInfo].bandera.Width, equipos[indiceInfo].bandera.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(equipos[indiceInfo].plantilla, new Rectangle((anchoPantalla * res / 2) - 75 * res, 70 * res, 150 * res, 85 * res), 0, 0, equipos[indiceInfo].plantilla.Width, equipos[indiceInfo].plantilla.Height, GraphicsUnit.Pixel, transparent);
            fuente = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            g.DrawString(idioma.campeon + " " + equipos[indiceInfo].ganados, fuente, brush, 10 * res, 165 * res, sfIzquierda);
            g.DrawString(idioma.apariciones + " " + equipos[indiceInfo].apariciones, fuente, brush, 10 * res, 185 * res, sfIzquierda);

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Live screen: the live, sound and vibration switches and, while polling, the newest
        /// events from eventosDS.
        /// </summary>
        private void pintarHora(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.directo, fuente, brush, anchoPantalla / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.live.draw(g);
            this.sonido.draw(g);
            this.vibracion.draw(g);
            String texto;
            switch(eEventos) {
                case EstadoEventos.activado:
                    try {
                        // Locked so the poller cannot swap eventosDS in the middle of the loop.
                        // Before the first poll the evento table is missing; the lookup throws,
                        // and the empty catch skips the rows.
                        lock(eventosDS) {
                            // Rows from indiceEvento on fill the cells, bounded by Count − 1, the
                            // same bound the scroll clamp and actualizarEventos use.
                            for(int i = 0; i < this.celdasEvento.Length && i < (eventosDS.Tables["evento"].Rows.Count - 1); i++) {
                                switch(eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["tevento"].ToString()) {
                                    case "GOL":
                                        this.celdasEvento[i].icono = this.eventoGol;
                                        texto = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["ievento"].ToString();
                                        // A goal text is a team name followed by ' (' or ' [' and
                                        // then the details. Only the part before that space is
                                        // translated, and the rest, space included, is appended,
                                        // so X (d) reads as the goal word, the translated X and
                                        // (d).
                                        if(texto.IndexOf("(") > 0) {
                                            this.celdasEvento[i].L2_textoC = this.idioma.gol + " " + this.idioma.getPaisTraducido(texto.Substring(0, texto.IndexOf("(") - 1)).Trim() + texto.Substring(texto.IndexOf("(") - 1);
                                        } else {
                                            this.celdasEvento[i].L2_textoC = this.idioma.gol + " " + this.idioma.getPaisTraducido(texto.Substring(0, texto.IndexOf("[") - 1)).Trim() + texto.Substring(texto.IndexOf("[") - 1);
                                        }
                                        break;
                                    case "NoComenzado":
                                        this.celdasEvento[i].icono = this.eventoNoComenzado;
                                        this.celdasEvento[i].L2_textoC = this.idioma.noComenzado;
                                        break;
                                    case "Tiempo1":
                                        this.celdasEvento[i].icono = this.eventoPrimerTiempo;
                                        this.celdasEvento[i].L2_textoC = this.idioma.primerTiempo;
                                        break;
                                    case "Descanso":
                                        this.celdasEvento[i].icono = this.eventoDescanso;
                                        this.celdasEvento[i].L2_textoC = this.idioma.descanso;
                                        break;
                                    case "Tiempo2":
                                        this.celdasEvento[i].icono = this.eventoSegundoTiempo;
                                        this.celdasEvento[i].L2_textoC = this.idioma.segundoTiempo;
                                        break;
                                    case "Prorroga":
                                        this.celdasEvento[i].icono = this.eventoProrroga;
                                        this.celdasEvento[i].L2_textoC = this.idioma.prorroga;
                                        break;
                                    case "Penaltis":
                                        this.celdasEvento[i].icono = this.eventoPenaltis;
                                        this.celdasEvento[i].L2_textoC = this.idioma.penaltis;
                                        break;
                                    case "FIN":
                                        this.celdasEvento[i].icono = this.eventoFinal;
                                        this.celdasEvento[i].L2_textoC = this.idioma.final;
                                        break;
                                    case "TarjetaA":
                                        this.celdasEvento[i].icono = this.eventoTarjetaA;
                                        texto = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["ievento"].ToString();
                                        // Card texts are split at ' [' only, the same way as
                                        // goals.
                                        this.celdasEvento[i].L2_textoC = this.idioma.tarjeta + " " + this.idioma.getPaisTraducido(texto.Substring(0, texto.IndexOf("[") - 1)).Trim() + texto.Substring(texto.IndexOf("[") - 1);
                                        break;
                                    case "TarjetaR":
                                        this.celdasEvento[i].icono = this.eventoTarjetaR;
                                        texto = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["ievento"].ToString();
                                        this.celdasEvento[i].L2_textoC = this.idioma.tarjeta + " " + this.idioma.getPaisTraducido(texto.Substring(0, texto.IndexOf("[") - 1)).Trim() + texto.Substring(texto.IndexOf("[") - 1);
                                        break;
                                    case "TarjetaAR":
                                        this.celdasEvento[i].icono = this.eventoTarjetaAR;
                                        texto = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["ievento"].ToString();
                                        this.celdasEvento[i].L2_textoC = this.idioma.tarjeta + " " + this.idioma.getPaisTraducido(texto.Substring(0, texto.IndexOf("[") - 1)).Trim() + texto.Substring(texto.IndexOf("[") - 1);
                                        break;
                                    default:
                                        this.celdasEvento[i].icono = null;
                                        break;
                                }
                                // First line: the translated home and away names around the score.
                                // The minute, with an apostrophe, goes on the right of the second
                                // line.
                                this.celdasEvento[i].L1_textoI = this.idioma.getPaisTraducido(eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["local"].ToString());
                                this.celdasEvento[i].L1_textoD = this.idioma.getPaisTraducido(eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["visitante"].ToString());
                                this.celdasEvento[i].L1_textoC = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["marcador"].ToString();
                                this.celdasEvento[i].L2_textoD = eventosDS.Tables["evento"].Rows[i + this.indiceEvento]["minuto"].ToString() + @"'";
                                this.celdasEvento[i].pintar(g);
                            }
                        }
                    } catch {
                    }
                    fuente = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);
                    if(modo.Equals(Modo.administrador)) {
                        // Only administrators see the poll status. The brush is still the title
                        // colour set above.
                        g.DrawString(this.ultimaActualizacion, fuente, brush, 5 * res, (altoPantalla - 30) * res - 10 * res, sfIzquierda);
                    }
                    break;
                case EstadoEventos.desactivado:
                    fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold);
                    brush = new SolidBrush(Color.DarkRed);
                    g.DrawString(idioma.atencion, fuente, brush, anchoPantalla * res / 2, (altoPantalla * res / 2) - 13 * res, sfCentrado);
                    brush = new SolidBrush(Color.Black);
                    fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
                    g.DrawString(idioma.infoLive, fuente, brush, anchoPantalla * res / 2, altoPantalla * res / 2, sfCentrado);
                    break;
            }

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Exit screen: the large exit button, the donation text, the logo and the donate button.
        /// </summary>
        private void pintarSalir(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.salir, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.salir.draw(g);
            fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            brush = new SolidBrush(Color.Black);
            g.DrawString(idioma.pulseSalir, fuente, brush, anchoPantalla * res / 2, altoPantalla * res / 4, sfCentrado);

            g.DrawString(idioma.infoDonacion, fuente, brush, anchoPantalla * res / 2, (altoPantalla * res) - (120 * res), sfCentrado);
            g.DrawImage(this.logo, new Rectangle(20 * res, ((altoPantalla - 34 - 10) * res) - (this.logo.Height / this.invres), this.logo.Width / this.invres, this.logo.Height / this.invres), 0, 0, this.logo.Width, this.logo.Height, GraphicsUnit.Pixel, transparent);
            this.donar.draw(g);

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// About screen: three photos across the top, the names under them, the version, and the
        /// about text.
        /// </summary>
        private void pintarAcercaDe(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);
            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.acercaDe, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);
            g.DrawImage(this.fotoAutor1, new Rectangle((10) * res, 60 * res, fotoAutor1.Width / this.invres, fotoAutor1.Height / this.invres), 0, 0, fotoAutor1.Width, fotoAutor1.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fotoAutor2, new Rectangle((anchoPantalla / 2) * res - (fotoAutor2.Width / invres / 2), 60 * res, fotoAutor2.Width / this.invres, fotoAutor2.Height / this.invres), 0, 0, fotoAutor2.Width, fotoAutor2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fotoAutor3, new Rectangle((anchoPantalla - 10) * res - (fotoAutor3.Width / this.invres), 60 * res, fotoAutor3.Width / this.invres, fotoAutor3.Height / this.invres), 0, 0, fotoAutor3.Width, fotoAutor3.Height, GraphicsUnit.Pixel, transparent);

            fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            brush = new SolidBrush(Color.Black);
            g.DrawString(idioma.desarrollado, fuente, brush, anchoPantalla * res / 2, 40 * res, sfCentrado);
            g.DrawString(@"Pablo Herrero", fuente, brush, 10 * res, 130 * res, sfIzquierda);
            g.DrawString(@"Tolomeo", fuente, brush, anchoPantalla * res / 2, 130 * res, sfCentrado);
            g.DrawString(@"Luis Serrano", fuente, brush, (anchoPantalla - 10) * res, 130 * res, sfDerecha);

            fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Italic);
            g.DrawString(@"World Cup Pocket 2010 " + Global.version, fuente, brush, 10 * res, 155 * res);
            
            fuente = new Font(FontFamily.GenericSansSerif, 9, FontStyle.Regular);
            g.DrawString(idioma.infoAcercaDe, fuente, brush, 10 * res, 170 * res);

            this.volver.draw(g);

            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Language list: row i shows language i + posIdioma. The selected language is highlighted
        /// only when its row is on screen.
        /// </summary>
        private void pintarIdioma(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);

            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.idioma, fuente, brush, (anchoPantalla - 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            // All rows are reset to black text without a background first, so only the selected
            // row ends up highlighted.
            for(int i = 0; i < celdasIdioma.Length && i < idiomas.Length; i++) {
                this.celdasIdioma[i].textoI = idiomas[i + this.posIdioma];
                this.celdasIdioma[i].bandera = banderas[i + this.posIdioma];
                this.celdasIdioma[i].setTextColor(Color.Black);
                this.celdasIdioma[i].pintarFondo = false;
            }

            if(indiceIdioma - posIdioma >= 0 && indiceIdioma - posIdioma < celdasIdioma.Length) {
                this.celdasIdioma[indiceIdioma - posIdioma].setTextColor(Color.White);
                this.celdasIdioma[indiceIdioma - posIdioma].pintarFondo = true;
            }

            for(int i = 0; i < celdasIdioma.Length && i < idiomas.Length; i++) {
                this.celdasIdioma[i].pintar(g);
            }

            this.guardar.draw(g);
            // The caption is drawn at the same y as the guardar button and centred over it.
            g.DrawString(idioma.guardar, fuente, brush, (anchoPantalla) / 2 * res, (40 + anchoCeldaIdioma * numeroCeldasIdioma + 5) * res, sfCentrado);
            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Match detail for indicePartido in the list chosen by estadoAnterior: the local kick-off,
        /// the result, both names and flags, and each side's goal list, one line per goal, 15 units
        /// apart.
        /// </summary>
        private void pintarPartidos(Graphics g) {
            g.DrawImage(this.fondoarriba2, new Rectangle(0, 0, anchoPantalla * res, this.fondoarriba2.Height / this.invres), 0, 0, this.fondoarriba2.Width, this.fondoarriba2.Height, GraphicsUnit.Pixel, transparent);
            g.DrawImage(this.fondoabajo2, new Rectangle(0, (this.altoPantalla * res) - (this.fondoabajo2.Height / this.invres), anchoPantalla * res, this.fondoabajo2.Height / this.invres), 0, 0, this.fondoabajo2.Width, this.fondoabajo2.Height, GraphicsUnit.Pixel, transparent);


            Brush brush;
            Font fuente;
            brush = new SolidBrush(Global.colorTitulo);
            fuente = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
            g.DrawString(idioma.partido, fuente, brush, (anchoPantalla + 30) / 2 * res, 3 * res, sfCentrado);

            this.volver.draw(g);
            this.siguiente.draw(g);
            this.anterior.draw(g);

            brush = new SolidBrush(Color.Black);
            Font fuenteResultado = new Font(FontFamily.GenericSansSerif, 25, FontStyle.Regular);
            Font fuenteFecha = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            fuente = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            switch(estadoAnterior) {
                case Estado.fase1:
                    String f = fase1[indiceFase1].partidos[indicePartido].fecha;
                    String h = fase1[indiceFase1].partidos[indicePartido].hora;
                    DateTime fechaHora = new DateTime(2010, int.Parse(f.Substring(3, 2)), int.Parse(f.Substring(0, 2)), int.Parse(h.Substring(0, 2)), int.Parse(h.Substring(3, 2)), 0);
                    TimeZone infoLocal = TimeZone.CurrentTimeZone;
                    fechaHora = new DateTime(fechaHora.Ticks + offsetTotal);
                    fechaHora = infoLocal.ToLocalTime(fechaHora);
                    String horas = fechaHora.Hour.ToString();
                    if(horas.Length < 2) {
                        horas = "0" + horas;
                    }
                    String minutos = fechaHora.Minute.ToString();
                    if(minutos.Length < 2) {
                        minutos = "0" + minutos;
                    }
                    String dias = fechaHora.Day.ToString();
                    if(dias.Length < 2) {
                        dias = "0" + dias;
                    }
                    String meses = fechaHora.Month.ToString();
                    if(meses.Length < 2) {
                        meses = "0" + meses;
                    }
                    g.DrawString(dias + @"/" + meses + @"/2010 " + horas + @":" + minutos, fuente, brush, (anchoPantalla / 2) * res, 30 * res, sfCentrado);
                    g.DrawString(fase1[indiceFase1].partidos[indicePartido].resultado, fuenteResultado, brush, (anchoPantalla / 2) * res, 80 * res, sfCentrado);

                    g.DrawString(fase1[indiceFase1].partidos[indicePartido].local, fuente, brush, 10 * res, 60 * res, sfIzquierda);
                    // The flag comes from the first team in equipos whose name equals the match
                    // name. A placeholder name finds no team, so no flag is drawn.
                    for(int i = 0; i < numeroEquipos; i++) {
                        if(this.equipos[i].nombre.Equals(fase1[indiceFase1].partidos[indicePartido].local)) {
                            g.DrawImage(this.equipos[i].bandera, new Rectangle(10 * res, 80 * res, 60 * res, 40 * res), 0, 0, this.equipos[i].bandera.Width, this.equipos[i].bandera.Height, GraphicsUnit.Pixel, transparent);
                            break;
                        }
                    }
                    g.DrawString(fase1[indiceFase1].partidos[indicePartido].visitante, fuente, brush, (anchoPantalla - 10) * res, 60 * res, sfDerecha);
                    for(int i = 0; i < numeroEquipos; i++) {
                        if(this.equipos[i].nombre.Equals(fase1[indiceFase1].partidos[indicePartido].visitante)) {
                            g.DrawImage(this.equipos[i].bandera, new Rectangle((anchoPantalla - 10) * res - 60 * res, 80 * res, 60 * res, 40 * res), 0, 0, this.equipos[i].bandera.Width, this.equipos[i].bandera.Height, GraphicsUnit.Pixel, transparent);
                            break;
                        }
                    }
                    List<String> goles = fase1[indiceFase1].partidos[indicePartido].golesLocal;
                    for(int i = 0; i < goles.Count; i++) {
                        g.DrawString(goles[i], fuenteFecha, brush, 10 * res, (130 + i * 15) * res, sfIzquierda);
                    }
                    goles = fase1[indiceFase1].partidos[indicePartido].golesVisitante;
                    for(int i = 0; i < goles.Count; i++) {
                        g.DrawString(goles[i], fuenteFecha, brush, (anchoPantalla - 10) * res, (130 + i * 15) * res, sfDerecha);
                    }

                    break;
                case Estado.fase2:
                    f = fase2[indiceFase2].partidos[indicePartido].fecha;
                    h = fase2[indiceFase2].partidos[indicePartido].hora;
                    fechaHora = new DateTime(2010, int.Parse(f.Substring(3, 2)), int.Parse(f.Substring(0, 2)), int.Parse(h.Substring(0, 2)), int.Parse(h.Substring(3, 2)), 0);
                    infoLocal = TimeZone.CurrentTimeZone;
                    fechaHora = new DateTime(fechaHora.Ticks + offsetTotal);
                    fechaHora = infoLocal.ToLocalTime(fechaHora);
                    horas = fechaHora.Hour.ToString();
                    if(horas.Length < 2) {
                        horas = "0" + horas;
                    }
                    minutos = fechaHora.Minute.ToString();
                    if(minutos.Length < 2) {
                        minutos = "0" + minutos;
                    }
                    dias = fechaHora.Day.ToString();
                    if(dias.Length < 2) {
                        dias = "0" + dias;
                    }
                    meses = fechaHora.Month.ToString();
                    if(meses.Length < 2) {
                        meses = "0" + meses;
                    }
                    g.DrawString(dias + @"/" + meses + @"/2010 " + horas + @":" + minutos, fuente, brush, (anchoPantalla / 2) * res, 30 * res, sfCentrado);
                    g.DrawString(fase2[indiceFase2].partidos[indicePartido].resultado, fuenteResultado, brush, (anchoPantalla / 2) * res, 80 * res, sfCentrado);

                    g.DrawString(fase2[indiceFase2].partidos[indicePartido].local, fuente, brush, 10 * res, 60 * res, sfIzquierda);
                    for(int i = 0; i < numeroEquipos; i++) {
                        if(this.equipos[i].nombre.Equals(fase2[indiceFase2].partidos[indicePartido].local)) {
                            g.DrawImage(this.equipos[i].bandera, new Rectangle(10 * res, 80 * res, 60 * res, 40 * res), 0, 0, this.equipos[i].bandera.Width, this.equipos[i].bandera.Height, GraphicsUnit.Pixel, transparent);
                            break;
                        }
                    }
                    g.DrawString(fase2[indiceFase2].partidos[indicePartido].visitante, fuente, brush, (anchoPantalla - 10) * res, 60 * res, sfDerecha);
                    for(int i = 0; i < numeroEquipos; i++) {
                        if(this.equipos[i].nombre.Equals(fase2[indiceFase2].partidos[indicePartido].visitante)) {
                            g.DrawImage(this.equipos[i].bandera, new Rectangle((anchoPantalla - 10) * res - 60 * res, 80 * res, 60 * res, 40 * res), 0, 0, this.equipos[i].bandera.Width, this.equipos[i].bandera.Height, GraphicsUnit.Pixel, transparent);
                            break;
                        }
                    }
                    goles = fase2[indiceFase2].partidos[indicePartido].golesLocal;
                    for(int i = 0; i < goles.Count; i++) {
                        g.DrawString(goles[i], fuenteFecha, brush, 10 * res, (130 + i * 15) * res, sfIzquierda);
                    }
                    goles = fase2[indiceFase2].partidos[indicePartido].golesVisitante;
                    for(int i = 0; i < goles.Count; i++) {
                        g.DrawString(goles[i], fuenteFecha, brush, (anchoPantalla - 10) * res, (130 + i * 15) * res, sfDerecha);
                    }
                    break;
            }
            for(int i = 0; i < this.barraInferior.Length; i++) {
                this.barraInferior[i].draw(g);
            }
        }

        /// <summary>
        /// Starts a gesture: clears movimiento, anchors the drag at the touch point, and forwards
        /// the press to the current screen's buttons. The bar button for the current screen is then
        /// pressed again so it stays highlighted; the estado checks skip that when a forwarded
        /// press has already switched to another screen.
        /// </summary>
        private void frmPrincipal_MouseDown(object sender, MouseEventArgs e) {
            this.movimiento = false;
            this.punteroX = e.X;
            this.punteroY = e.Y;
            switch(estado) {
                case Estado.principal:
                    this.acercade.down(e.X, e.Y);
                    this.opciones.down(e.X, e.Y);
                    this.administrar.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    break;
                case Estado.actualizar:
                    this.volver.down(e.X, e.Y);
                    this.actualizar.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.actualizar)
                        this.barraInferior[0].pulsar();
                    break;
                case Estado.fase1:
                    this.volver.down(e.X, e.Y);
                    this.siguiente.down(e.X, e.Y);
                    this.anterior.down(e.X, e.Y);
                    this.grupoLista.down(e.X, e.Y);
                    this.grupoPartido.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.fase1)
                        this.barraInferior[1].pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.lista))
                        this.grupoLista.pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.partido))
                        this.grupoPartido.pulsar();
                    break;
                case Estado.fase2:
                    this.volver.down(e.X, e.Y);
                    this.siguiente.down(e.X, e.Y);
                    this.anterior.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.fase2)
                        this.barraInferior[2].pulsar();
                    break;
                case Estado.info:
                    this.volver.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.info)
                        this.barraInferior[3].pulsar();
                    break;
                case Estado.hora:
                    this.volver.down(e.X, e.Y);
                    this.live.down(e.X, e.Y);
                    this.sonido.down(e.X, e.Y);
                    this.vibracion.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.hora)
                        this.barraInferior[4].pulsar();
                    break;
                case Estado.salir:
                    this.volver.down(e.X, e.Y);
                    this.salir.down(e.X, e.Y);
                    this.donar.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    if(estado == Estado.salir)
                        this.barraInferior[5].pulsar();
                    break;
                case Estado.acercade:
                    this.volver.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    break;
                case Estado.idioma:
                    this.volver.down(e.X, e.Y);
                    this.guardar.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    break;
                case Estado.equipos:
                    this.volver.down(e.X, e.Y);
                    this.siguiente.down(e.X, e.Y);
                    this.anterior.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    break;
                case Estado.partido:
                    this.volver.down(e.X, e.Y);
                    this.siguiente.down(e.X, e.Y);
                    this.anterior.down(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].down(e.X, e.Y);
                    }
                    break;
                case Estado.carga:
                    break;
            }

        }

        /// <summary>
        /// Forwards movement to the current screen's buttons and turns drags into actions:
        /// horizontal swipes page through groups, rounds, teams and matches, and vertical drags
        /// scroll the team, event and language lists.
        /// </summary>
        private void frmPrincipal_MouseMove(object sender, MouseEventArgs e) {
            // With no button pressed the start point follows the pointer, so only a drag swipes.
            if(e.Button == MouseButtons.None) {
                this.punteroX = e.X;
                this.punteroY = e.Y;
            }
            switch(estado) {
                case Estado.principal:
                    this.acercade.move(e.X, e.Y);
                    this.opciones.move(e.X, e.Y);
                    this.administrar.move(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    break;
                case Estado.actualizar:
                    this.volver.move(e.X, e.Y);
                    this.actualizar.move(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.actualizar)
                        this.barraInferior[0].pulsar();
                    break;
                case Estado.fase1:
                    this.volver.move(e.X, e.Y);
                    this.siguiente.move(e.X, e.Y);
                    this.anterior.move(e.X, e.Y);
                    this.grupoLista.move(e.X, e.Y);
                    this.grupoPartido.move(e.X, e.Y);
                    // A swipe longer than a third of the width turns the page: 240 × 2 / 3 = 160
                    // px at res 2. Right goes back and left goes forward, both wrapping. The
                    // anchor then moves to the pointer, so the next page needs another third.
                    if(e.X - this.punteroX > (anchoPantalla * res / 3)) {
                        this.indiceFase1--;
                        if(this.indiceFase1 == -1)
                            this.indiceFase1 = this.fase1.Length - 1;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    if(this.punteroX - e.X > (anchoPantalla * res / 3)) {
                        this.indiceFase1++;
                        if(this.indiceFase1 == this.fase1.Length)
                            this.indiceFase1 = 0;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.fase1)
                        this.barraInferior[1].pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.lista))
                        this.grupoLista.pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.partido))
                        this.grupoPartido.pulsar();
                    break;
                case Estado.fase2:
                    this.volver.move(e.X, e.Y);
                    this.siguiente.move(e.X, e.Y);
                    this.anterior.move(e.X, e.Y);
                    if(e.X - this.punteroX > (anchoPantalla * res / 3)) {
                        this.indiceFase2--;
                        if(this.indiceFase2 == -1)
                            this.indiceFase2 = this.fase2.Length - 1;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    if(this.punteroX - e.X > (anchoPantalla * res / 3)) {
                        this.indiceFase2++;
                        if(this.indiceFase2 == this.fase2.Length)
                            this.indiceFase2 = 0;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.fase2)
                        this.barraInferior[2].pulsar();
                    break;
                case Estado.info:
                    this.volver.move(e.X, e.Y);
                    // Dragging up by one row height (30 × res) scrolls one row. The maximum offset
                    // is the team count minus the visible rows, e.g. 32 − 8 = 24, and a list
                    // shorter than the screen stays at 0.
                    if(this.punteroY - e.Y > this.anchoCeldaEquipo * res) {
                        this.movimiento = true;
                        this.punteroY = e.Y;
                        this.posEquipo++;
                        if(this.equipos.Count >= this.celdasEquipo.Length) {
                            if(this.posEquipo > this.equipos.Count - this.celdasEquipo.Length)
                                this.posEquipo = this.equipos.Count - this.celdasEquipo.Length;
                        } else {
                            this.posEquipo = 0;
                        }
                    }
                    if(e.Y - this.punteroY > this.anchoCeldaEquipo * res) {
                        this.movimiento = true;
                        this.punteroY = e.Y;
                        this.posEquipo--;
                        if(this.posEquipo < 0)
                            this.posEquipo = 0;
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.info)
                        this.barraInferior[3].pulsar();
                    break;
                case Estado.hora:
                    this.volver.move(e.X, e.Y);
                    this.live.move(e.X, e.Y);
                    this.sonido.move(e.X, e.Y);
                    this.vibracion.move(e.X, e.Y);
                    // Here the drag distance is compared with the row height in logical units,
                    // without res. The maximum offset is rows − 1 − visible rows. If the table is
                    // missing, the lookup throws and the offset goes back to 0.
                    if(this.punteroY - e.Y > this.anchoCeldaEvento) {
                        this.indiceEvento++;

                        try {
                            lock(eventosDS) {
                                if(eventosDS.Tables["evento"].Rows.Count - 1 >= this.celdasEvento.Length) {
                                    if(this.indiceEvento > eventosDS.Tables["evento"].Rows.Count - 1 - this.celdasEvento.Length) {
                                        this.indiceEvento = eventosDS.Tables["evento"].Rows.Count - 1 - this.celdasEvento.Length;
                                    }
                                } else {
                                    this.indiceEvento = 0;
                                }
                            }
                        }catch {
                            this.indiceEvento = 0;
                        }
                        this.punteroY = e.Y;
                    }
                    if(e.Y - this.punteroY > this.anchoCeldaEvento) {
                        // Scrolling back stops at the first row.
                        if(this.indiceEvento > 0) {
                            this.indiceEvento--;
                        }
                        this.punteroY = e.Y;
                    }

                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.hora)
                        this.barraInferior[4].pulsar();
                    break;
                case Estado.salir:
                    this.volver.move(e.X, e.Y);
                    this.salir.move(e.X, e.Y);
                    this.donar.move(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    if(estado == Estado.salir)
                        this.barraInferior[5].pulsar();
                    break;
                case Estado.acercade:
                    this.volver.move(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    break;
                case Estado.idioma:
                    this.volver.move(e.X, e.Y);
                    this.guardar.move(e.X, e.Y);

                    // Same scheme for the language list: with seven visible rows the maximum
                    // offset is 21 − 7 = 14.
                    if(this.punteroY - e.Y > this.anchoCeldaIdioma * res) {
                        this.movimiento = true;
                        this.punteroY = e.Y;
                        this.posIdioma++;
                        if(this.idiomas.Length >= this.celdasIdioma.Length) {
                            if(this.posIdioma > this.banderas.Length - this.celdasIdioma.Length)
                                this.posIdioma = this.banderas.Length - this.celdasIdioma.Length;
                        } else {
                            this.posIdioma = 0;
                        }
                    }
                    if(e.Y - this.punteroY > this.anchoCeldaIdioma * res) {
                        this.movimiento = true;
                        this.punteroY = e.Y;
                        this.posIdioma--;
                        if(this.posIdioma < 0)
                            this.posIdioma = 0;
                    }

                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    break;
                case Estado.equipos:
                    this.volver.move(e.X, e.Y);
                    this.siguiente.move(e.X, e.Y);
                    this.anterior.move(e.X, e.Y);
                    if(e.X - this.punteroX > (anchoPantalla * res / 3)) {
                        this.indiceInfo--;
                        if(this.indiceInfo == -1)
                            this.indiceInfo = this.equipos.Count - 1;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    if(this.punteroX - e.X > (anchoPantalla * res / 3)) {
                        this.indiceInfo++;
                        if(this.indiceInfo == this.equipos.Count)
                            this.indiceInfo = 0;
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    break;
                case Estado.partido:
                    this.volver.move(e.X, e.Y);
                    this.siguiente.move(e.X, e.Y);
                    this.anterior.move(e.X, e.Y);
                    // Match paging wraps within the list selected by estadoAnterior.
                    if(e.X - this.punteroX > (anchoPantalla * res / 3)) {
                        indicePartido--;
                        if(this.estadoAnterior.Equals(Estado.fase1)) {
                            if(indicePartido == -1)
                                indicePartido = fase1[indiceFase1].partidos.Count - 1;
                        }else {
                            if(indicePartido == -1)
                                indicePartido = fase2[indiceFase2].partidos.Count - 1;
                        }
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    if(this.punteroX - e.X > (anchoPantalla * res / 3)) {
                        indicePartido++;
                        if(this.estadoAnterior.Equals(Estado.fase1)) {
                            if(indicePartido == fase1[indiceFase1].partidos.Count)
                                indicePartido = 0;
                        }else {
                            if(indicePartido == fase2[indiceFase2].partidos.Count)
                                indicePartido = 0;
                        }
                        
                        this.punteroX = e.X;
                        this.movimiento = true;
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].move(e.X, e.Y);
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends a gesture. Buttons get the release first, and cell taps are checked only when
        /// movimiento is false, so a release after a swipe never opens an item. A tap may change
        /// estado, and the current screen's bar button is pressed again, as in MouseDown.
        /// </summary>
        private void frmPrincipal_MouseUp(object sender, MouseEventArgs e) {

            switch(estado) {
                case Estado.principal:
                    this.acercade.up(e.X, e.Y);
                    this.opciones.up(e.X, e.Y);
                    this.administrar.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    break;
                case Estado.actualizar:
                    this.volver.up(e.X, e.Y);
                    this.actualizar.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.actualizar)
                        this.barraInferior[0].pulsar();
                    break;
                case Estado.fase1:
                    this.volver.up(e.X, e.Y);
                    this.siguiente.up(e.X, e.Y);
                    this.anterior.up(e.X, e.Y);
                    this.grupoLista.up(e.X, e.Y);
                    this.grupoPartido.up(e.X, e.Y);
                    if(estadoGrupo.Equals(EstadoGrupo.lista)) {
                        if(!movimiento) {
                            // A standings row opens that team's detail screen. The team is looked
                            // up by name in the name-sorted equipos, because the group list is in
                            // table order.
                            for(int i = 0; i < celdasClasificacion.Length && i < fase1[indiceFase1].equipos.Count; i++) {
                                if(this.celdasClasificacion[i].tocada(e.X, e.Y)) {
                                    for(int j = 0; j < equipos.Count; j++) {
                                        if(equipos[j].nombre.Equals(fase1[indiceFase1].equipos[i].nombre)) {
                                            indiceInfo = j;
                                            break;
                                        }
                                    }
                                    estado = Estado.equipos;
                                }
                            }
                        }
                    } else {
                        if(!movimiento) {
                            // A match row opens the detail screen and records that it came from
                            // the groups, so paging stays within this group's matches.
                            for(int i = 0; i < celdas.Length && i < fase1[indiceFase1].partidos.Count; i++) {
                                if(this.celdas[i].tocada(e.X, e.Y)) {
                                    indicePartido = i;
                                    estadoAnterior = Estado.fase1;
                                    estado = Estado.partido;
                                }
                            }
                        }
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.fase1)
                        this.barraInferior[1].pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.lista))
                        this.grupoLista.pulsar();
                    if(estadoGrupo.Equals(EstadoGrupo.partido))
                        this.grupoPartido.pulsar();
                    break;
                case Estado.fase2:
                    this.volver.up(e.X, e.Y);
                    this.siguiente.up(e.X, e.Y);
                    this.anterior.up(e.X, e.Y);
                    if(!movimiento) {
                        for(int i = 0; i < celdas.Length && i < fase2[indiceFase2].partidos.Count; i++) {
                            if(this.celdas[i].tocada(e.X, e.Y)) {
                                indicePartido = i;
                                estadoAnterior = Estado.fase2;
                                estado = Estado.partido;
                            }
                        }
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.fase2)
                        this.barraInferior[2].pulsar();
                    break;
                case Estado.info:
                    this.volver.up(e.X, e.Y);
                    if(!movimiento) {
                        // The tapped row maps back to equipos through the scroll offset: row i is
                        // team i + posEquipo.
                        for(int i = 0; i < this.celdasEquipo.Length && i < this.equipos.Count; i++) {
                            if(this.celdasEquipo[i].tocada(e.X, e.Y)) {
                                indiceInfo = i + posEquipo;
                                estado = Estado.equipos;
                            }
                        }
                    }

                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.info)
                        this.barraInferior[3].pulsar();
                    break;
                case Estado.hora:
                    this.volver.up(e.X, e.Y);
                    this.live.up(e.X, e.Y);
                    this.sonido.up(e.X, e.Y);
                    this.vibracion.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.hora)
                        this.barraInferior[4].pulsar();
                    break;
                case Estado.salir:
                    this.volver.up(e.X, e.Y);
                    this.salir.up(e.X, e.Y);
                    this.donar.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    if(estado == Estado.salir)
                        this.barraInferior[5].pulsar();
                    break;
                case Estado.acercade:
                    this.volver.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    break;
                case Estado.idioma:
                    this.volver.up(e.X, e.Y);
                    this.guardar.up(e.X, e.Y);

                    if(!movimiento) {
                        for(int i = 0; i < celdasIdioma.Length && i < idiomas.Length; i++) {
                            if(this.celdasIdioma[i].tocada(e.X, e.Y)) {
                                // Selecting a language applies it at once as a preview. Only
                                // guardar stores it, and volver undoes it.
                                indiceIdioma = i + this.posIdioma;
                                establecerIdioma(indiceIdioma);
                            }
                        }
                    }
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    break;
                case Estado.equipos:
                    this.volver.up(e.X, e.Y);
                    this.siguiente.up(e.X, e.Y);
                    this.anterior.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    break;
                case Estado.partido:
                    this.volver.up(e.X, e.Y);
                    this.siguiente.up(e.X, e.Y);
                    this.anterior.up(e.X, e.Y);
                    for(int i = 0; i < this.barraInferior.Length; i++) {
                        this.barraInferior[i].up(e.X, e.Y);
                    }
                    break;
                case Estado.carga:
                    break;
            }
            // Blocks the UI thread for 100 ms after every release.
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Stores the language index in the Idioma table and rewrites the whole teams file from
        /// equiposDS, so every table loaded from that file, including teams and time zone, is
        /// written back too.
        /// </summary>
        private void guardarConfig() {
            // Escritura
            equiposDS.Tables["Idioma"].Rows[0]["numero"] = indiceIdioma;
            equiposDS.WriteXml(this.path + @"/EquiposWC10.xml");
        }

        /// <summary>
        /// Opens the donation page with a locale code chosen by language index. Languages without a
        /// code of their own fall back to GB or ES. On Unix the URL goes through xdg-open;
        /// elsewhere the URL itself is passed to Process.Start.
        /// </summary>
        private void abrirDonar() {
            String business = @"YOUR_PAYPAL_BUTTON_ID";
            String item_name = @"WORLD%20CUP%20Pocket%202010";
            String lc = @"ES";
            switch(this.indiceIdioma) {
                case 0:
                    lc = @"GB"; break;
                case 1:
                    lc = @"ES"; break;
                case 2:
                    lc = @"FR"; break;
                case 3:
                    lc = @"DE"; break;
                case 4:
                    lc = @"NL"; break;
                case 5:
                    lc = @"PT"; break;
                case 6:
                    lc = @"HU"; break;
                case 7:
                    lc = @"BR"; break;
                case 8:
                    lc = @"PL"; break;
                case 9:
                    lc = @"CZ"; break;
                case 10:
                    lc = @"GB"; break;
                case 11:
                    lc = @"IT"; break;
                case 12:
                    lc = @"RU"; break;
                case 13:
                    lc = @"HR"; break;
                case 14:
                    lc = @"GR"; break;
                case 15:
                    lc = @"GB"; break;
                case 16:
                    lc = @"C2"; break;
                case 17:
                    lc = @"DK"; break;
                case 18:
                    lc = @"ES"; break;
                case 19:
                    lc = @"ES"; break;
                case 20:
                    lc = @"ES"; break;
            }
            String currency_code = @"EUR";
            String url = @"https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=" + business + @"&lc=" + lc + @"&item_name=" + item_name + @"&currency_code=" + currency_code + @"&bn=PP%2dDonationsBF";
            if(Environment.OSVersion.Platform == PlatformID.Unix) {
                System.Diagnostics.Process.Start("xdg-open", url);
            } else {
                System.Diagnostics.Process.Start(url, "");
            }
        }

        /// <summary>
        /// Copies a URL's body to a file and reports success. The request times out after 30 s and
        /// does not keep the connection open. The body is copied in 512-byte chunks to a file
        /// created or truncated at path, and true is returned only after all of it is written. Any
        /// exception returns false, optionally with an error box. A partial file may remain, so
        /// callers copy the .tmp over the real file only on true.
        /// </summary>
        private bool download(string url, string path, bool mostrarCursor, bool mostrarAviso) {
            if(mostrarCursor) {
                Cursor.Current = Cursors.WaitCursor;
                Cursor.Show();
            }
            WebResponse response = null;
            FileStream descarga = null;
            try {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 30000;
                request.KeepAlive = false;
                response = request.GetResponse();

                Stream receiveStream = response.GetResponseStream();
                BinaryReader readStream = new BinaryReader(receiveStream);

                descarga = File.Open(path, FileMode.Create);
                BinaryWriter tmpFile = new BinaryWriter(descarga);


                // Read returns 0 only at the end of the stream, so the loop ends after the last
                // chunk.
                Byte[] readBytes = new byte[512];
                int c;
                while((c = readStream.Read(readBytes, 0, readBytes.Length)) > 0) {
                    tmpFile.Write(readBytes, 0, c);
                }

                receiveStream.Close();
                readStream.Close();

                tmpFile.Close();
                descarga.Close();
                if(mostrarCursor) {
                    Cursor.Current = Cursors.Default;
                    Cursor.Hide();
                }
                return true;



            } catch {
                if(descarga != null) {
                    descarga.Close();
                }
                if(response != null) {
                    response.Close();
                }
                if(mostrarAviso) {
                    MessageBox.Show(idioma.errorActualizar);
                }
                if(mostrarCursor) {
                    Cursor.Current = Cursors.Default;
                    Cursor.Hide();
                }
                return false;
            }
        }

        /// <summary>
        /// Signals a goal in the mode set by the switches. Vibration turns LED 1 on for one second,
        /// blocking the calling thread (the poller) for that time. The sound plays asynchronously.
        /// </summary>
        public void avisarGol() {
            switch(this.eAviso) {
                case EstadoAviso.sonido:
                    this.reproductor.Play(); break;
                case EstadoAviso.vibracion:
                    this.vib.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.On);
                    System.Threading.Thread.Sleep(1000);
                    this.vib.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.Off);
                    break;
                case EstadoAviso.vibrarysonar:
                    this.reproductor.Play();
                    this.vib.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.On);
                    System.Threading.Thread.Sleep(1000);
                    this.vib.SetLedStatus(1, OpenNETCF.WindowsCE.Notification.Led.LedState.Off);
                    break;
            }
        }

        /// <summary>
        /// eEventos is set before the thread starts, so the poller's loop condition already holds
        /// on its first check.
        /// </summary>
        private void ActivaEventos() {
            this.eEventos = EstadoEventos.activado;
            this.hilo = new Thread(refrescoEventos);
            this.hilo.Priority = ThreadPriority.AboveNormal;
            this.hilo.Start();
        }

        /// <summary>
        /// Turns the live switch and the animation off, clears eEventos and aborts the poller.
        /// Callers check eEventos first, and eEventos only becomes activado in ActivaEventos, which
        /// also creates hilo.
        /// </summary>
        private void DesactivaEventos() {
            this.live.activo = false;
            this.barraInferior[4].animar = false;
            this.eEventos = EstadoEventos.desactivado;
            this.hilo.Abort();
        }

        /// <summary>
        /// Poll loop that tries the three mirrors in order each round. The first one that downloads
        /// ends the round, and the loop then waits 20 s. If all fail, a dot is appended to the
        /// status text and the loop retries after 5 s. It ends when eEventos is cleared or the
        /// thread is aborted.
        /// </summary>
        private void refrescoEventos() {
            bool recibidos;
            while(eEventos.Equals(EstadoEventos.activado)) {
                //Primer servidor
                recibidos = actualizarEventos("http://www.futbol-datos.example/EventosWC10.xml");
                if(recibidos) {
                    // Appends which mirror answered to the timestamp that actualizarEventos has
                    // just written.
                    this.ultimaActualizacion = this.ultimaActualizacion + " futbol-datos";
                    Thread.Sleep(20000);
                    continue;
                }
                //Segundo servidor
                recibidos = actualizarEventos("http://203.0.113.21/cuatr2/EventosWC10.xml");
                if(recibidos) {
                    this.ultimaActualizacion = this.ultimaActualizacion + " telefonica";
                    Thread.Sleep(20000);
                    continue;
                }
                //Tercer servidor
                recibidos = actualizarEventos("http://respaldo.example/EventosWC10.xml");
                if(recibidos) {
                    this.ultimaActualizacion = this.ultimaActualizacion + " webcindario";
                    Thread.Sleep(20000);
                    continue;
                }
                this.ultimaActualizacion = this.ultimaActualizacion + ".";
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Downloads one events file and, if live mode is still on, makes it current: the .tmp
        /// replaces the stored XML, the list scrolls back to the top, the new DataSet replaces
        /// eventosDS under a lock, and new events are checked for alerts. It returns the download
        /// result, so a file that downloads but fails to parse still counts as received.
        /// </summary>
        private bool actualizarEventos(String url) {
            bool actualizado = download(url, this.path + @"/EventosWC10.tmp", false, false);
            if(actualizado && eEventos.Equals(EstadoEventos.activado)) {
                System.IO.File.Copy(this.path + @"/EventosWC10.tmp", this.path + @"/EventosWC10.xml", true);
                indiceEvento = 0;
                DataSet eventos = new DataSet("eventos");
                try {
                    eventos.ReadXml(this.path + @"/EventosWC10.xml");
                    this.ultimoEvento = 0;
                    try {
                        // ultimoEvento is read from the first row of the previous data, which the
                        // scan below treats as the newest event seen so far. With no previous
                        // table it stays 0, so every row counts as new.
                        if(eventosDS.Tables["evento"].Rows.Count - 1 > 0) {
                            ultimoEvento = int.Parse(eventosDS.Tables["evento"].Rows[0]["ne"].ToString());
                        }
                    } catch {
                    }
                    lock (eventosDS) {
                        eventosDS = eventos;
                    }

                    // Scans from the top until it reaches a number already seen. The first new
                    // goal, first-half start or full-time event triggers a matches reload on a new
                    // thread (a goal also alerts), and the scan stops there, so there is at most
                    // one alert per poll. For example, with 41 seen and new rows 43 (card) and 42
                    // (goal), 43 is passed over and 42 alerts and reloads.
                    for(int i = 0; i < eventosDS.Tables["evento"].Rows.Count - 1; i++) {
                        if(int.Parse(eventosDS.Tables["evento"].Rows[i]["ne"].ToString()) <= ultimoEvento) {
                            break;
                        }
                        if(eventosDS.Tables["evento"].Rows[i]["tevento"].ToString().Equals("GOL")) {
                            avisarGol();
                            new Thread(new ThreadStart(actualizarPartidos)).Start();
                            break;
                        } else if(eventosDS.Tables["evento"].Rows[i]["tevento"].ToString().Equals("Tiempo1")) {
                            new Thread(new ThreadStart(actualizarPartidos)).Start();
                            break;
                        } else if(eventosDS.Tables["evento"].Rows[i]["tevento"].ToString().Equals("FIN")) {
                            new Thread(new ThreadStart(actualizarPartidos)).Start();
                            break;
                        }
                    }
                    this.ultimaActualizacion = DateTime.Now.ToString();
                } catch {
                }
            }
            return actualizado;
        }

        /// <summary>
        /// Runs on its own thread after a key event: it fetches the matches file from the mirrors
        /// and, on success, schedules cargarDatos. Because live mode is on, that reload keeps the
        /// current screen and shows no message, and actualizado stays set for a later reload with
        /// live mode off.
        /// </summary>
        private void actualizarPartidos() {
            this.actualizado = download("http://www.futbol-datos.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
            if(!this.actualizado) {
                this.actualizado = download("http://203.0.113.21/cuatr2/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
            }
            if(!this.actualizado) {
                this.actualizado = download("http://respaldo.example/PartidosWC10.xml", this.path + @"/PartidosWC10.tmp", false, false);
            }

            if(this.actualizado) {
                System.IO.File.Copy(this.path + @"/PartidosWC10.tmp", this.path + @"/PartidosWC10.xml", true);
                timerCarga = new System.Threading.Timer(onTimerCarga, this, 0, Timeout.Infinite);
            }
        }
    }
}
