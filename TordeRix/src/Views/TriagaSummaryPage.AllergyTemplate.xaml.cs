/*
 * Builds, in code, the item template for an allergy list: each item becomes a rounded frame
 * holding a tappable header row (substance name plus a state icon) above a details grid of six
 * caption/value rows. Everything shown is bound by path to the item the template is applied to, so
 * the item supplies Substance, LabelColor, StateIcon, Expanded and the six detail values. The
 * details grid is shown only while the item's Expanded value is true. A tap on the header raises
 * selectedAllergyList_Tapped and hands it the item itself, so toggling details goes through the
 * item's own properties.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// DataTemplate runs this factory lambda once for every item it inflates, so each row gets
        /// its own new frame, labels and tap recognizer. The font keys are read from
        /// Application.Current.Resources on each run, so they must exist there by the time the list
        /// first renders.
        /// </summary>
        private object LoadDataTemplate() => new DataTemplate(() =>
        {
            // Margin 5 spaces neighbouring cards apart, and Padding 5 keeps the content off the
            // rounded edge.
            var frame = new CustomControls.CustomFrame()
            {
                Margin = 5,
                HasShadow = false,
                Padding =5,
                HorizontalOptions =LayoutOptions.FillAndExpand,
            };
            frame.SetValue(CustomControls.CustomFrame.CornerRadiusProperty, new CornerRadius(5));

            // Vertical stack with zero padding: the header comes first and the details grid is
            // appended under it at the end.
            var root = new StackLayout();
            root.HorizontalOptions = LayoutOptions.FillAndExpand;
            root.Padding = 0;

            // Horizontal header: the substance label sits at the start and the icon's EndAndExpand
            // pushes it to the far right of the same row.
            var header = new StackLayout();
            header.Orientation = StackOrientation.Horizontal;
            header.Margin = 10;

            Image icon = new Image();

            // Only the header carries the recognizer, so taps on the expanded details grid do not
            // raise the handler.
            var tapGestureRocognizer = new TapGestureRecognizer();
            tapGestureRocognizer.Tapped += selectedAllergyList_Tapped;

            // The "." path binds CommandParameter to the whole bound item, which reaches the
            // Tapped handler as the event's parameter and tells it which entry was tapped.
            tapGestureRocognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            header.GestureRecognizers.Add(tapGestureRocognizer);

            Label substance = new Label()
            {               
                FontFamily = (string)Application.Current.Resources["MontserratMediumFont"],
                FontSize = 14,
            };
            substance.SetBinding(Label.TextProperty, "Substance");
            // The text colour comes from the item, so each entry can colour its own substance
            // name.
            substance.SetBinding(Label.TextColorProperty, "LabelColor");

            Grid.SetRow(substance, 0);
            Grid.SetColumn(substance, 0);
            substance.HorizontalOptions = LayoutOptions.StartAndExpand;
            substance.VerticalOptions = LayoutOptions.CenterAndExpand;

            // A fixed 10 by 10 request keeps the state icon small whatever image StateIcon
            // supplies.
            icon.HorizontalOptions = LayoutOptions.EndAndExpand;
            icon.HeightRequest = 10;
            icon.WidthRequest = 10;
            icon.VerticalOptions = LayoutOptions.CenterAndExpand;
            icon.SetBinding(Image.SourceProperty, "StateIcon");
            Grid.SetRow(icon, 0);
            Grid.SetColumn(icon, 1);
            header.Children.Add(substance);
            header.Children.Add(icon);
            root.Children.Add(header);

            // Details block: captions on the left, bound values on the right, one allergy
            // attribute per row.
            Grid grid = new Grid()
            {
                RowSpacing = 5,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // When Expanded is false the grid is hidden and takes no space in the stack, so the
            // card collapses to its header alone.
            grid.SetBinding(Grid.IsVisibleProperty, "Expanded");

            // Row 0 is fixed at 1 unit for the divider line; rows 1 to 6 are Auto and size to
            // their labels.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Two columns at 5* each split the width evenly. On a 300-wide grid, for example, each
            // column gets 150.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });

            // The divider is a 1-high grey strip that sits in row 0 between the header and the
            // detail rows.
            BoxView BoxView = new BoxView()
            {
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("DEDEDE")
            };
            Grid.SetRow(BoxView, 0);
            // Spanning both columns stretches the divider across the full card width.
            Grid.SetColumnSpan(BoxView, 2);

            grid.Children.Add(BoxView);

            // Captions are fixed text in column 0. This first caption has a top margin of 0, while
            // the later ones use 5, because it sits directly under the divider.
            Label category_t = new Label
            {
                Text = "Category",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 0, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(category_t, 1);
            Grid.SetColumn(category_t, 0);

            grid.Children.Add(category_t);
            Label reaction_t = new Label
            {
                Text = "Reaction",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(reaction_t, 2);
            Grid.SetColumn(reaction_t, 0);

            grid.Children.Add(reaction_t);
            Label status_t = new Label
            {
                Text = "Status",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(status_t, 3);
            Grid.SetColumn(status_t, 0);

            grid.Children.Add(status_t);
            // The caption in row 4 pairs with the value label bound to "Criticality" in the same
            // row.
            Label Critically_t = new Label
            {
                Text = "Critically",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(Critically_t, 4);
            Grid.SetColumn(Critically_t, 0);

            grid.Children.Add(Critically_t);
            Label Onset_t = new Label
            {
                Text = "Onset",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(Onset_t, 5);
            Grid.SetColumn(Onset_t, 0);

            grid.Children.Add(Onset_t);
            Label Recorded_t = new Label
            {
                Text = "Recorded On",
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratRegularFont"],
                FontSize = 14,
                Margin = new Thickness(10, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(Recorded_t, 6);
            Grid.SetColumn(Recorded_t, 0);

            grid.Children.Add(Recorded_t);

            // Value labels mirror the captions: same rows, column 1, aligned to the end, and a
            // semibold font to set them apart. Their right margin of 20 matches the captions'
            // margin.
            Label category = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(category, 1);
            Grid.SetColumn(category, 1);

            // Each value is bound to the item by property name, and the binding fills the label
            // once the frame's binding context is set to the item.
            category.SetBinding(Label.TextProperty, "Category");

            grid.Children.Add(category);
            Label reaction = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(reaction, 2);
            Grid.SetColumn(reaction, 1);

            reaction.SetBinding(Label.TextProperty, "Reaction");

            grid.Children.Add(reaction);
            Label Status = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(Status, 3);
            Grid.SetColumn(Status, 1);

            // Binding paths are case-sensitive, so this one resolves only against a property named
            // exactly "status".
            Status.SetBinding(Label.TextProperty, "status");

            grid.Children.Add(Status);
            Label critically = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(critically, 4);
            Grid.SetColumn(critically, 1);

            critically.SetBinding(Label.TextProperty, "Criticality");

            grid.Children.Add(critically);
            Label onset = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(onset, 5);
            Grid.SetColumn(onset, 1);

            onset.SetBinding(Label.TextProperty, "Onset");

            grid.Children.Add(onset);
            Label recorded = new Label
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = (string)Application.Current.Resources["MontserratSemiBoldFont"],
                FontSize = 14,
                Margin = new Thickness(0, 5, 20, 5),
                TextColor = Color.FromHex("333333")
            };
            Grid.SetRow(recorded, 6);
            Grid.SetColumn(recorded, 1);

            // No StringFormat is applied, so the date shows as whatever text the bound value
            // converts to.
            recorded.SetBinding(Label.TextProperty, "RecordedDate");

            grid.Children.Add(recorded);

            // The grid is added after the header so the details open beneath it.
            root.Children.Add(grid);
            frame.Content = root;

            // The frame is the template's root view, and its binding context, the list item, flows
            // down to every bound child.
            return frame;
        });
    }
}
