/*
 * Passes values through unchanged in both directions, so a binding can route through it without
 * altering data; each method returns the incoming value as is.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    class DebugConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {

            }
            catch(Exception e)
            {

            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return value;
            }
            catch (Exception e)
            {

            }
            return null;
        }
    }
}
