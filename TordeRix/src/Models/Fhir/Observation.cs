/*
 * Observation and its components as the Bundle converter reads them from FHIR JSON. Each value[x]
 * choice has its own property, and only the ones present in the JSON are filled; the rest stay
 * null. Component carries the same value set as Observation, so a reading and its parts can be
 * shown the same way.
 */
using System;
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    /// <summary>
    /// An observation with its category as one CodeableConcept (DSTU2 form). The value kinds that
    /// are only shown as text are kept as read.
    /// </summary>
    public class Observation : Resource
    {
        /// <summary>
        /// Expects one object here; a JSON array of categories would not deserialize into this
        /// single CodeableConcept.
        /// </summary>
        public CodeableConcept Category { get; set; }
        public CodeableConcept Code { get; set; }
        public DateTime? EffectiveDateTime { get; set; }
        public Period EffectivePeriod { get; set; }
        public List<ReferenceRange> ReferenceRange { get; set; }
        public List<Component> Component { get; set; }
        public Quantity ValueQuantity { get; set; }
        public CodeableConcept ValueCodeableConcept { get; set; }
        public string ValueString { get; set; }
        /// <summary>
        /// Typed as object, so Json.NET keeps these as unparsed JObject values for display.
        /// </summary>
        public object ValueRange { get; set; }
        public object ValueRatio { get; set; }
        public object ValueSampledData { get; set; }
        public Attachment ValueAttachment { get; set; }
        /// <summary>
        /// A FHIR time such as "14:30:00" stays text and is not parsed into a DateTime.
        /// </summary>
        public string ValueTime { get; set; }
        public DateTime? ValueDateTime { get; set; }
        public Period ValuePeriod { get; set; }
    }

    public class Component
    {
        public CodeableConcept Code { get; set; }
        public List<ReferenceRange> ReferenceRange { get; set; }
        public Quantity ValueQuantity { get; set; }
        public CodeableConcept ValueCodeableConcept { get; set; }
        public string ValueString { get; set; }
        public object ValueRange { get; set; }
        public object ValueRatio { get; set; }
        public object ValueSampledData { get; set; }
        public Attachment ValueAttachment { get; set; }
        public string ValueTime { get; set; }
        public DateTime? ValueDateTime { get; set; }
        public Period ValuePeriod { get; set; }
    }

    /// <summary>
    /// Either bound may be absent and stay null, giving an open-ended range.
    /// </summary>
    public class ReferenceRange
    {
        public Quantity Low { get; set; }
        public Quantity High { get; set; }
    }
}
