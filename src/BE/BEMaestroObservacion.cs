/*
 * One MAESTRO_OBSERVACION row of RDC Cod_Rdc; DAMaestroObservacion.Insert returns its Nro_Obs
 * rather than setting it.
 */
using System;

namespace BE
{
    public class BEMaestroObservacion
    {
        public int Nro_Obs { get; set; }
        public int Cod_Rdc { get; set; }
        public string Des_Obs { get; set; }
        public DateTime Fec_Obs { get; set; }
    }
}
