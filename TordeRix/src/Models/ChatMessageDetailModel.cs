using System;

namespace TordeRix.Models
{
    /// <summary>
    /// A stored chat message as Chat/ChatHistory returns it.
    /// </summary>
    public class ChatMessageDetailModel
    {
        public int SenderId { get; set; }
        public string Message { get; set; }
        public DateTime CreatedDate { get; set; }
    }
}
