/*
 * One CAPACITY row: decimal Horas for user Cod_Usu on request Cod_Sol, over the Fec_Ini to Fec_Fin
 * span.
 */
using System;

namespace BE
{
    public class BECapacity
    {
        public int Cod_Capacity { get; set; }
        public int Cod_Sol { get; set; }
        public int Cod_Usu { get; set; }
        public decimal Horas { get; set; }
        public DateTime Fec_Ini { get; set; }
        public DateTime Fec_Fin { get; set; }
    }
}
