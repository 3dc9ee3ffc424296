namespace TordeRix.Models
{
    /// <summary>
    /// What WebService hands back from a call: the status and the body as text.
    /// </summary>
    public class Rest_Response
    {
        public int status_code { get; set; }
        public string response_body { get; set; }
        public int content_length { get; set; }
        public string content_type { get; set; }
        public string ErrorMessage { get; set; }
    }
}
