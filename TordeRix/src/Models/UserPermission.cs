using TordeRix.Global;

namespace TordeRix.Models
{
    /// <summary>
    /// What the signed-in user may do in each part of the app (Constant.FullAccess, ReadOnly or NoAccess).
    /// </summary>
    public class UserPermission
    {
        public string note { get; set; } = Constant.NoAccess;
        public string patient_list { get; set; } = Constant.NoAccess;
        public string messaging { get; set; } = Constant.NoAccess;
        public string transcription { get; set; } = Constant.NoAccess;
        public string orders { get; set; } = Constant.NoAccess;
    }
}
