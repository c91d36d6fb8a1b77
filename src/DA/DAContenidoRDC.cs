/*
 * Text lines of an RDC: Insert writes one and puts the returned Cod_Cont into the entity. The read
 * lists an RDC's lines by Cod_Cont.
 */
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAContenidoRDC
    {
        public static void Insert(BEContenidoRDC oBE) =>
            oBE.Cod_Cont = Entero("insert into CONTENIDO_RDC (Cod_Rdc, Des_Cont) values ($1, $2) returning Cod_Cont", oBE.Cod_Rdc, oBE.Des_Cont);

        public static void Auditoria(int Cod_Cont, int Usuario) => Auditar("CONTENIDO_RDC", "Cod_Cont", Cod_Cont, Usuario);

        public static DataTable ObtenerContenidoRDCPorCodRDC(int intCodRDC) => Tabla("select * from CONTENIDO_RDC where Cod_Rdc = $1 order by Cod_Cont", intCodRDC);
    }
}
