namespace TordeRix.Models
{
    /// <summary>
    /// The user as log-in sends and the server answers it.
    /// </summary>
    public class LoginModel
    {
        public int userId { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string fullName { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string deviceId { get; set; }
        public string deviceOs { get; set; }
        public string token { get; set; }
        public string userPermission { get; set; }
    }
}
