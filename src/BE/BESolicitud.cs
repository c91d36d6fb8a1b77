/*
 * A request row: the filing user Cod_Usu, further user-code fields, Motivo, technical text and the
 * decimal effort Tie_Desa.
 */
using System;

namespace BE
{
    public class BESolicitud
    {
        public int Cod_Sol { get; set; }
        public string Nom_Sol { get; set; }
        public string Des_Sol { get; set; }
        public DateTime Fec_Sol { get; set; }
        public int Cod_Usu { get; set; }
        public int Cod_JP { get; set; }
        public int Cod_JQA { get; set; }
        public int Cod_Desa { get; set; }
        /// <summary>
        /// Has no default, so a new object has state 0 unless the caller sets it.
        /// </summary>
        public int Est_Sol { get; set; }
        public string Motivo { get; set; }
        public string Espec_Tecnicas { get; set; }
        public decimal Tie_Desa { get; set; }
    }
}
