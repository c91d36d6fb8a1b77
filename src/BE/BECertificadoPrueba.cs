/*
 * One CERTIFICADO_TRANSAC row for RDC Cod_Rdc; DACertificadoPrueba.Insert writes the new Cod_Certi
 * back into it.
 */
using System;

namespace BE
{
    public class BECertificadoPrueba
    {
        public int Cod_Certi { get; set; }
        public int Cod_Rdc { get; set; }
        public string Resultado { get; set; }
        public string Observacion { get; set; }
        public DateTime Fec_Certi { get; set; }
    }
}
