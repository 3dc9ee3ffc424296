/*
 * Builds a display name from a list of Fhir HumanName entries: the first entry's given names and
 * its family name, plus a maiden family name in parentheses when one exists. Any failure yields
 * null.
 */
using TordeRix.Models.Fhir;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    public class PatientNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try

            {
               var list = ((List<HumanName>)value);
 
                // Use is matched against the enum's name string "Maiden", and the first matching
                // entry supplies the part in parentheses.
                var maidenname = list.Find(x => x.Use== Use.Maiden.ToString())?.Family?[0];
                // The first entry is used whatever its Use, and an empty list throws here, which
                // returns null.
                var name = (list)[0];
                var getname = string.Empty;
               
                // Each given name is followed by a space, so Given ["A", "B"] yields "A B " before
                // the family part.
                foreach (string g in name.Given)
                {
                    getname += g + " ";
                }
                
            
                getname += name.Family[0];
            
                if (null != maidenname)
                getname += $" ({maidenname})";


                return (getname);
            }
            catch (Exception e)
            {

            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value) ? 1 : 0;
        }
    }
}
