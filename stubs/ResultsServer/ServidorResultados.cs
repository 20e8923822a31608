// Stand-in for the app's data hosts (the two named hosts and the fixed address that serve
// PartidosWC10.xml and EventosWC10.xml) and for the results web service clasificacionliga.asmx.
// None of them can be reached from here, so this one loopback server answers for all of them: the
// app is started with http_proxy pointing at it, and a proxy-form request still shows the original
// host and path. The files are read anew from the folder at each request, so editing them while the
// app runs makes a new result or a live event. The SOAP part is a plain stand-in that answers the
// client's eight operations from the same files.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ResultsServer
{
    /// <summary>
    /// Main takes the folder and the port, then any number of "--down host" pairs into caidos,
    /// starts listening and sleeps forever. iniciar's background thread accepts each request and
    /// hands it to the thread pool, and it ends once GetContext throws, as after parar. atender
    /// checks caidos against the request's host before it looks at the path. It serves the two XML
    /// files by file name only, from the folder, and passes a SOAP POST's first Body child to soap.
    /// soap selects rows from the files and wraps the result as text, a string array or a
    /// serialized DataTable, and any exception becomes a 500.
    /// </summary>
    public class ServidorResultados
    {
        const string NS = "http://servicio.resultadosliga.example/";
        const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        private string carpeta;
        private HttpListener listener;
        // Hosts that answer 503, so that a run can watch the app fall back to its next source.
        public List<string> caidos = new List<string>();

        public ServidorResultados(string carpeta, int puerto)
        {
            this.carpeta = carpeta;
            listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + puerto + "/");
        }

        public static void Main(string[] args)
        {
            ServidorResultados servidor = new ServidorResultados(args[0], int.Parse(args[1]));
            for (int i = 2; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--down")
                {
                    servidor.caidos.Add(args[i + 1]);
                }
            }
            servidor.iniciar();
            Console.WriteLine("ResultsServer: " + args[0] + " on port " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void iniciar()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contexto;
                    try
                    {
                        contexto = listener.GetContext();
                    }
                    catch
                    {
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(o => atender(contexto));
                }
            }) { IsBackground = true }.Start();
        }

        public void parar()
        {
            listener.Stop();
        }

        private void atender(HttpListenerContext contexto)
        {
            HttpListenerRequest peticion = contexto.Request;
            HttpListenerResponse respuesta = contexto.Response;
            string ruta = peticion.Url.AbsolutePath;
            try
            {
                if (caidos.Contains(peticion.Url.Host))
                {
                    respuesta.StatusCode = 503;
                }
                else if (peticion.HttpMethod == "GET" && (ruta.EndsWith("PartidosWC10.xml") || ruta.EndsWith("EventosWC10.xml")))
                {
                    string fichero = Path.Combine(carpeta, Path.GetFileName(ruta));
                    if (File.Exists(fichero))
                    {
                        escribir(respuesta, File.ReadAllBytes(fichero), "text/xml");
                    }
                    else
                    {
                        respuesta.StatusCode = 404;
                    }
                }
                else if (peticion.HttpMethod == "POST" && ruta.EndsWith("clasificacionliga.asmx"))
                {
                    XElement operacion = XDocument.Load(peticion.InputStream).Descendants(XName.Get("Body", SOAP)).Elements().First();
                    escribir(respuesta, Encoding.UTF8.GetBytes(soap(operacion)), "text/xml; charset=utf-8");
                }
                else
                {
                    respuesta.StatusCode = 404;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ResultsServer: " + ex.Message);
                respuesta.StatusCode = 500;
            }
            respuesta.Close();
        }

        private static void escribir(HttpListenerResponse respuesta, byte[] datos, string tipo)
        {
            respuesta.ContentType = tipo;
            respuesta.ContentLength64 = datos.Length;
            respuesta.OutputStream.Write(datos, 0, datos.Length);
        }

        private DataTable partidos()
        {
            DataSet ds = new DataSet("Partidos");
            ds.ReadXml(Path.Combine(carpeta, "PartidosWC10.xml"));
            return ds.Tables["Partido"];
        }

        private static string xmlDeFilas(IEnumerable<DataRow> filas)
        {
            DataSet ds = new DataSet("Partidos");
            DataTable tabla = null;
            foreach (DataRow fila in filas)
            {
                if (tabla == null)
                {
                    tabla = fila.Table.Clone();
                    ds.Tables.Add(tabla);
                }
                tabla.ImportRow(fila);
            }
            return ds.GetXml();
        }

        /// <summary>
        /// Answers one document/literal wrapped operation: the arguments are the child elements
        /// of the operation's element, the result goes in OperacionResult.
        /// </summary>
        private string soap(XElement operacion)
        {
            string nombre = operacion.Name.LocalName;
            Func<string, string> arg = n => (string)operacion.Element(XName.Get(n, NS)) ?? "";
            object resultado;
            switch (nombre)
            {
                case "BuscaGoles":
                    resultado = partidos().Select().Where(f => f["local"].ToString() == arg("c") && f["visitante"].ToString() == arg("v")).Select(f => f["goles"].ToString()).FirstOrDefault() ?? "";
                    break;
                case "ResultadoPartidos":
                    resultado = string.Join("\n", partidos().Select().Where(f => f["grupo"].ToString() == arg("jornada")).Select(f => f["local"] + " " + f["resultado"] + " " + f["visitante"]));
                    break;
                case "XMLresultados":
                    resultado = xmlDeFilas(partidos().Select().Where(f => f["grupo"].ToString() == arg("jornada")));
                    break;
                case "XMLresultadosPartido":
                    resultado = xmlDeFilas(partidos().Select().Where(f => f["grupo"].ToString() == arg("jornada") && f["local"].ToString() == arg("casa") && f["visitante"].ToString() == arg("visita")));
                    break;
                case "ClasificacionLiga":
                    resultado = clasificacion();
                    break;
                case "CopyStru":
                    resultado = File.ReadAllText(Path.Combine(carpeta, Path.GetFileName(arg("fichero"))));
                    break;
                case "TablaEventosWC10":
                    DataSet eventos = new DataSet("eventos");
                    eventos.ReadXml(Path.Combine(carpeta, "EventosWC10.xml"));
                    DataTable tabla = eventos.Tables["evento"].Clone();
                    foreach (DataRow fila in eventos.Tables["evento"].Rows)
                    {
                        if (int.Parse(fila["ne"].ToString()) > int.Parse(arg("ne")))
                        {
                            tabla.ImportRow(fila);
                        }
                    }
                    resultado = tabla;
                    break;
                case "PartidosWebWC2010":
                    DataSet ds = new DataSet("Partidos");
                    ds.ReadXml(Path.Combine(carpeta, Path.GetFileName(arg("sUri"))));
                    resultado = ds.Tables["Partido"].Select().Select(f => f["local"] + "-" + f["visitante"] + " " + f["resultado"]).ToArray();
                    break;
                default:
                    throw new ArgumentException("unknown operation " + nombre);
            }

            StringBuilder texto = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(texto))
            {
                w.WriteStartElement("soap", "Envelope", SOAP);
                w.WriteStartElement("Body", SOAP);
                w.WriteStartElement(nombre + "Response", NS);
                w.WriteStartElement(nombre + "Result", NS);
                if (resultado is string[])
                {
                    foreach (string s in (string[])resultado)
                    {
                        w.WriteElementString("string", NS, s);
                    }
                }
                else if (resultado is DataTable)
                {
                    ((IXmlSerializable)resultado).WriteXml(w);
                }
                else
                {
                    w.WriteString((string)resultado);
                }
                w.WriteEndDocument();
            }
            return texto.ToString();
        }

        /// <summary>
        /// One line "grupo equipo puntos" per team of the group stage, from its played matches:
        /// 3 points a win, 1 a draw; by group, then points.
        /// </summary>
        private string clasificacion()
        {
            List<Tuple<string, string, int>> tabla = new List<Tuple<string, string, int>>();
            Action<string, string, int> sumar = (grupo, equipo, puntos) =>
            {
                int i = tabla.FindIndex(t => t.Item2 == equipo);
                if (i < 0)
                {
                    tabla.Add(Tuple.Create(grupo, equipo, puntos));
                }
                else
                {
                    tabla[i] = Tuple.Create(grupo, equipo, tabla[i].Item3 + puntos);
                }
            };
            foreach (DataRow f in partidos().Rows)
            {
                string grupo = f["grupo"].ToString();
                string res = f["resultado"].ToString();
                if (grupo.Length != 1)
                {
                    continue;
                }
                int local = 0, visitante = 0;
                if (res != "-")
                {
                    local = int.Parse(res.Substring(0, res.IndexOf("-")));
                    visitante = int.Parse(res.Substring(res.IndexOf("-") + 1));
                }
                bool jugado = res != "-";
                sumar(grupo, f["local"].ToString(), !jugado ? 0 : local > visitante ? 3 : local == visitante ? 1 : 0);
                sumar(grupo, f["visitante"].ToString(), !jugado ? 0 : visitante > local ? 3 : local == visitante ? 1 : 0);
            }
            return string.Join("\n", tabla.OrderBy(t => t.Item1).ThenByDescending(t => t.Item3).Select(t => t.Item1 + " " + t.Item2 + " " + t.Item3));
        }
    }
}
