/*
 * One task entry: decimal Horas logged for user Cod_Usu on RDC Cod_Rdc at Fecha, with its
 * description.
 */
using System;

namespace BE
{
    public class BETiemposPersonalQA
    {
        public int Cod_Tarea { get; set; }
        public int Cod_Usu { get; set; }
        public int Cod_Rdc { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Horas { get; set; }
        public string Des_Tarea { get; set; }
    }
}
