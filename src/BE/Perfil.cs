/*
 * A profile keyed by the Guid PerfilId; CommonDA.ValidarNombre checks that its Nombre is not held
 * by another profile.
 */
using System;

namespace BE
{
    public class Perfil
    {
        public Guid PerfilId { get; set; }
        public string Nombre { get; set; }
    }
}
