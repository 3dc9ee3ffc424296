/*
 * Turns FHIR observation pieces and vital-sign readings into display values for Xamarin.Forms
 * bindings, with the string parameter choosing the conversion. Convert first splits on whether the
 * value is non-null and not a VitalSigns paired with a parameter from "31" to "36". Those values
 * parse the parameter as an int and go through modes for concept text, quantity values,
 * observation values, rounding, dates, times and status icons. Null values and flagged vital signs
 * go instead to "N/A" handling and High/Low checks against "low-high" reference ranges, where most
 * failures are caught and give null or an empty string. ConvertBack maps a bool back to 1 or 0.
 */
using TordeRix.Models;
using TordeRix.Models.Fhir;
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    /// <summary>
    /// Has no fields, so every call works only from its own arguments.
    /// </summary>
    public class ObservationConverter : IValueConverter
    {
        /// <summary>
        /// The result depends on the parameter string and the runtime type of value. The culture
        /// argument is never read, so number parsing and date formatting follow the current thread
        /// culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A VitalSigns value reaches the try path only when its parameter is outside "31" to
            // "36". A null value always goes to the else branch, whatever the parameter.
            if (value != null && !(value is VitalSigns && IsVitalSignsFlag(parameter)))
            {
                // Any exception in this block is swallowed and the method returns null below. That
                // includes a null or non-numeric parameter failing int.Parse, or a value of the
                // wrong type failing a cast.
                try
                {   // 1 = one text value from text or coding (for category)
                    // Non-numeric parameters like "22" to "24" still parse as ints, so they reach
                    // the string checks below.
                    int val = int.Parse((string)parameter);
                    // Mode 1 is tested before the Quantity check. A Quantity passed with parameter
                    // "1" therefore fails the CodeableConcept cast and gives null, not its value.
                    if (val == 1)
                    {
                        CodeableConcept cd = (CodeableConcept)value;
                        // Text wins when it is set. Otherwise this takes the Display of the first
                        // coding, and gives null when the coding list is empty or Coding itself is
                        // null.
                        var resultCode = cd.Text ?? cd.Coding?.FirstOrDefault()?.Display;
                        return resultCode;
                    }
                    else if (value.GetType() == typeof(Quantity))
                    {
                        // This exact-type test runs for every parameter except 1, including 22 to
                        // 24, and also 31 to 36 when value is a Quantity. Any such value returns
                        // only its numeric Value, without a unit.
                        var valueQuantity = ((Quantity)value).Value;
                        return valueQuantity;
                    }
                    else if (val == 2)
                    {
                        // A CodeableConcept returns only its Text, without the coding fallback of
                        // mode 1. A concept with codings but no Text therefore gives null here.
                        if (value.GetType() == typeof(CodeableConcept))
                        {
                            var getCodeableConceptText = ((CodeableConcept)value).Text;
                            return getCodeableConceptText;
                        }
                        else
                        {
                            // Null fields give null text, so ?? picks the first value that is set.
                            Observation observation = (Observation)value;

                            // The result here is a string, while the Quantity branch above returns
                            // the raw Value. An Observation whose value fields are all null yields
                            // null.
                            var val1 = observation.ValueQuantity?.ToString();
                            var val2 = observation.ValueString?.ToString();
                            var val3 = observation.ValueRange?.ToString();
                            var val4 = observation.ValueRange?.ToString();
                            var val5 = observation.ValueSampledData?.ToString();
                            var val6 = observation.ValueAttachment?.ToString();
                            var val7 = observation.ValueDateTime?.ToString();
                            var val8 = observation.ValuePeriod?.ToString();
                            return val1 ?? val2 ?? val3 ?? val4 ?? val5 ?? val6 ?? val7 ?? val8;
                        }
                    }
                    else if (val == 3)
                    {
                        // 3 to round decimal values to 2 places
                        string stringValue = (string)value;
                        // Rounds numeric strings to two places, e.g. "36.678" becomes 36.68.
                        // Non-numeric text is returned unchanged.
                        if (stringValue != null && decimal.TryParse(stringValue, out decimal outdecimal))
                        {
                            // Math.Round on a decimal uses banker's rounding by default, so
                            // "2.345" gives 2.34 and "2.355" gives 2.36. The result is a decimal,
                            // while the non-numeric path below returns a string.
                            decimal roundToTwo = Math.Round(outdecimal, 2);
                            return roundToTwo;
                        }
                        else
                        {
                            // A value that is not a string never gets here: the cast above throws
                            // and the catch returns null.
                            return stringValue;
                        }
                    }
                    else if (val == 4)
                    {
                        // shot date

                        DateTime date = (DateTime)value;

                        // The value must be a boxed DateTime, otherwise the cast throws and the
                        // result is null. The short date pattern comes from the current thread
                        // culture, not the culture argument.
                        return date.ToShortDateString();
                    }
                    else if (val == 5)
                    {
                        // time

                        DateTime date = (DateTime)value;

                        // 24-hour clock with seconds, e.g. 14:05:09.
                        var dd = date.ToString("HH:mm:ss");

                        // "HH" is zero-padded, so a morning hour shows with a leading zero, as in
                        // 09.
                        return dd;
                    }
                    else if ((string)parameter == "22")
                    {
                        // A non-null value passes through untouched. The "N/A" substitution for
                        // null lives in the else branch below.
                        return value;
                    }
                    else if ((string)parameter == "23")
                    { // its confirmed

                        // Anything other than exactly "confirmed" gets the no-confirm icon. Mode
                        // 24 does the same for "active".
                        if ((string)value == "confirmed")
                        {
                            // The string comparison is case-sensitive, so "Confirmed" gets the
                            // no-confirm icon. A non-string value throws in the cast and returns
                            // null.
                            return EmbeddedSourceror.SourceFor("confirmicon.png");
                        }
                        else
                        {
                            return EmbeddedSourceror.SourceFor("noconfirmicon.png");
                        }
                    }
                    else if ((string)parameter == "24")
                    { // its active

                        if ((string)value == "active")
                        {
                            // Uses the same icon pair as mode 23, keyed on "active" instead of
                            // "confirmed".
                            return EmbeddedSourceror.SourceFor("confirmicon.png");
                        }
                        else
                        {
                            return EmbeddedSourceror.SourceFor("noconfirmicon.png");
                        }
                    }

                    // Reached by parameters that parse as ints but match no mode. Examples are
                    // "7", or "31" with a value that is neither VitalSigns nor Quantity.
                    return null;
                }
                catch (Exception e)
                {

                }
                // Only the catch above leads here, so any swallowed exception surfaces to the
                // binding as null.
                return null;
            }
            else
            {
                // This branch runs when value is null, or is vital signs for parameters 31 to 36,
                // so parameter 22 always returns "N/A" here.
                if ((string)parameter == "22")
                {
                    string str = string.Empty;
                    if (((string)value == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    return str;
                }

                else if ((string)parameter == "31")
                {
                    string str = string.Empty;
                    // Each parameter 31 to 36 yields "N/A" for null or an empty string.
                    if (((value as string) == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    else
                    {
                        // HRreferenceRange must be non-null: Split runs before the try, so a null
                        // range throws out of Convert instead of giving an empty string.
                        VitalSigns vitalSigns = value as VitalSigns;
                        // The reference range is expected as "low-high", e.g. "60-100". A missing
                        // part or a non-numeric part is swallowed by the catch and gives an empty
                        // string.
                        var HR = vitalSigns.HRreferenceRange.Split('-');
                        try
                        {

                            // decimal.Parse allows surrounding white space, so "60 - 100" still
                            // parses. Only the first two parts are used, so "60-100-120" is read
                            // as 60 to 100. A leading minus sign splits off, leaving an empty
                            // first part that fails to parse.
                            decimal HRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal HRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            decimal ActualHR = Math.Round(decimal.Parse(vitalSigns.HR.ToString()));

                            // Values are rounded first, so HR 100.4 against "60-100" rounds to 100
                            // and is not High. Values inside the range return an empty string.
                            if ((ActualHR > HRRangeHigh) && (ActualHR > HRRangeLow))
                            {
                                // Both comparisons must hold. With a reversed range "100-60", a
                                // rate of 80 is neither High nor Low, 110 is High and 50 is Low.
                                str = "High";
                            }

                            // High and Low cannot both hold for one reading, so this check never
                            // overwrites a High.
                            if ((ActualHR < HRRangeLow) && (ActualHR < HRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    // Returns "High" or "Low", "N/A" for null, and an empty string for an in-range
                    // reading or any parse failure.
                    return str;
                }
                else if ((string)parameter == "32")
                {
                    string str = string.Empty;
                    if (((value as string) == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    else
                    {
                        VitalSigns vitalSigns = value as VitalSigns;



                        // Respiratory rate uses the same "low-high" rule as heart rate above.
                        var HR = vitalSigns.RRreferenceRange.Split('-');
                        try
                        {

                            decimal RRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal RRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            // The reading goes through ToString and decimal.Parse, so it must
                            // render as a plain number in the current culture to be flagged.
                            decimal ActualRR = Math.Round(decimal.Parse(vitalSigns.RR.ToString()));

                            if ((ActualRR > RRRangeHigh) && (ActualRR > RRRangeLow))
                            {
                                str = "High";
                            }

                            if ((ActualRR < RRRangeLow) && (ActualRR < RRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return str;
                }
                else if ((string)parameter == "33")
                {
                    string str = string.Empty;
                    if (((value as string) == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    else
                    {
                        // As with heart rate, the range string must be non-null because Split runs
                        // outside the try.
                        VitalSigns vitalSigns = value as VitalSigns;



                        // BP is compared as one number after parsing, so a reading like "120/80"
                        // fails to parse and gives an empty string.
                        var HR = vitalSigns.BPreferenceRange.Split('-');
                        try
                        {

                            decimal RRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal RRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            decimal ActualRR = Math.Round(decimal.Parse(vitalSigns.BP.ToString()));

                            if ((ActualRR > RRRangeHigh) && (ActualRR > RRRangeLow))
                            {
                                str = "High";
                            }

                            if ((ActualRR < RRRangeLow) && (ActualRR < RRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return str;
                }
                else if ((string)parameter == "34")
                {
                    string str = string.Empty;
                    if (((value as string) == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    else
                    {
                        VitalSigns vitalSigns = value as VitalSigns;



                        // SpO2 is flagged against its own "low-high" range using the same
                        // rounding.
                        var HR = vitalSigns.SPO2referenceRange.Split('-');
                        try
                        {

                            decimal RRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal RRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            // With "95-100", 99.6 rounds to 100 and is not High, while 94.4 rounds
                            // to 94 and is Low.
                            decimal ActualRR = Math.Round(decimal.Parse(vitalSigns.SPO2.ToString()));

                            if ((ActualRR > RRRangeHigh) && (ActualRR > RRRangeLow))
                            {
                                str = "High";
                            }

                            if ((ActualRR < RRRangeLow) && (ActualRR < RRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return str;
                }
                else if ((string)parameter == "35")
                {
                    string str = string.Empty;
                    if (((value as string) == "") || (value == null))

                    {
                        str = "N/A";
                    }
                    else
                    {
                        VitalSigns vitalSigns = value as VitalSigns;

                        // TempreferenceRange must be non-null for the same reason as the other
                        // ranges.
                        var HR = vitalSigns.TempreferenceRange.Split('-');
                        try
                        {

                            decimal RRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal RRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            // Rounding to a whole degree loses precision. Against "36-37.5" the
                            // upper bound rounds to 38, so 37.9 rounds to 38 and is not flagged.
                            decimal ActualRR = Math.Round(decimal.Parse(vitalSigns.Temp.ToString()));

                            if ((ActualRR > RRRangeHigh) && (ActualRR > RRRangeLow))
                            {
                                str = "High";
                            }

                            if ((ActualRR < RRRangeLow) && (ActualRR < RRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return str;
                }
                else if ((string)parameter == "36")
                {
                    string str = string.Empty;
                    if (((value as string) == "") || (value == null))
                    {
                        str = "N/A";
                    }
                    else
                    {
                        VitalSigns vitalSigns = value as VitalSigns;


                        // Glucose uses the same "low-high" reference rule, ending in High, Low or
                        // an empty string.
                        var HR = vitalSigns.GlucosereferenceRange.Split('-');
                        try
                        {

                            decimal RRRangeLow = Math.Round(decimal.Parse(HR[0].ToString()));
                            decimal RRRangeHigh = Math.Round(decimal.Parse(HR[1].ToString()));
                            // With "70-140", banker's rounding turns 140.5 into 140, which is not
                            // High, while 141.5 becomes 142, which is High.
                            decimal ActualRR = Math.Round(decimal.Parse(vitalSigns.Glucose.ToString()));

                            if ((ActualRR > RRRangeHigh) && (ActualRR > RRRangeLow))
                            {
                                str = "High";
                            }

                            if ((ActualRR < RRRangeLow) && (ActualRR < RRRangeHigh))
                            {
                                str = "Low";
                            }
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return str;
                }
                else
                {
                    // Reached by a null value with any parameter other than 22 and 31 to 36, e.g.
                    // a null CodeableConcept with "1".
                    return null;
                }
            }
        }

        /// <summary>
        /// The value must be a bool, and the result is the int 1 or 0 whatever targetType asks for.
        /// A null value throws while unboxing, and a non-bool throws an InvalidCastException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value) ? 1 : 0;
        }

        /// <summary>
        /// Only the exact strings "31" to "36" count. A non-string parameter becomes null through
        /// as and is never a flag.
        /// </summary>
        private static bool IsVitalSignsFlag(object parameter)
        {
            string p = parameter as string;
            return p == "31" || p == "32" || p == "33" || p == "34" || p == "35" || p == "36";
        }
    }
}
