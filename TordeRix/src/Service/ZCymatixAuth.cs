namespace TordeRix.Service
{
    /// <summary>
    /// The answer of the zCymatix login call; Msg carries the session id.
    /// </summary>
    public class ZCymatixAuth
    {
        public string Msg { get; set; }
    }
}
