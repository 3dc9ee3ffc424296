namespace TordeRix.Models
{
    /// <summary>
    /// A group membership: ChatUserGroupId is the membership record, UserId the member.
    /// </summary>
    public class UserChatGroupModel
    {
        public int ChatUserGroupId { get; set; }
        public int ChatGroupId { get; set; }
        public long UserId { get; set; }
        public LoginModel User { get; set; }
    }
}
