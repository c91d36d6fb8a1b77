/*
 * A user with Login, Password and profile PerfilId. PerfilNombre holds the profile name shown
 * after sign-in, and Estado starts true.
 */
using System;

namespace BE
{
    public class Usuario
    {
        public int UsuarioId { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Nombres { get; set; }
        public string Email { get; set; }
        public Guid PerfilId { get; set; }
        public string PerfilNombre { get; set; }
        public bool Estado { get; set; } = true;
    }
}
