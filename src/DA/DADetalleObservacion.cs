/*
 * Detail lines of an observation report (Cod_InfObs) go through here. Insert writes the returned
 * Nro_Caso back into the entity. Other members list a report's lines, fetch one line, rewrite only
 * Replica, and count lines per developer over an inclusive date range.
 */
using System;
using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    /// <summary>
    /// The per-developer report uses a left join, so it keeps lines whose Cod_Desa has no USUARIO
    /// row, with a null name. Counts are cast to int, and ties are ordered by Cod_Desa.
    /// </summary>
    public static class DADetalleObservacion
    {
        public static void Insert(BEDetalleObservacion oBE) =>
            oBE.Nro_Caso = Entero("insert into DETALLE_OBSERVACION (Cod_InfObs, Des_Obs, Cod_Desa, Replica, Fec_Det) values ($1, $2, $3, $4, $5) returning Nro_Caso",
                oBE.Cod_InfObs, oBE.Des_Obs, oBE.Cod_Desa, oBE.Replica, oBE.Fec_Det);

        public static DataTable ObtenerDetalleObservacion(int intCodObs) => Tabla("select * from DETALLE_OBSERVACION where Cod_InfObs = $1 order by Nro_Caso", intCodObs);

        /// <summary>
        /// Touches Replica alone; when Nro_Caso matches no row, the statement changes nothing.
        /// </summary>
        public static void ActualizarReplica(int intNroCaso, string strReplica) => Ejecutar("update DETALLE_OBSERVACION set Replica = $2 where Nro_Caso = $1", intNroCaso, strReplica);

        public static DataTable ObtenerDatosDetalleObservacion(int intNroCaso) => Tabla("select * from DETALLE_OBSERVACION where Nro_Caso = $1", intNroCaso);

        /// <summary>
        /// How many returns each developer had in the range, with his name; a non-zero Cod_Desa keeps that one only.
        /// </summary>
        public static DataSet ReporteDevolucionesxProgramador(DateTime Fecha_ini, DateTime Fecha_fin, int Cod_Desa) =>
            Conjunto(Tabla("select d.Cod_Desa, u.Nombres, count(*)::int Cantidad from DETALLE_OBSERVACION d left join USUARIO u on u.UsuarioId = d.Cod_Desa where ($3 = 0 or d.Cod_Desa = $3) and d.Fec_Det::date between $1::date and $2::date group by d.Cod_Desa, u.Nombres order by Cantidad desc, d.Cod_Desa",
                Fecha_ini, Fecha_fin, Cod_Desa));
    }
}
