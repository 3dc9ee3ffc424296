using System;

namespace TordeRix.Models
{
    /// <summary>
    /// Filters of a FHIR search; a date left at DateTime.MinValue is not sent.
    /// </summary>
    public class SearchParams
    {
        public string PatientID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string personName { get; set; }
        public string ObservationType { get; set; }
        public string ObservationCode { get; set; }
        public string Labtype { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string NextURL { get; set; }
    }

    /// <summary>
    /// The body of Patient/SearchPatient.
    /// </summary>
    public class NewSearchParams
    {
        public string personName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
