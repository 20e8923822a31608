using System;
using System.Drawing;

namespace Pocket_World_Cup_2010
{
    /// <summary>
    /// A team with its flag and squad photo (its group letter only sorts it into a Grupo); the
    /// group table values start at 0 and are filled by Grupo.procesarPartidos.
    /// </summary>
    public class Equipo
    {
        public string nombre;
        public Image bandera;
        public Image plantilla;
        // World Cups won before 2010 and World Cups played, as the data file gives them.
        public string ganados;
        public string apariciones;

        public int puntos;
        public int jugados;
        public int victorias;
        public int empates;
        public int derrotas;
        public int golesFavor;
        public int golesContra;

        public Equipo(string nombre, string grupo, string pathBandera, string pathPlantilla, string jugados, string ganados)
        {
            this.nombre = nombre;
            this.bandera = new Bitmap(pathBandera);
            this.plantilla = new Bitmap(pathPlantilla);
            this.apariciones = jugados;
            this.ganados = ganados;
        }
    }
}
