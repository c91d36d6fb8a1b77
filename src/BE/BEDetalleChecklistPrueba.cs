/*
 * One DETALLE_CHECKLIST_PRUEBA row: item Item of checklist Nro_Check, with its Cumple flag.
 */
namespace BE
{
    public class BEDetalleChecklistPrueba
    {
        public int Nro_Check { get; set; }
        public int Item { get; set; }
        public string Descripcion { get; set; }
        public bool Cumple { get; set; }
    }
}
