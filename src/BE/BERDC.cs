/*
 * The RDC of request Cod_Sol: a title, a description, several user-code fields, a state and the
 * planned Fec_Ini to Fec_Fin span.
 */
using System;

namespace BE
{
    public class BERDC
    {
        public int Cod_Rdc { get; set; }
        public int Cod_Sol { get; set; }
        public string Tit_Rdc { get; set; }
        public string Des_Rdc { get; set; }
        public DateTime Fec_Rdc { get; set; }
        /// <summary>
        /// A new object starts in state 1 unless the caller sets another value.
        /// </summary>
        public int Est_Rdc { get; set; } = 1;
        public int Cod_AQA { get; set; }
        public int Cod_CCNN { get; set; }
        public int Cod_JP { get; set; }
        public int Cod_JQA { get; set; }
        public int Cod_Usu { get; set; }
        public int Cod_Desa { get; set; }
        public DateTime Fec_Ini { get; set; }
        public DateTime Fec_Fin { get; set; }
    }
}
