/*
 * Test certificates of an RDC: insert with the returned key written back into the entity, audit,
 * list per RDC or fetch by key. A report gives, per certificate in a date range, the days between
 * its RDC's Fec_EnvioQA and the certificate.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    /// <summary>
    /// The report subtracts the two values after casting both to date, so time of day is dropped.
    /// An RDC sent late one evening and certified early the next morning counts 1 day. Both range
    /// bounds are inclusive.
    /// </summary>
    public static class DACertificadoPrueba
    {
        public static void Insert(BECertificadoPrueba oBE) =>
            oBE.Cod_Certi = Entero("insert into CERTIFICADO_TRANSAC (Cod_Rdc, Resultado, Observacion, Fec_Certi) values ($1, $2, $3, $4) returning Cod_Certi",
                oBE.Cod_Rdc, oBE.Resultado, oBE.Observacion, oBE.Fec_Certi);

        public static void Auditoria(int Cod_Certi, int Usuario) => Auditar("CERTIFICADO_TRANSAC", "Cod_Certi", Cod_Certi, Usuario);

        public static DataTable ObtenerTodos(int intCodRDC) => Tabla("select * from CERTIFICADO_TRANSAC where Cod_Rdc = $1 order by Cod_Certi", intCodRDC);

        public static DataTable ObtenerUno(int intCodCerti) => Tabla("select * from CERTIFICADO_TRANSAC where Cod_Certi = $1", intCodCerti);

        /// <summary>
        /// Per certificate in the range, the days from the RDC's sending to QA to the certificate.
        /// </summary>
        public static DataSet ReporteDiasAtencionQA(DateTime Fecha_ini, DateTime Fecha_fin) =>
            Conjunto(Tabla("select c.Cod_Certi, c.Cod_Rdc, r.Tit_Rdc, r.Fec_EnvioQA, c.Fec_Certi, c.Fec_Certi::date - r.Fec_EnvioQA::date Dias from CERTIFICADO_TRANSAC c join RDC r on r.Cod_Rdc = c.Cod_Rdc where c.Fec_Certi::date between $1::date and $2::date order by c.Fec_Certi",
                Fecha_ini, Fecha_fin));
    }
}
