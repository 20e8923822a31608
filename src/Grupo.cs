using System;
using System.Collections.Generic;
using System.Linq;

namespace Pocket_World_Cup_2010
{
    /// <summary>
    /// A group of the first round or a knockout round: its teams and its matches.
    /// </summary>
    public class Grupo
    {
        public string nombre;
        public List<Equipo> equipos;
        public List<Partido> partidos;
        public bool todosJugados;

        public Grupo(string nombre)
        {
            this.nombre = nombre;
            equipos = new List<Equipo>();
            partidos = new List<Partido>();
        }

        /// <summary>
        /// Adds every played match (resultado not "-") to the table of both teams, found by name.
        /// A win gives 3 points and a draw 1.
        /// </summary>
        public void procesarPartidos()
        {
            todosJugados = true;
            foreach (Partido partido in partidos)
            {
                if (partido.resultado.Equals("-"))
                {
                    todosJugados = false;
                    continue;
                }
                foreach (Equipo equipo in equipos)
                {
                    if (equipo.nombre.Equals(partido.local))
                    {
                        sumarPartido(equipo, partido.golLocal, partido.golVisit);
                    }
                    if (equipo.nombre.Equals(partido.visitante))
                    {
                        sumarPartido(equipo, partido.golVisit, partido.golLocal);
                    }
                }
            }
        }

        private void sumarPartido(Equipo equipo, int favor, int contra)
        {
            equipo.jugados++;
            equipo.golesFavor += favor;
            equipo.golesContra += contra;
            if (favor > contra)
            {
                equipo.victorias++;
                equipo.puntos += 3;
            }
            else if (favor == contra)
            {
                equipo.empates++;
                equipo.puntos += 1;
            }
            else
            {
                equipo.derrotas++;
            }
        }

        /// <summary>
        /// Standings order: points, then goal difference, then goals scored. The sort is stable,
        /// so teams still level keep their order.
        /// </summary>
        public void calcularClasificacion()
        {
            equipos = equipos.OrderByDescending(e => e.puntos).ThenByDescending(e => e.golesFavor - e.golesContra).ThenByDescending(e => e.golesFavor).ToList();
        }
    }
}
