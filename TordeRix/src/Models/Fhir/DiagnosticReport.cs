/*
 * FHIR report and document resources that ResourceConverter in Bundle.cs creates by resourceType;
 * fields missing from the JSON stay null, and the nullable dates keep a missing date apart from a
 * real one.
 */
using System;
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    public class DiagnosticReport : Resource
    {
        public CodeableConcept Code { get; set; }
        public DateTime? EffectiveDateTime { get; set; }
        public List<Attachment> PresentedForm { get; set; }
    }

    public class DocumentReference : Resource
    {
        public CodeableConcept Type { get; set; }
        public DateTime? Created { get; set; }
        public List<ResourceReference> Author { get; set; }
        public string Description { get; set; }
        public List<Content> Content { get; set; }
    }

    public class Content
    {
        public Attachment Attachment { get; set; }
    }
}
