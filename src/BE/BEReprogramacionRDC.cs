/*
 * One rescheduling of RDC Cod_Rdc for reason Cod_Mot, made on Fec_Rep. It holds two date spans,
 * the _Ant pair and the _Nue pair.
 */
using System;

namespace BE
{
    public class BEReprogramacionRDC
    {
        public int Cod_Rep { get; set; }
        public int Cod_Rdc { get; set; }
        public int Cod_Mot { get; set; }
        public DateTime Fec_Ini_Ant { get; set; }
        public DateTime Fec_Fin_Ant { get; set; }
        public DateTime Fec_Ini_Nue { get; set; }
        public DateTime Fec_Fin_Nue { get; set; }
        public DateTime Fec_Rep { get; set; }
    }
}
