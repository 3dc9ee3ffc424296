namespace TordeRix.Models.Notes
{
    /// <summary>
    /// What the section popup and the section pages are opened with.
    /// </summary>
    public class CreateNotesPopupModel
    {
        public int noteId { get; set; }
        public string title { get; set; }
        public string roomNo { get; set; }
        public string description { get; set; }
        public ReviewOfSystem ROS { get; set; }
        public PhysicalExam PhysicalExam { get; set; }
        public PastHistory PastHistory { get; set; }
        public AssessmentAndPlan AssessmentAndPlan { get; set; }
        public bool isEditView { get; set; }
        public int status { get; set; }
    }
}
