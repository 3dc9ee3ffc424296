/*
 * Groups a FHIR bundle, vitals and labs observation lists, and several strings into settable
 * properties with no logic, so the lists stay null until assigned.
 */
using System.Collections.Generic;
using TordeRix.Models.Fhir;

namespace TordeRix.Service
{
    public class LUISResult
    {
        public Bundle FhirBundle { get; set; }
        public List<Models.ObservationModel> Vitals { get; set; }
        public List<Models.ObservationModel> Labs { get; set; }
        public string LuisIntent { get; set; }
        public string LuisDetail { get; set; }
        public string SpeechRequest { get; set; }
        public string LabsNextUrl { get; set; }
    }
}
