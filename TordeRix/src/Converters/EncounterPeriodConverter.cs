/*
 * Extracts dates for encounter display, with the operation chosen by a numeric string parameter: 1
 * returns a Period's Start, 2 its End, 3 re-parses a DateTime through its string form, and 4
 * parses a date string. A null value, an unrecognized parameter or any exception inside the
 * branches returns null.
 */
using TordeRix.Models.Fhir;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    public class EncounterPeriodConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This parse runs before the try block, so a non-numeric or null parameter throws
            // instead of returning null.
            int val = int.Parse((string)parameter);
            try
            {
                if (val == 1)
                {
                    Period period = (Period)value;
                    if (period != null)
                    {
                        var Start = period.Start;
                        return period.Start;
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (val == 2)
                {
                    Period period = (Period)value;
                    if (period != null)
                    {
                        var End = period.End;
                        // An End equal to DateTime.MinValue is treated as unset and falls through
                        // to the final null.
                        if (period.End != DateTime.MinValue)
                        {
                            return period.End;
                        }
                    }
                    else
                    {
                        return null;
                    }

                }
                else if (val == 3)
                {
                    if (value != null)
                    {
                        // The round trip formats and parses with the current culture, so any part
                        // the default format omits, such as fractional seconds, is lost.
                        return DateTime.Parse(((DateTime)value).ToString());
                    }
                    else
                    {
                        return null;
                    }


                }
                else if (val == 4)
                {
                    if (value != null)
                    {
                        return DateTime.Parse((string)value);
                    }
                    else
                    {
                        return null;
                    }


                }

                return null;
            }
            catch (Exception e)
            {

            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack maps a boolean to 1 or 0 and does not depend on the parameter.
            return (((bool)value) ? 1 : 0);
        }
    }
}
