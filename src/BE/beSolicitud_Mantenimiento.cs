/*
 * One request row linking equipment IDEquipo and technician IDTecnico, with Fecha and Descripcion;
 * Estado starts true.
 */
using System;

namespace BE
{
    public class beSolicitud_Mantenimiento
    {
        public int IDSolicitud { get; set; }
        public int IDEquipo { get; set; }
        public int IDTecnico { get; set; }
        public DateTime Fecha { get; set; }
        public string Descripcion { get; set; }
        public bool Estado { get; set; } = true;
    }
}
