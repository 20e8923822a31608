/*
 * Declares the enums for screen state, alert mode, event switching, group view, user mode and
 * button type. Main runs the main form's message loop.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Pocket_World_Cup_2010.Properties;

namespace Pocket_World_Cup_2010
{
    public enum Estado { carga, principal, actualizar, fase1, fase2, info, equipos, hora, salir, acercade, idioma, partido};
    public enum EstadoAviso { nada, sonido, vibracion, vibrarysonar};
    public enum EstadoEventos { activado, desactivado };
    public enum EstadoGrupo { lista, partido };
    public enum Modo { administrador, normal };
    public enum TipoBoton { normal, swich, check };
}
namespace Pocket_World_Cup_2010
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until the main form closes, which ends the application.
            Application.Run(new frmPrincipal());
        }
    }
}
