/*
 * Maps a gender string to an icon resource name: "male" in any letter case gives male_icon, and
 * every other string gives female_icon.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    public class GenderIconConverter : IValueConverter
    {
        //Used to Get icons in UniversalPatientList as per the patient gender
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return ((string)value).ToLower() == "male" ? "male_icon" : "female_icon";
            }
            catch (Exception e)
            {
                // A null or non-string value throws inside the try, so the converter falls back to
                // the male icon.
                return "male_icon";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((string)value).ToLower() == "male" ? "male_icon" : "female_icon";
        }


    }
}
