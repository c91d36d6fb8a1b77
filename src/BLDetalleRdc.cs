/*
 * Offers insert, update, delete and read operations on RDC detail rows. Each passes the
 * BEDetalleRdc entity, or nothing for the full list, to the matching DADetalleRdc method. The
 * write methods return nothing, so a failed write shows only through whatever
 * BusinessLogicBase.Publish does with the exception.
 */
using System;
using System.Data;
using DA;
using BE;

namespace BL
{
    public class BLDetalleRdc
    {
        public static void Nuevo(BEDetalleRdc oBE)
        {
            try { DADetalleRdc.Insert(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Actualizar(BEDetalleRdc oBE)
        {
            try { DADetalleRdc.Update(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static void Borrar(BEDetalleRdc oBE)
        {
            try { DADetalleRdc.Delete(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
        }

        public static DataTable ObtenerTodos()
        {
            DataTable dtResult = null;
            try { dtResult = DADetalleRdc.ObtenerTodos(); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }


        public static DataTable ObtenerUno(BEDetalleRdc oBE)
        {
            DataTable dtResult = null;
            // The lookup takes the whole entity rather than a key, so DADetalleRdc.ObtenerUno
            // chooses which of its fields select the row.
            try { dtResult = DADetalleRdc.ObtenerUno(oBE); }
            catch (Exception ex) { BusinessLogicBase.Publish(ex); }
            return dtResult;
        }
    }
}
