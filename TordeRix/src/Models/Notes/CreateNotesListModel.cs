using System;

namespace TordeRix.Models.Notes
{
    /// <summary>
    /// A note as the server keeps it: the HPI header (room, chief complaint, text) and the other
    /// sections. Sent by AddNote/UpdateNote/DeleteNote and returned by GetNote.
    /// </summary>
    public class CreateNotesListModel
    {
        public int noteId { get; set; }
        public int userId { get; set; }
        public string roomNo { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public DateTime createdDate { get; set; }
        public DateTime updatedDate { get; set; }
        public int status { get; set; }
        public PhysicalExam PhysicalExam { get; set; }
        public PastHistory PastHistory { get; set; }
        public ReviewOfSystem ReviewOfSystem { get; set; }
        public AssessmentAndPlan AP { get; set; }
    }
}
