/*
 * One emergency request on RDC Cod_Rdc by user Cod_Usu;
 * DADetalleSolicitudEmergencia.IngresoDetalle writes its detail lines under Cod_Sol_Emergencia.
 */
using System;

namespace BE
{
    public class BESolicitudEmergencia
    {
        public int Cod_Sol_Emergencia { get; set; }
        public int Cod_Rdc { get; set; }
        public string Des_Sol_Eme { get; set; }
        public int Cod_Usu { get; set; }
        public DateTime Fec_Sol_Eme { get; set; }
        public int Est_Sol_Eme { get; set; }
        public string Resultados { get; set; }
    }
}
