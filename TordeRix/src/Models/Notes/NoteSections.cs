using System;

namespace TordeRix.Models.Notes
{
    /// <summary>
    /// The sections of a note besides the HPI. Each holds its text and who stamped it when.
    /// </summary>
    public class NoteSectionModel
    {
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
        public string Createdby { get; set; }
        public string UpdatedBy { get; set; }
    }

    public class PastHistory : NoteSectionModel
    {
    }

    public class ReviewOfSystem : NoteSectionModel
    {
    }

    public class PhysicalExam : NoteSectionModel
    {
    }

    public class AssessmentAndPlan : NoteSectionModel
    {
        public string Disposition { get; set; }
    }
}
