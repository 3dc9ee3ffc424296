namespace TordeRix.Models
{
    /// <summary>
    /// The envelope of every API answer.
    /// </summary>
    public class SubResponseModel<T>
    {
        public int statusCode { get; set; }
        public string responseMessage { get; set; }
        public T result { get; set; }
    }
}
