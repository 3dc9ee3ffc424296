/*
 * Chooses a row template by position: the item's index in the ListView's ItemsSource, which must
 * be a List<object>, picks UnevenTemplate for odd indexes and EvenTemplate for even ones.
 */
using System;
using Xamarin.Forms;
using System.Collections.Generic;
namespace TordeRix.CustomControls
{
    public class AlternateColorDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate EvenTemplate { get; set; }
        public DataTemplate UnevenTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {

            var listItem = (List<object>)((ListView)container).ItemsSource;
            // A non-string item is looked up as null; if no null is listed, -1 % 2 is -1, giving
            // UnevenTemplate.
            int index = listItem.IndexOf(item as string);
            if (index % 2 != 0)
            {
                return UnevenTemplate;
            }
            else
            {
                return EvenTemplate;
            }

        }
    }
}
