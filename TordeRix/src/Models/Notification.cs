using System;
using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// What the notifier last saw for one patient and one kind of result (SQLite table Notification).
    /// </summary>
    public class Notification
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string PatientId { get; set; }
        public string NotificationType { get; set; }
        public DateTime LastChecked { get; set; }
        public DateTime LastResult { get; set; }
        public int LastResultCount { get; set; }
        public bool Enabled { get; set; }
        public bool Confirmed { get; set; }
    }
}
