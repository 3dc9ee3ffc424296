namespace TordeRix.Models
{
    /// <summary>
    /// A lab of the latest lab day, flagged "High" or "Low" against its range.
    /// </summary>
    public class LatestLab
    {
        public string ObservationCode { get; set; }
        public string ObservationType { get; set; }
        public string ObservationValue { get; set; }
        public string referenceRange { get; set; }
        public string Units { get; set; }
        public string RangeLevel { get; set; }
    }
}
