namespace TordeRix.Models
{
    /// <summary>
    /// A row of the conversations list: a user (ChatType true) or a group (ChatType false);
    /// IsCreated marks a group the signed-in user may manage.
    /// </summary>
    public class UserAndGroupModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool ChatType { get; set; }
        public bool IsCreated { get; set; }
    }
}
