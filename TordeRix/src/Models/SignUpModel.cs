namespace TordeRix.Models
{
    /// <summary>
    /// A new account as sign-up sends it.
    /// </summary>
    public class SignUpModel
    {
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string deviceOs { get; set; }
        public string deviceId { get; set; }
    }
}
