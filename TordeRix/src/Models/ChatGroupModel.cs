namespace TordeRix.Models
{
    /// <summary>
    /// Body of Chat/CreateGroup.
    /// </summary>
    public class ChatGroupModel
    {
        public int CreatedBy { get; set; }
        public string GroupName { get; set; }
    }
}
