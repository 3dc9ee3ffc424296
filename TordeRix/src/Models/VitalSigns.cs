/*
 * Gathers a patient's latest vital readings into one object for display. For each vital it holds
 * the value, the observation code it came from, its reference range as text and an image for the
 * high/low marker. The numeric vitals are decimals, while blood pressure is kept as strings, both
 * combined and split.
 */
using System;
using Xamarin.Forms;

namespace TordeRix.Models
{
    /// <summary>
    /// The latest vital signs of a patient, with their LOINC codes, normal ranges and high/low icons.
    /// </summary>
    public class VitalSigns
    {
        public DateTime DateTime { get; set; }
        /// <summary>
        /// These decimals default to 0 when no reading is set, so a missing reading cannot be told
        /// apart from a reading of zero.
        /// </summary>
        public decimal Glucose { get; set; }
        public decimal HR { get; set; }
        public decimal Temp { get; set; }
        public decimal RR { get; set; }
        public decimal SPO2 { get; set; }
        /// <summary>
        /// BP is text so that a combined reading such as 120/80 fits one field; SystolicBP and
        /// DiastolicBP hold its parts.
        /// </summary>
        public string BP { get; set; }
        public string SystolicBP { get; set; }
        public string DiastolicBP { get; set; }

        public string BPObservationCode { get; set; }
        public string GlucoseObservationCode { get; set; }
        public string HRObservationCode { get; set; }
        public string TempObservationCode { get; set; }
        public string RRObservationCode { get; set; }
        public string SPO2ObservationCode { get; set; }

        public string GlucosereferenceRange { get; set; }
        public string HRreferenceRange { get; set; }
        public string TempreferenceRange { get; set; }
        public string RRreferenceRange { get; set; }
        public string SPO2referenceRange { get; set; }
        public string SystolicBPreferenceRange { get; set; }
        public string DiastolicBPreferenceRange { get; set; }
        public string BPreferenceRange { get; set; }

        public ImageSource HrImageRange { get; set; }
        public ImageSource RrImageRange { get; set; }
        public ImageSource Sp02ImageRange { get; set; }
        public ImageSource GlucoseImageRange { get; set; }
        public ImageSource TempImageRange { get; set; }
        public ImageSource SystolicBpImageRange { get; set; }
        public ImageSource DiastolicBpImageRange { get; set; }
    }
}
