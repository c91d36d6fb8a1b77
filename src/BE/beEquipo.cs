/*
 * One beEquipo row of model IDModelo, with Serie and Descripcion; Estado starts true unless set.
 */
namespace BE
{
    public class beEquipo
    {
        public int IDEquipo { get; set; }
        public int IDModelo { get; set; }
        public string Serie { get; set; }
        public string Descripcion { get; set; }
        public bool Estado { get; set; } = true;
    }
}
