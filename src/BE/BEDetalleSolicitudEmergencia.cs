/*
 * One line of emergency request Cod_Sol_Emergencia: source Cod_Fue with its observation.
 */
namespace BE
{
    public class BEDetalleSolicitudEmergencia
    {
        public int Cod_Sol_Emergencia { get; set; }
        public int Cod_Fue { get; set; }
        public string Obs_Det { get; set; }
    }
}
