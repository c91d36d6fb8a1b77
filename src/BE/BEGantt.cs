/*
 * One GANTT activity of request Cod_Sol for user Cod_Usu, with its date span; DAGantt.Insert fills
 * Cod_Gant.
 */
using System;

namespace BE
{
    public class BEGantt
    {
        public int Cod_Gant { get; set; }
        public int Cod_Sol { get; set; }
        public string Actividad { get; set; }
        public DateTime Fec_Ini { get; set; }
        public DateTime Fec_Fin { get; set; }
        public int Cod_Usu { get; set; }
    }
}
