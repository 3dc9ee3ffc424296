// Stands in for Syncfusion's SfAutoComplete (namespace Syncfusion.SfAutoComplete.XForms): it holds its
// DataSource, SelectedItem and Text (both two-way) and its settings. Nothing is drawn.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.SfAutoComplete.XForms
{
    /// <summary>
    /// Text never filters DataSource into suggestions, as Syncfusion's control does by
    /// SuggestionMode. Each enum keeps only one of Syncfusion's members.
    /// </summary>
    public enum AutoCompleteMode { Append }

    public enum SuggestionMode { Contains }

    public class SfAutoComplete : View
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfAutoComplete));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfAutoComplete), null, BindingMode.TwoWay);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfAutoComplete), string.Empty, BindingMode.TwoWay);

        public IEnumerable DataSource { get => (IEnumerable)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Watermark { get; set; }
        public string DisplayMemberPath { get; set; }
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public SuggestionMode SuggestionMode { get; set; }
    }
}
