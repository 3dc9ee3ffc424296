namespace TordeRix.Models
{
    /// <summary>
    /// The body of Patient/AllergyIntolerance.
    /// </summary>
    public class AllergyRequestModel
    {
        public string PatientID { get; set; }
    }
}
