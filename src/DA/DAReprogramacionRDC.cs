/*
 * Stores and reads reschedulings of an RDC, where each row keeps the old and new start and end
 * dates plus a reason code from MOTIVO_REPROGRAMACION. Every method runs one statement on its own
 * connection through DataAccessBase. Auditoria updates an existing row, so it needs the key that
 * Insert has already written onto the entity.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAReprogramacionRDC
    {
        /// <summary>
        /// The returning clause makes Entero give back the generated Cod_Rep, and that key is
        /// stored on the entity for calls such as Auditoria.
        /// </summary>
        public static void Insert(BEReprogramacionRDC oBE) =>
            oBE.Cod_Rep = Entero("insert into REPROGRAMACION_RDC (Cod_Rdc, Cod_Mot, Fec_Ini_Ant, Fec_Fin_Ant, Fec_Ini_Nue, Fec_Fin_Nue, Fec_Rep) values ($1, $2, $3, $4, $5, $6, $7) returning Cod_Rep",
                oBE.Cod_Rdc, oBE.Cod_Mot, oBE.Fec_Ini_Ant, oBE.Fec_Fin_Ant, oBE.Fec_Ini_Nue, oBE.Fec_Fin_Nue, oBE.Fec_Rep);

        public static void Auditoria(int Cod_Rep, int Usuario) => Auditar("REPROGRAMACION_RDC", "Cod_Rep", Cod_Rep, Usuario);

        /// <summary>
        /// The reschedulings of RDC intCriterio; 0 lists all.
        /// </summary>
        public static DataTable ObtenerTodos(int intCriterio) => Tabla("select * from REPROGRAMACION_RDC where $1 = 0 or Cod_Rdc = $1 order by Fec_Rep", intCriterio);

        /// <summary>
        /// Lists every reason ordered by code, whether or not any rescheduling uses it.
        /// </summary>
        public static DataTable ObtenerMotivosReprogramacion() => Tabla("select * from MOTIVO_REPROGRAMACION order by Cod_Mot");

        /// <summary>
        /// Returns an empty table when no rescheduling has that key.
        /// </summary>
        public static DataTable ObtenerUno(int intCod_Rep) => Tabla("select * from REPROGRAMACION_RDC where Cod_Rep = $1", intCod_Rep);

        /// <summary>
        /// How many reschedulings each reason had in the range, most first.
        /// </summary>
        public static DataSet ReporteReprogramacionRDC(DateTime Fecha_ini, DateTime Fecha_fin) =>
            Conjunto(Tabla("select m.Cod_Mot, m.Des_Mot, count(*)::int Cantidad from REPROGRAMACION_RDC r join MOTIVO_REPROGRAMACION m on m.Cod_Mot = r.Cod_Mot where r.Fec_Rep::date between $1::date and $2::date group by m.Cod_Mot, m.Des_Mot order by Cantidad desc, m.Cod_Mot", Fecha_ini, Fecha_fin));
    }
}
