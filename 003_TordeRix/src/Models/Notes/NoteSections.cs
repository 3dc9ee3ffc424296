using System;

namespace TordeRix.Models.Notes
{
    /// <summary>
    /// The sections of a note besides the HPI. Each holds its text and who stamped it when.
    /// </summary>
    public class NoteSection
    {
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string Createdby { get; set; }
        public string UpdatedBy { get; set; }
    }

    public class PastHistory : NoteSection
    {
    }

    public class ReviewOfSystem : NoteSection
    {
    }

    public class PhysicalExam : NoteSection
    {
    }

    public class AssessmentAndPlan : NoteSection
    {
        public string Disposition { get; set; }
    }
}
