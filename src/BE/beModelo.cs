/*
 * A model with its Nombre, linked to IDTipoEquipo.
 */
namespace BE
{
    public class beModelo
    {
        public int IDModelo { get; set; }
        public int IDTipoEquipo { get; set; }
        public string Nombre { get; set; }
    }
}
