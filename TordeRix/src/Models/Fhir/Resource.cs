/*
 * Plain data shapes for FHIR values: a resource's type and id, coded concepts with their codings,
 * quantities, periods, references and attachments. They hold settable properties only and carry no
 * logic.
 */
using System;
using System.Collections.Generic;

namespace TordeRix.Models.Fhir
{
    public class Resource
    {
        public string ResourceType { get; set; }
        public string Id { get; set; }
    }

    public class CodeableConcept
    {
        public List<Coding> Coding { get; set; }
        public string Text { get; set; }
    }

    public class Coding
    {
        /// <summary>
        /// One code with its display text; a CodeableConcept may list several of these beside its
        /// own Text.
        /// </summary>
        public string Code { get; set; }
        public string Display { get; set; }
    }

    public class Quantity
    {
        /// <summary>
        /// Nullable, so a quantity with no value can be told apart from a value of zero.
        /// </summary>
        public decimal? Value { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// An unset bound stays DateTime.MinValue.
    /// </summary>
    public class Period
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    public class ResourceReference
    {
        public string Reference { get; set; }
        public string Display { get; set; }
    }

    public class Attachment
    {
        public string ContentType { get; set; }
        public Uri Url { get; set; }
    }
}
