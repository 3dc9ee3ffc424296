using System;

namespace TordeRix.Models
{
    /// <summary>
    /// One lab or vital reading as the API lists it (referenceRange as "low-high").
    /// </summary>
    public class ObservationModel
    {
        public string id { get; set; }
        public string category { get; set; }
        public string observationType { get; set; }
        public string observationCode { get; set; }
        public string observationValue { get; set; }
        public string referenceRange { get; set; }
        public string units { get; set; }
        public DateTime dateTime { get; set; }
        public string dateTimePeriod { get; set; }
    }
}
