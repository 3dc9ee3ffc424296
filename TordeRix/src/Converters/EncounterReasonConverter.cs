/*
 * Picks a display reason from a list of Fhir coded concepts: the first concept's first coding
 * Display, then that concept's Text as a fallback, and null when both are missing or the list is
 * null or empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    class EncounterReasonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string reason;

            // The value must be a List of CodeableConcept or null, because any other type makes
            // this cast throw.
            List<Models.Fhir.CodeableConcept> list = (List<Models.Fhir.CodeableConcept>)value;

            reason = list?.FirstOrDefault()?.Coding?.FirstOrDefault()?.Display;

            if (reason == null)
            {
                reason = ((List<Models.Fhir.CodeableConcept>)value)?.FirstOrDefault()?.Text;

                if (reason == null)
                {
                    reason = null;
                }
            }

            return (reason);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
