using System;
using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// A received push notification, kept for the notification list (SQLite table NotificationModel).
    /// </summary>
    public class NotificationModel
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Icon { get; set; }
        public string Notification { get; set; }
        public DateTime Createdate { get; set; }
    }
}
