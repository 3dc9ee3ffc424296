/*
 * Shows a JSON array handed in through the bindable ItemSource property. The change callback
 * copies that array reference into TestList, which raises PropertyChanged so bindings in the
 * view's content can refresh. The constructor points the content's binding context at the view
 * itself so those bindings resolve against this instance. LoadDataTemplate builds, in code, a
 * ViewCell row of four labels whose texts are bound to fields of each item.
 */
using System;
using Newtonsoft.Json.Linq;
using TordeRix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummaryView : ContentView
    {
        /// <summary>
        /// Registers ItemSource as a bindable property of type JArray, so it can be set from a
        /// binding; each change of value runs OnItemSourceChanged.
        /// </summary>
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(JArray), typeof(SummaryView), propertyChanged: OnItemSourceChanged);

        private JArray _TestList;

        /// <summary>
        /// Raises PropertyChanged under the name TestList on every set, so any binding on it is
        /// notified even when the same array is assigned again.
        /// </summary>
        public JArray TestList
        {
            get { return _TestList; }
            set { _TestList = value; OnPropertyChanged(); }
        }

        public JArray ItemSource
        {
            get { return (JArray)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }

        public SummaryView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates Content. Only the content's context
            // is set, so bindings placed on the SummaryView itself, such as ItemSource, still
            // resolve against the context inherited from its parent.
            Content.BindingContext = this;
        }

        private static async void OnItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static and shared by every instance, so the instance is taken from
            // the bindable argument.
            if (bindable is SummaryView listTemplateView)
            {
                // When ItemSource becomes null, TestList keeps its previous array.
                if (listTemplateView.ItemSource != null)
                {
                    listTemplateView.TestList = new JArray();
                    // TestList ends up holding the same JArray object as ItemSource, not a copy,
                    // so changes made through either one show in both.
                    listTemplateView.TestList = listTemplateView.ItemSource;
                    Console.WriteLine("somethignnnn");
                }
            }
        }

        /// <summary>
        /// The factory runs once for each cell the template creates. Each cell is a grid with one
        /// row and four columns of equal star width, so each label gets a quarter of the row.
        /// </summary>
        private DataTemplate LoadDataTemplate()
        {
            return new DataTemplate(() =>
                    {
                    Grid mainTpl = new Grid { Margin = new Thickness(5, 0) };
                    mainTpl.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                    mainTpl.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    mainTpl.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    mainTpl.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    mainTpl.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                    // The font family is read from the application's resources under
                    // PopinsRegularFont, so that key must be present there. Int32.Parse("12")
                    // gives a font size of 12.
                    Label observationTypeLbl = new Label
                    {
                        FontFamily = (string)Application.Current.Resources["PopinsRegularFont"],
                        FontSize = Int32.Parse("12"),
                        TextColor = Color.FromRgba(0.4666666686534882, 0.4666666686534882, 0.4666666686534882, 1),
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.StartAndExpand
                    };
                    Grid.SetRow(observationTypeLbl, 0);
                    Grid.SetColumn(observationTypeLbl, 0);
                    // Binding paths carry no source, so they resolve against the item the cell is
                    // bound to.
                    observationTypeLbl.SetBinding(Label.TextProperty, new Binding("observationType"));
                    mainTpl.Children.Add(observationTypeLbl);

                    Label observationValueLbl = new Label
                    {
                        FontFamily = (string)Application.Current.Resources["PopinsRegularFont"],
                        FontSize = Int32.Parse("12"),
                        TextColor = Color.FromRgba(0.2, 0.2, 0.2, 1),
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    Grid.SetRow(observationValueLbl, 0);
                    Grid.SetColumn(observationValueLbl, 1);
                    // The observationValue field is passed through the ObservationConverter taken
                    // from application resources, with "3" as its parameter.
                    observationValueLbl.SetBinding(Label.TextProperty, new Binding() { Path = "observationValue", Converter = (IValueConverter)Application.Current.Resources["ObservationConverter"], ConverterParameter = "3" });
                    mainTpl.Children.Add(observationValueLbl);

                    Label unitsLbl = new Label
                    {
                        FontFamily = (string)Application.Current.Resources["PopinsRegularFont"],
                        FontSize = Int32.Parse("12"),
                        TextColor = Color.FromRgba(0.2, 0.2, 0.2, 1),
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    Grid.SetRow(unitsLbl, 0);
                    Grid.SetColumn(unitsLbl, 2);
                    // Column 2 shows the item's referenceRange field.
                    unitsLbl.SetBinding(Label.TextProperty, new Binding() { Path = "referenceRange" });
                    mainTpl.Children.Add(unitsLbl);

                    Label referenceRangeLbl = new Label
                    {
                        FontFamily = (string)Application.Current.Resources["PopinsRegularFont"],
                        FontSize = Int32.Parse("12"),
                        TextColor = Color.FromRgba(0.9215686321258545, 0, 0.545098066329956, 1),
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    Grid.SetRow(referenceRangeLbl, 0);
                    Grid.SetColumn(referenceRangeLbl, 3);
                    // Column 3 shows the item's units field.
                    referenceRangeLbl.SetBinding(Label.TextProperty, new Binding { Path = "units" });
                    mainTpl.Children.Add(referenceRangeLbl);

                    StackLayout masterStack = new StackLayout();
                    masterStack.Children.Add(mainTpl);

                    // The grid sits in a StackLayout inside a ViewCell, so the template produces a
                    // Cell for the list control that uses it.
                    var viewCell = new ViewCell();
                    viewCell.View = masterStack;
                    return viewCell;
                }
                    );
        }
    }
}
