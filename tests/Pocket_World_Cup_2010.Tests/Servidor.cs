using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ResultsServer;

namespace Pocket_World_Cup_2010.Tests
{
    /// <summary>
    /// The stand-in results server, started in-process on a free port from a folder the test
    /// writes; every download of the app goes to it through WebRequest.DefaultWebProxy.
    /// </summary>
    public class Servidor : IDisposable
    {
        public readonly string carpeta = Path.Combine(Path.GetTempPath(), "servidor-" + Guid.NewGuid().ToString("N"));
        public readonly ServidorResultados servidor;
        public readonly int puerto;

        public Servidor()
        {
            // Aplicacion's static constructor points downloads at a closed port: it must not run
            // after this one.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Aplicacion).TypeHandle);
            Directory.CreateDirectory(carpeta);
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            servidor = new ServidorResultados(carpeta, puerto);
            servidor.iniciar();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + puerto);
        }

        public void Escribir(string fichero, string texto)
        {
            File.WriteAllText(Path.Combine(carpeta, fichero), texto);
        }

        public void Dispose()
        {
            servidor.parar();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        /// <summary>
        /// Message boxes shown by the app while 'accion' runs: their texts, each box closed.
        /// </summary>
        public static List<string> Avisos(Action accion, int esperar = 0)
        {
            List<string> textos = new List<string>();
            bool fin = false;
            Thread cerrador = new Thread(() =>
            {
                while (!fin)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
                    {
                        textos.AddRange(f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(c => c.FieldType == typeof(string)).Select(c => (string)c.GetValue(f)).Where(t => !string.IsNullOrEmpty(t)));
                        f.Invoke(new Action(f.Close));
                    }
                    Thread.Sleep(100);
                }
            });
            cerrador.Start();
            accion();
            Thread.Sleep(esperar);
            fin = true;
            cerrador.Join();
            return textos;
        }
    }
}
