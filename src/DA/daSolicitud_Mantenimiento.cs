using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class daSolicitud_Mantenimiento
    {
        /// <summary>
        /// The active maintenance requests matching each non-zero or non-empty field (a set Fecha keeps its whole day), with the equipment's series and the technician's name.
        /// </summary>
        public static DataTable Obtener(beSolicitud_Mantenimiento oBE) =>
            Tabla("select s.*, e.Serie, t.Nombres Tecnico from SOLICITUD_MANTENIMIENTO s join EQUIPO e on e.IDEquipo = s.IDEquipo join TECNICO t on t.IDTecnico = s.IDTecnico where s.Estado and ($1 = 0 or s.IDSolicitud = $1) and ($2 = 0 or s.IDEquipo = $2) and ($3 = 0 or s.IDTecnico = $3) and coalesce(s.Descripcion, '') ilike '%' || $4 || '%' and ($5::date is null or s.Fecha::date = $5::date) order by s.Fecha",
                oBE.IDSolicitud, oBE.IDEquipo, oBE.IDTecnico, oBE.Descripcion ?? "", oBE.Fecha == default ? null : oBE.Fecha);

        public static void Registrar(beSolicitud_Mantenimiento oBE) =>
            oBE.IDSolicitud = Entero("insert into SOLICITUD_MANTENIMIENTO (IDEquipo, IDTecnico, Fecha, Descripcion, Estado) values ($1, $2, $3, $4, $5) returning IDSolicitud",
                oBE.IDEquipo, oBE.IDTecnico, oBE.Fecha, oBE.Descripcion, oBE.Estado);

        public static void Eliminar(beSolicitud_Mantenimiento oBE) => Ejecutar("update SOLICITUD_MANTENIMIENTO set Estado = false where IDSolicitud = $1", oBE.IDSolicitud);
    }
}
