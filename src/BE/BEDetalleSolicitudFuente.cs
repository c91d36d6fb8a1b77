/*
 * One source line of request Cod_SolFue, keyed by Cod_SolFue plus Cod_Fue, with its reply state.
 */
namespace BE
{
    public class BEDetalleSolicitudFuente
    {
        public int Cod_SolFue { get; set; }
        public int Cod_Fue { get; set; }
        public int Est_FueSol { get; set; }
        public string Obs_Fue { get; set; }
    }
}
