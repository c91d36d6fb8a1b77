/*
 * One test case of observation Nro_Obs; DAMaestroCasoPrueba.Insert returns its Nro_Caso rather
 * than setting it.
 */
namespace BE
{
    public class BEMaestroCasoPrueba
    {
        public int Nro_Caso { get; set; }
        public int Nro_Obs { get; set; }
        public string Des_Caso { get; set; }
        public string Resultado_Esperado { get; set; }
    }
}
