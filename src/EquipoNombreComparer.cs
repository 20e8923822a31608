using System;
using System.Collections.Generic;

namespace Pocket_World_Cup_2010
{
    /// <summary>
    /// Orders teams by their (translated) name, for the team list.
    /// </summary>
    public class EquipoNombreComparer : IComparer<Equipo>
    {
        public int Compare(Equipo x, Equipo y)
        {
            return String.Compare(x.nombre, y.nombre);
        }
    }
}
