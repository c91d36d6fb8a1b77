/*
 * One CONTENIDO_RDC text line of RDC Cod_Rdc; Insert fills Cod_Cont.
 */
namespace BE
{
    public class BEContenidoRDC
    {
        public int Cod_Cont { get; set; }
        public int Cod_Rdc { get; set; }
        public string Des_Cont { get; set; }
    }
}
