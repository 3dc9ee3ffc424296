/*
 * Medication statement read from Bundle entries, naming the medication by reference or by coded
 * concept. EffectiveDateTime is not nullable, so when it is absent it reads as DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    public class MedicationStatement : Resource
    {
        public string Status { get; set; }
        public ResourceReference MedicationReference { get; set; }
        public CodeableConcept MedicationCodeableConcept { get; set; }
        public List<Dosage> Dosage { get; set; }
        public ResourceReference InformationSource { get; set; }
        public DateTime? DateAsserted { get; set; }
        public Period EffectivePeriod { get; set; }
        public DateTime EffectiveDateTime { get; set; }
    }

    public class Dosage
    {
        public string Text { get; set; }
    }
}
