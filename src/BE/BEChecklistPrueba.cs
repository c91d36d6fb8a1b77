/*
 * One CHECKLIST_PRUEBA row of RDC Cod_Rdc; DAChecklistPrueba.Insert returns its Nro_Check rather
 * than setting it.
 */
using System;

namespace BE
{
    public class BEChecklistPrueba
    {
        public int Nro_Check { get; set; }
        public int Cod_Rdc { get; set; }
        public DateTime Fec_Check { get; set; }
        public string Observacion { get; set; }
    }
}
