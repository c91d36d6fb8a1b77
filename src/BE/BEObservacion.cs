/*
 * One INFORME_OBSERVACION report on RDC Cod_Rdc; ReporteMotivoDevoluciones filters it by Modulo
 * and groups it by Motivo.
 */
using System;

namespace BE
{
    public class BEObservacion
    {
        public int Cod_InfObs { get; set; }
        public int Cod_Rdc { get; set; }
        public int Modulo { get; set; }
        public string Motivo { get; set; }
        public string Des_InfObs { get; set; }
        public DateTime Fec_InfObs { get; set; }
    }
}
