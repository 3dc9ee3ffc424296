/*
 * Maps a priority code string to a colour: imm gives Red, emg DarkOrange, urg Gold and s-urg a hex
 * blue, while null and any other code give Gray. ConvertBack returns the value unchanged.
 */
using System;
using System.Globalization;
using TordeRix.Models;

using Xamarin.Forms;

namespace TordeRix.Converters
{
    class PriorityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string val = (string)value;

            if (val == null)
            {
                return "Gray";
            }

            // Matching is exact and case-sensitive, so "IMM" falls through to Gray.
            if (val == "imm")
            {
                return "Red";
            }

            if (val == "emg")
            {
                return "DarkOrange";
            }

            if (val == "urg")
            {
                return "Gold";
            }

            if (val == "s-urg")
            {
                return "#0066cc";
            }
            
            return "Gray";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
