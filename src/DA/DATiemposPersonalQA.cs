using System.Data;
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DATiemposPersonalQA
    {
        public static int Insert(BETiemposPersonalQA oBE) =>
            Entero("insert into TAREA_QA_EFECTIVA (Cod_Usu, Cod_Rdc, Fecha, Horas, Des_Tarea) values ($1, $2, $3, $4, $5) returning Cod_Tarea",
                oBE.Cod_Usu, oBE.Cod_Rdc, oBE.Fecha, oBE.Horas, oBE.Des_Tarea);

        public static void Auditoria(int Cod_Tarea, int Usuario) => Auditar("TAREA_QA_EFECTIVA", "Cod_Tarea", Cod_Tarea, Usuario);

        /// <summary>
        /// Deletes the task and gives back the rows deleted.
        /// </summary>
        public static int Delete(BETiemposPersonalQA oBE) => Ejecutar("delete from TAREA_QA_EFECTIVA where Cod_Tarea = $1", oBE.Cod_Tarea);

        /// <summary>
        /// The tasks of the entity's person (Cod_Usu) on its RDC (Cod_Rdc); 0 for either lists all.
        /// </summary>
        public static DataTable ObtenerTodos(BETiemposPersonalQA oBE) =>
            Tabla("select * from TAREA_QA_EFECTIVA where ($1 = 0 or Cod_Usu = $1) and ($2 = 0 or Cod_Rdc = $2) order by Fecha", oBE.Cod_Usu, oBE.Cod_Rdc);
    }
}
