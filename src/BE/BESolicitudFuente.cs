/*
 * One SOLICITUD_FUENTE row of request Cod_Sol; DAFuente joins on its Cod_SolFue and filters its
 * reports by Fec_SolFue.
 */
using System;

namespace BE
{
    public class BESolicitudFuente
    {
        public int Cod_SolFue { get; set; }
        public int Cod_Sol { get; set; }
        public string Rut_SolFue { get; set; }
        public int Est_SolFue { get; set; }
        public DateTime Fec_SolFue { get; set; }
        public int Cod_Usu { get; set; }
    }
}
