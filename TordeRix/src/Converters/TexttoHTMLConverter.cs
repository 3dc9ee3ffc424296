/*
 * Converts plain-text line breaks into HTML break tags for display.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    class TexttoHTMLConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var textvalue = (string)value;
            // CRLF is replaced first so it becomes one tag, not two: "a\r\nb" gives "a<br />b".
            var result = textvalue.Replace("\r\n", "<br />").Replace("\r", "<br />").Replace("\n", "<br />");
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
