/*
 * One FUENTE row; Insert fills Cod_Fue, and ActualizarEstadoFuente can change Est_Fue on its own.
 */
namespace BE
{
    public class BEFuente
    {
        public int Cod_Fue { get; set; }
        public string Nom_Fue { get; set; }
        public string Rut_Fue { get; set; }
        public string Des_Fue { get; set; }
        public int Est_Fue { get; set; }
    }
}
