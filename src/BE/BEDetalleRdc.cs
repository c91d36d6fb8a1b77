/*
 * One DETALLE_RDC line keyed by Cod_Rdc plus Nro_Det, both set by the caller since no key comes
 * back.
 */
using System;

namespace BE
{
    public class BEDetalleRdc
    {
        public int Cod_Rdc { get; set; }
        public int Nro_Det { get; set; }
        public string Des_Det { get; set; }
        public DateTime Fec_Ini { get; set; }
        public DateTime Fec_Fin { get; set; }
    }
}
