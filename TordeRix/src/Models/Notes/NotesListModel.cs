using System;

namespace TordeRix.Models.Notes
{
    /// <summary>
    /// A row of the notes list. The server's dates are UTC; LocalDateTime is the last update in
    /// the device's time, used to sort and show the row.
    /// </summary>
    public class NotesListModel : CreateNotesListModel
    {
        public DateTime LocalDateTime => DateTime.SpecifyKind(updatedDate, DateTimeKind.Utc).ToLocalTime();
    }
}
