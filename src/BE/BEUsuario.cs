namespace BE
{
    /// <summary>
    /// Filter for listing users: each non-empty field must match.
    /// </summary>
    public class BEUsuario
    {
        public string Login { get; set; }
        public string Nombres { get; set; }
    }
}
