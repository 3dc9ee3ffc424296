namespace TordeRix.Models
{
    /// <summary>
    /// A listing of keys of known notification params
    /// </summary>
    public enum NotifyParameter
    {
        /// <summary>
        /// NotificationConverter compares these as ints, so reordering them changes which statuses
        /// count as active.
        /// </summary>
        None,
        All,
        Abnormal,
        Critical,
    }
}
