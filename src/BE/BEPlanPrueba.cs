/*
 * One PLAN_PRUEBA row of RDC Cod_Rdc; DAPlanPrueba.Insert returns its Cod_Plan rather than setting
 * it.
 */
using System;

namespace BE
{
    public class BEPlanPrueba
    {
        public int Cod_Plan { get; set; }
        public int Cod_Rdc { get; set; }
        public string Des_Plan { get; set; }
        public DateTime Fec_Plan { get; set; }
    }
}
