/*
 * Stores one match's data as strings. When a result is known, it parses the score and splits the
 * goal list between the home and visiting sides. The constructor does all of this work, so fields
 * changed later are not parsed again.
 */
using System;
using System.Collections.Generic;

namespace Pocket_World_Cup_2010
{
    public class Partido
    {
        public string id;
        public string local;
        public string visitante;
        public string resultado;
        public string goles;
        public string parte;
        public string grupo;
        public string hora;
        public string fecha;
        public string orden;

        public string tarjetas;


        public int golLocal;
        public int golVisit;

        public List<string> golesLocal;
        public List<string> golesVisitante;

        public Partido(string id, string local, string visitante, string resultado, string goles, string parte, string grupo, string hora, string fecha, string orden, string tarjetas)
        {
            this.id = id;
            this.local = local;
            this.visitante = visitante;
            this.resultado = resultado;
            this.goles = goles;
            this.parte = parte;
            this.grupo = grupo;
            this.hora = hora;
            this.fecha = fecha;
            this.orden = orden;
            this.tarjetas = tarjetas;

            // A result of "-" means no score, so golLocal and golVisit stay 0 and both goal lists
            // stay empty. Otherwise the text on either side of the first dash is parsed, so "2-1"
            // gives 2 and 1.
            if (!resultado.Equals("-"))
            {
                golLocal = int.Parse(resultado.Substring(0, resultado.IndexOf("-")));
                golVisit = int.Parse(resultado.Substring(resultado.IndexOf("-")+1));
            }

            golesLocal = new List<string>();
            golesVisitante = new List<string>();

            if (!resultado.Equals("-"))
            {
                procesarGoles();
            }
        }

        private void procesarGoles()
        {
            // Entries are separated by ';'. The running score starts at 0-0 and moves only past
            // entries longer than three characters, which are the only ones processed.
            string goles = this.goles;
            string marcadorAnterior = "0-0";
            if (goles != "")
            {
                // An empty entry (";;" or a leading ";") is skipped like any short one.
                while (goles.IndexOf(";") >= 0)
                {
                    string gol = goles.Substring(0, goles.IndexOf(";"));
                    if (gol.Length > 3)
                    {
                        procesarGol(gol, marcadorAnterior);
                        marcadorAnterior = gol;
                    }
                    goles = goles.Substring(goles.IndexOf(";") + 1); 
                }
                if (goles.Length > 3)
                {
                    procesarGol(goles, marcadorAnterior);
                }
            }
        }

        private void procesarGol(string gol, string golAnterior)
        {
            // Only the first character of each score is read and compared with the previous
            // entry's first character. A higher home digit credits the home side; anything else
            // credits the visitors.
            int golL = int.Parse(gol.Substring(0, 1));
            int golLa = int.Parse(golAnterior.Substring(0, 1));
            if (golL > golLa)
            {
                golesLocal.Add(gol);
            }
            else
            {
                // Visiting entries are rewritten with their first three characters moved to the
                // end after a space, so the score follows the rest of the text.
                golesVisitante.Add(gol.Substring(3)+" "+gol.Substring(0,3));
            }
        }
    }
}
