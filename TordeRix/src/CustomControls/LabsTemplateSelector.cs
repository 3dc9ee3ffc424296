/*
 * Holds a template selector that returns NormaltTemplate for every item, and a converter that
 * colors a bound item by where it sits in an SfListView given as the converter parameter.
 */
using System;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;
using System.Globalization;

namespace TordeRix.CustomControls
{
    public class LabsTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ColorTemplate { get; set; }
        public DataTemplate NormaltTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return NormaltTemplate;
        }
    }

    public class IndexToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // If the parameter isn't an SfListView, muDataGrid is null and the next line throws.
            var muDataGrid = (parameter as SfListView);
            var index = muDataGrid.DataSource.DisplayItems.IndexOf(value);
            // Indexes 0, 2 and 4 get the tint and 1 and 3 stay transparent; an item not found
            // gives -1, which is odd, so transparent.
            if(index % 2 == 0)
            {
                return Color.FromHex("#F1F8F9");
            }
            else
            {
                return Color.Transparent;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
