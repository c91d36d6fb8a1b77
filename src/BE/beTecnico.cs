/*
 * A technician with Nombres and Telefono; Estado starts true unless set.
 */
namespace BE
{
    public class beTecnico
    {
        public int IDTecnico { get; set; }
        public string Nombres { get; set; }
        public string Telefono { get; set; }
        public bool Estado { get; set; } = true;
    }
}
