/*
 * Creates test cases, records audits and lists cases by observation number through
 * DAMaestroCasoPrueba, handing exceptions to BusinessLogicBase.Publish.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLMaestroCasoPrueba
    {
        public static int Nuevo(BEMaestroCasoPrueba oBE)
        {
            int Nro_Caso = 0;
            // Remains 0 when the insert throws and Publish returns normally, so 0 means no case
            // number was produced.
            try { Nro_Caso = DAMaestroCasoPrueba.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return Nro_Caso;
        }

        public static void Auditoria(int Nro_Caso, int Usuario)
        {
            try { DAMaestroCasoPrueba.Auditoria(Nro_Caso, Usuario); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos(int intNro_Obs)
        {
            DataTable dtResult = null;
            try { dtResult = DAMaestroCasoPrueba.ObtenerTodos(intNro_Obs); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
