/*
 * Builds in code the item template for conditionListView on this page. Each item becomes a rounded
 * card with a tappable header row, which shows the item's bound Text and StateIcon, above a
 * four-row detail grid that is shown only while the item's Expanded value is true. Tapping a
 * header raises selectedConditionList_Tapped, with the tapped item itself passed as the tap's
 * parameter. All values come from data bindings against each item's BindingContext, so the
 * template keeps no state of its own.
 */
using Newtonsoft.Json;
using TordeRix.CustomControls;
using TordeRix.Models;
using TordeRix.ViewModels;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Syncfusion.SfChart.XForms.BarSeries;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// Only creates and assigns the template; the controls below are built later by the factory
        /// lambda, each time the list asks for a row.
        /// </summary>
        private void CreateConditionUI()
        {

            // The lambda runs once per realised row, so every row gets its own controls. The bound
            // item needs Text, LabelColor, StateIcon, Expanded, Category, Status, Verified and
            // Onset; a path the item lacks leaves that control at its default value instead of
            // throwing.
            DataTemplate indicatorTemplate = new DataTemplate(() => {

                // The card around each row; the margin of 5 keeps neighbouring cards apart, since
                // shadows are turned off.
                CustomFrame frame = new CustomFrame
                {
                    Margin = 5,
                    HasShadow = false,
                    CornerRadius = 5,
                    Padding = 5,
                    HorizontalOptions = LayoutOptions.FillAndExpand

                };
                // Vertical container with the header first and the detail grid second, so hiding
                // the grid shrinks the card to just its header.
                StackLayout mainStackLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                };

                StackLayout stackLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = 10
                };
                // A new recognizer per row, but every row subscribes the same page method, so one
                // handler serves all items.
                var tapEventgesture = new TapGestureRecognizer();
                tapEventgesture.Tapped += selectedConditionList_Tapped;

                // The "." path binds the whole item as CommandParameter, and Xamarin.Forms hands
                // that value to Tapped handlers in TappedEventArgs.Parameter, which is how the
                // handler can tell which item was tapped.
                tapEventgesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                // Attached to the header row only, so taps on the detail grid do not reach the
                // handler.
                stackLayout.GestureRecognizers.Add(tapEventgesture);

                // The cast needs the resource to be an OnPlatform<string>; a missing key or a
                // value of another type throws while the row is being built.
                Label typeLabel = new Label
                {
                    FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratSemiBoldFont"],
                    FontSize= (double)new FontSizeConverter().ConvertFromInvariantString("14"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,

                };
                typeLabel.SetBinding(Label.TextProperty, "Text");
                Grid.SetRow(typeLabel, 0);
                Grid.SetColumn(typeLabel, 0);
                // Binding the colour lets each item set its own header text colour.
                typeLabel.SetBinding(Label.TextColorProperty, "LabelColor");
                stackLayout.Children.Add(typeLabel);

                // A 10 by 10 icon pushed to the right end, while the StartAndExpand title takes
                // the space on its left.
                Image stateIcon = new Image
                {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HeightRequest = 10,
                    WidthRequest = 10,
                    VerticalOptions = LayoutOptions.CenterAndExpand,

                };
                Grid.SetRow(stateIcon, 0);
                Grid.SetColumn(stateIcon, 1);
                stateIcon.SetBinding(Image.SourceProperty, "StateIcon");
                stackLayout.Children.Add(stateIcon);

                mainStackLayout.Children.Add(stackLayout);
                Grid grid = new Grid()
                {
                    RowSpacing = 5
                };
                // While Expanded is false the grid is hidden and takes no space; once it becomes
                // true the four detail rows appear under the header.
                grid.SetBinding(Grid.IsVisibleProperty, "Expanded");
                grid.HorizontalOptions = LayoutOptions.FillAndExpand;
                // Row 0 is a fixed height of 1 for the separator line; rows 1 to 4 are star-sized
                // and hold the caption and value pairs.
                grid.RowDefinitions.Add(new RowDefinition { Height = 1 });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                // Equal 5* weights split the width in half, e.g. a 300-wide grid gives each column
                // 150, less the column spacing.
                grid.ColumnDefinitions.Add(new ColumnDefinition{ Width = new GridLength(5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
                // A light grey line (222 of 255 in each channel) between the header and the
                // details.
                var separator = new BoxView
                {
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.FromRgba(222.0 / 255.0, 222.0 / 255.0, 222.0 / 255.0, 1)
                };
                Grid.SetRow(separator, 0);
                // Spanning both columns makes the line run across the full grid width.
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                // Column 0 holds the fixed captions Category, Status, Verified and Onset in rows 1
                // to 4; each bound value sits in column 1 of the same row, so the row indices must
                // stay paired.
                var categoryTitleLabel = new Label
                {
                    Text = "Category"
                };
                categoryTitleLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratRegularFont"];
                categoryTitleLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                // This caption has a top margin of 0, unlike the later captions with 5, because it
                // sits directly under the separator row.
                categoryTitleLabel.Margin = new Thickness(10, 0, 20, 5);
                Grid.SetRow(categoryTitleLabel, 1);
                Grid.SetColumn(categoryTitleLabel, 0);
                categoryTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                categoryTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                // Captions and values share a dark grey of 50 of 255 in each channel.
                categoryTitleLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                grid.Children.Add(categoryTitleLabel);

                var statusTitleLabel = new Label
                {
                    Text = "Status"
                };
                statusTitleLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratRegularFont"];
                statusTitleLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                statusTitleLabel.Margin = new Thickness(10, 5, 20, 5);
                Grid.SetRow(statusTitleLabel, 2);
                Grid.SetColumn(statusTitleLabel, 0);
                statusTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                statusTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                statusTitleLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                grid.Children.Add(statusTitleLabel);

                var verifiedTitleLabel = new Label
                {
                    Text = "Verified"
                };
                verifiedTitleLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratRegularFont"];
                verifiedTitleLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                verifiedTitleLabel.Margin = new Thickness(10, 5, 20, 5);
                Grid.SetRow(verifiedTitleLabel, 3);
                Grid.SetColumn(verifiedTitleLabel, 0);
                verifiedTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                verifiedTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                verifiedTitleLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                grid.Children.Add(verifiedTitleLabel);

                var onsetTitleLabel = new Label
                {
                    Text = "Onset"
                };
                onsetTitleLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratRegularFont"];
                onsetTitleLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                onsetTitleLabel.Margin = new Thickness(10, 5, 20, 5);
                Grid.SetRow(onsetTitleLabel, 4);
                Grid.SetColumn(onsetTitleLabel, 0);
                onsetTitleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
                onsetTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                onsetTitleLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                grid.Children.Add(onsetTitleLabel);

                // Despite its name, this label shows the item's Category, the value for the
                // caption in row 1.
                var descriptionLabel = new Label();
                descriptionLabel.SetBinding(Label.TextProperty, "Category");
                descriptionLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratSemiBoldFont"];
                descriptionLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumn(descriptionLabel, 1);
                // EndAndExpand right-aligns each value, and the right margin of 20 matches the
                // captions' right margin.
                descriptionLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                descriptionLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                descriptionLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                descriptionLabel.Margin = new Thickness(0, 5, 20, 5);
                grid.Children.Add(descriptionLabel);

                var statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, "Status");
                statusLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratSemiBoldFont"];
                statusLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                Grid.SetRow(statusLabel, 2);
                Grid.SetColumn(statusLabel, 1);
                statusLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                statusLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                statusLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                statusLabel.Margin = new Thickness(0, 5, 20, 5);
                grid.Children.Add(statusLabel);

                var verifiedLabel = new Label();
                verifiedLabel.SetBinding(Label.TextProperty, "Verified");
                verifiedLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratSemiBoldFont"];
                verifiedLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                Grid.SetRow(verifiedLabel, 3);
                Grid.SetColumn(verifiedLabel, 1);
                verifiedLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                verifiedLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                verifiedLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                verifiedLabel.Margin = new Thickness(0, 5, 20, 5);
                grid.Children.Add(verifiedLabel);

                var onsetLabel = new Label();
                onsetLabel.SetBinding(Label.TextProperty, "Onset");
                onsetLabel.FontFamily = (OnPlatform<string>)App.Current.Resources["MontserratSemiBoldFont"];
                onsetLabel.FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("14");
                Grid.SetRow(onsetLabel, 4);
                Grid.SetColumn(onsetLabel, 1);
                onsetLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                onsetLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                onsetLabel.TextColor = Color.FromRgba(50.0 / 255.0, 50.0 / 255.0, 50.0 / 255.0, 1);
                onsetLabel.Margin = new Thickness(0, 5, 20, 5);
                grid.Children.Add(onsetLabel);

                // Added after the header row, so the details always appear below it.
                mainStackLayout.Children.Add(grid);
                frame.Content = mainStackLayout;
                // The frame is the root view returned for each row.
                return frame; });
            // Assigning replaces any earlier template; calling the method again builds and sets a
            // fresh one.
            conditionListView.ItemTemplate = indicatorTemplate;
        }

    }
}
