using System;
using SQLite;

namespace TordeRix.Models
{
    /// <summary>
    /// The quick note written for one patient on this device (SQLite table CreatedNotes).
    /// </summary>
    public class CreatedNotes
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string PatientId { get; set; }
        public DateTime createdNotesDataTime { get; set; }
        public string createdNotes { get; set; }
    }
}
