/*
 * Encounter resource read from Bundle entries; Class is kept as a plain string, the other coded
 * fields as CodeableConcept.
 */
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    public class Encounter : Resource
    {
        public string Class { get; set; }
        public List<CodeableConcept> Type { get; set; }
        public CodeableConcept Priority { get; set; }
        public Period Period { get; set; }
        public List<CodeableConcept> Reason { get; set; }
    }
}
