/*
 * Maps a boolean to chat message layout and styling chosen by a numeric string parameter: 1 gives
 * End or Start layout, 2 the bubble colour, 3 the text colour and 4 the text alignment, with the
 * true case listed first. Parameter 5 returns false for a null or empty string, and other
 * combinations return null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    public class ChatMessageDetailsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // The parameter must be a numeric string, and no catch surrounds this parse, so other
            // text throws.
            int val = int.Parse((string)parameter);
            if (val == 1 && (bool)value)
            {
                return LayoutOptions.End;
            }
            else if (val == 1 && !(bool)value)
            {
                return LayoutOptions.Start;
            }
            else if (val == 2 && (bool)value)
            {
                return Color.SkyBlue;
            }
            else if (val == 2 && !(bool)value)
            {
                return Color.FromHex("#f4f7f9");
            }
            else if (val == 3 && (bool)value)
            {
                return Color.White;
            }
            else if (val == 3 && !(bool)value)
            {
                return Color.Black;
            }
            else if (val == 4 && (bool)value)
            {
                return TextAlignment.End;
            }
            else if (val == 4 && !(bool)value)
            {
                return TextAlignment.Start;
            }
            else if ((val == 5 && (string)value == null) || (val == 5 && (string)value == ""))
            {
                return false;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack turns a boolean into 1 or 0 and ignores the parameter.
            return ((bool)value) ? 1 : 0;
        }
    }
}
