using TordeRix.Models;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace TordeRix.Converters
{
    //Converter To check the satus AddRemoveNotification as active/inactive
    public class NotificationConverter : IValueConverter
    {
        /// <summary>
        /// Converts Source Object to DestinationObject
        /// </summary>
        /// <param name="value">Source Object</param>
        /// <param name="targetType">Destination Type</param>
        /// <param name="parameter">Converter Logic Param</param>
        /// <param name="culture"></param>
        /// <returns>Destination Object</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null Check
            if (value == null)
            {
                return false;
            }

            // The boxed value must be an int. An enum or other boxed type throws
            // InvalidCastException.
            int notificationStatus = (int)value;

            if (notificationStatus == (int)NotifyParameter.None)
            {
                return false;
            }

            if (notificationStatus == (int)NotifyParameter.All)
            {
                return true;
            }

            // Both All and Abnormal count as active. Critical and unknown values count as
            // inactive.
            if (notificationStatus == (int)NotifyParameter.Abnormal)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts to source type
        /// </summary>
        /// <param name="value">Value to be converted</param>
        /// <param name="targetType">source dataype</param>
        /// <param name="parameter">parameter for convert back logic</param>
        /// <param name="culture"></param>
        /// <returns>Returns unchanged object as is</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // return object as is
            return value;
        }
    }
}
