/*
 * Turns a start DateTime into the time elapsed until now, shown as an hours counter for parameter
 * "1" or as a traffic-light colour name for parameter "2"; any other parameter gives null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    class LOSConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // 1 to show hours counter
            // 2 to show colour

            DateTime startTime = (DateTime)value;

            // The subtraction ignores DateTimeKind, so the start time is compared directly against
            // local now.
            TimeSpan span = DateTime.Now.Subtract(startTime);

            if ((string)parameter == "1")
            {
                if (span.Days > 0)
                {

                    // hh is the hours part of the span, not total hours: 1 day, 2 h and 5 min
                    // gives "1 Days 02:05".
                    return $"{span.Days} Days {span.ToString("hh\\:mm")}";
                }

                return span.ToString("hh\\:mm");
            }

            if ((string)parameter == "2")
            {
                // Both checks are strict: 45 minutes gives Gold, exactly 90 is still Gold, 91
                // gives Red, and 30 or less gives LimeGreen.
                if (span.TotalMinutes > 90)
                {
                    return "Red";
                }

                if (span.TotalMinutes > 30)
                {
                    return "Gold";
                }

                return "LimeGreen";
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
