/*
 * One request row on RDC Cod_Rdc by user Cod_Usu, with state Est_Sol_Rev, a Motivo and three
 * further texts: Comentario_JP, Observaciones and Resultados.
 */
using System;

namespace BE
{
    public class BESolicitudReversa
    {
        public int Cod_Sol_Reversa { get; set; }
        public int Cod_Rdc { get; set; }
        public string Motivo { get; set; }
        public int Cod_Usu { get; set; }
        public DateTime Fec_Sol_Rev { get; set; }
        public int Est_Sol_Rev { get; set; }
        public string Comentario_JP { get; set; }
        public string Observaciones { get; set; }
        public string Resultados { get; set; }
    }
}
