/*
 * Builds the triage summary page and, in code, the data template for each note item. Each item
 * stacks a timestamp row with a clock icon, a one-unit divider and a four-column grid showing
 * created date, first author reference, description and first coding display. Tapping an item
 * sends the bound item to the view model's SelectResourceCommand. Fonts and converters come from
 * page resources first, then application resources.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriagaSummaryPage : ContentPage
    {
        public TriagaSummaryPage()
        {
            InitializeComponent();

            this.PreparePageTitle(Strings.TitleTriageSummary);
        }

        /// <summary>
        /// Reads the parameter from the sender's first gesture recognizer, which the template sets
        /// up as the only one, so adding a recognizer ahead of it would change what gets passed.
        /// BindingContext must be a TriagaSummaryViewModel, or the call fails with a null
        /// reference.
        /// </summary>
        void TapNoteGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            (BindingContext as ViewModels.TriagaSummaryViewModel).SelectResourceCommand.Execute(((sender as View).GestureRecognizers[0] as TapGestureRecognizer).CommandParameter);
        }

        object GetStaticResource(string key)
        {
            // Page resources win over application resources with the same key; a key missing from
            // both makes the application dictionary's indexer throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            return Application.Current.Resources[key];
        }

        DataTemplate CreateNoteItemTemplate()
        {
            // The factory runs once per item, so every item gets its own layout, recognizer and
            // resource lookups.
            return new DataTemplate(() =>
            {
                var itemLayout = new StackLayout { Spacing = 10 };

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += TapNoteGestureRecognizer_Tapped;
                // The "." path binds to the item's own BindingContext, so the handler passes the
                // whole item, not a property of it.
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                itemLayout.GestureRecognizers.Add(tapGestureRecognizer);

                var periodLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 10,
                    Margin = new Thickness(10, 0)
                };

                periodLayout.Children.Add(new Image
                {
                    Source = ImageSource.FromFile("time_icon.png"),
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 20,
                    WidthRequest = 20,
                    HorizontalOptions = LayoutOptions.Start
                });

                var periodLabel = new Label
                {
                    FontSize = 14,
                    FontFamily = (string)GetStaticResource("MontserratRegularFont"),
                    TextColor = Color.FromHex("#EC1092"),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The converter runs first, with parameter "3", and the string format is then
                // applied to the converter's output rather than to the raw Created value.
                periodLabel.SetBinding(Label.TextProperty, new Binding("Resource.Created",
                    converter: (IValueConverter)GetStaticResource("EncounterPeriodConverter"),
                    converterParameter: "3",
                    stringFormat: "{0:MM/dd/yyyy HH:mm:ss}"));
                periodLayout.Children.Add(periodLabel);

                itemLayout.Children.Add(periodLayout);

                itemLayout.Children.Add(new BoxView
                {
                    BackgroundColor = Color.LightGray,
                    HeightRequest = 1,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                });

                var detailsGrid = new Grid
                {
                    Margin = new Thickness(10, 0),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // One fixed 40-unit row; the four equal 2.5-star columns each take a quarter of
                // the width.
                detailsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });

                // Shares the font and layout settings of the detail labels, placing each in row 0
                // at the given column.
                Label CreateDetailLabel(Binding binding, Color textColor, int column)
                {
                    var label = new Label
                    {
                        FontFamily = (string)GetStaticResource("MontserratRegularFont"),
                        FontSize = 14,
                        TextColor = textColor,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Start
                    };
                    Grid.SetRow(label, 0);
                    Grid.SetColumn(label, column);
                    label.SetBinding(Label.TextProperty, binding);
                    return label;
                }

                detailsGrid.Children.Add(CreateDetailLabel(new Binding("Resource.Created", stringFormat: "{0:MM/dd/yyyy}"), Color.FromHex("#777777"), 0));
                // If Author is empty or null, the indexed path does not resolve and the label
                // stays blank instead of throwing; the same holds for the coding path below.
                detailsGrid.Children.Add(CreateDetailLabel(new Binding("Resource.Author[0].Reference"), Color.FromHex("#333333"), 1));
                detailsGrid.Children.Add(CreateDetailLabel(new Binding("Resource.Description"), Color.FromHex("#333333"), 2));
                detailsGrid.Children.Add(CreateDetailLabel(new Binding("Resource.Type.Coding[0].Display"), Color.FromHex("#EB008B"), 3));

                itemLayout.Children.Add(detailsGrid);

                // The outer stack is the item's root view, and it carries the tap recognizer.
                return itemLayout;
            });
        }
    }
}
