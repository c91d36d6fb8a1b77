/*
 * Writes one HISTORIAL_FUENTE entry and returns its new Cod_His, leaving the entity's Cod_His as
 * it was.
 */
using BE;
using static DA.DataAccessBase;

namespace DA
{
    public static class DAHistorialFuente
    {
        public static int Insert(BEHistorialFuente oBE) =>
            Entero("insert into HISTORIAL_FUENTE (Cod_SolFue, Cod_Fue, Est_His, Obs_His, Fec_His) values ($1, $2, $3, $4, $5) returning Cod_His",
                oBE.Cod_SolFue, oBE.Cod_Fue, oBE.Est_His, oBE.Obs_His, oBE.Fec_His);
    }
}
