/*
 * One HISTORIAL_FUENTE entry for source Cod_Fue within request Cod_SolFue;
 * DAHistorialFuente.Insert returns its Cod_His rather than setting it.
 */
using System;

namespace BE
{
    public class BEHistorialFuente
    {
        public int Cod_His { get; set; }
        public int Cod_SolFue { get; set; }
        public int Cod_Fue { get; set; }
        public int Est_His { get; set; }
        public string Obs_His { get; set; }
        public DateTime Fec_His { get; set; }
    }
}
