/*
 * Computes whole years of age from a birth date given as a DateTime or a parseable string, for
 * one-way binding; a null value, unparseable text or any other exception yields null instead of an
 * age.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    class AgefromDOBConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return null;
                }

                DateTime date;
                if (value.GetType() == typeof(DateTime))
                {
                    date = (DateTime)value;
                }
                else
                {
                    date = DateTime.Parse((string)value);
                }

                var today = DateTime.Today;
                var age = today.Year - date.Year;

                // Subtracting years alone overcounts before the birthday: born in June and checked
                // in March 24 years later, age starts at 24, and because the birth date is after
                // today moved back 24 years, it drops to 23.
                if (date.Date > today.AddYears(-age)) age--;

                return age;
            }
            catch (Exception e)
            {

            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
         
                throw new NotImplementedException();
        }
    }
}
