using System.Collections.Generic;

namespace TordeRix.Models.Notes
{
    /// <summary>
    /// The envelopes the Note/* endpoints answer with.
    /// </summary>
    public class NotesResponseModel
    {
        public int statusCode { get; set; }
        public string responseMessage { get; set; }
        public List<NotesListModel> result { get; set; }
    }

    public class NoteResponseModel
    {
        public int statusCode { get; set; }
        public string responseMessage { get; set; }
        public CreateNotesListModel result { get; set; }
    }

    /// <summary>
    /// Answer of AddNote, UpdateNote and DeleteNote: the id of the note concerned.
    /// </summary>
    public class DeleteNotesResponseModel
    {
        public int statusCode { get; set; }
        public string responseMessage { get; set; }
        public NoteIdResult result { get; set; }
    }

    public class NoteIdResult
    {
        public int noteId { get; set; }
    }
}
