/*
 * One DETALLE_PLAN_PRUEBA row: an activity of plan Cod_Plan in phase Fase, for user Cod_Usu, with
 * its date span.
 */
using System;

namespace BE
{
    public class BEDetallePlanPrueba
    {
        public int Cod_Plan { get; set; }
        public int Fase { get; set; }
        public string Actividad { get; set; }
        public DateTime Fec_Ini { get; set; }
        public DateTime Fec_Fin { get; set; }
        public int Cod_Usu { get; set; }
    }
}
