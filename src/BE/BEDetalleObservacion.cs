/*
 * One DETALLE_OBSERVACION row under report Cod_InfObs, naming developer Cod_Desa;
 * ActualizarReplica can later rewrite Replica on its own.
 */
using System;

namespace BE
{
    public class BEDetalleObservacion
    {
        public int Nro_Caso { get; set; }
        public int Cod_InfObs { get; set; }
        public string Des_Obs { get; set; }
        public int Cod_Desa { get; set; }
        public string Replica { get; set; }
        public DateTime Fec_Det { get; set; }
    }
}
