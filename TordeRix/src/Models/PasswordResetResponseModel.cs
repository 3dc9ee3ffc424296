namespace TordeRix.Models
{
    /// <summary>
    /// The answer to the code check and the password reset.
    /// </summary>
    public class PasswordResetResponseModel
    {
        public int statusCode { get; set; }
        public bool result { get; set; }
        public string responseMessage { get; set; }
    }
}
