/*
 * Builds, in code, one list row for an observation item and returns it as a ViewCell. The row
 * stacks a date line (clock icon plus date label) above a four-column grid holding the observation
 * type, value, reference range and units. All bindings are relative paths, so they resolve against
 * whatever BindingContext the cell is given. Fonts and the shared converter come from
 * FindResource, which checks the elements in parentValues before the application-wide resources.
 */
using System;
using TordeRix.Converters;
using Xamarin.Forms;

namespace TordeRix.Views
{
    public partial class TriagaSummaryPage : ContentPage
    {
        private sealed partial class ObservationTemplate
        {
            /// <summary>
            /// The result is typed as object but is always the ViewCell built below, with its
            /// content stack as the cell's View.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var timeIcon = new Image
                {
                    Source = ImageSource.FromFile("time_icon.png"),
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 20d,
                    WidthRequest = 20d,
                    HorizontalOptions = LayoutOptions.Start
                };

                // FindResource returns null when no resource matches, so the font falls back to
                // the platform default; a resource of a non-string type would throw on this cast.
                var dateLabel = new Label
                {
                    FontSize = 14d,
                    FontFamily = (string)FindResource("MontserratMediumFont"),
                    TextColor = Color.FromRgb(235, 0, 139),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center
                };
                // The date and the observation value share one converter resource and differ only
                // in the parameter string passed to it ("4" here, "3" for the value).
                dateLabel.SetBinding(Label.TextProperty, new Binding("DateTime",
                    converter: (IValueConverter)FindResource("ObservationConverter"),
                    converterParameter: "4"));

                var dateRow = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10d
                };
                dateRow.Children.Add(timeIcon);
                dateRow.Children.Add(dateLabel);

                // Four columns of 2.5 stars each share the width equally, so each gets a quarter
                // of the row.
                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.5, GridUnitType.Star) });

                var typeLabel = new Label
                {
                    FontFamily = (string)FindResource("PopinsRegularFont"),
                    FontSize = 12d,
                    TextColor = Color.FromRgb(119, 119, 119),
                    VerticalOptions = LayoutOptions.Center
                };
                typeLabel.SetBinding(Label.TextProperty, "ObservationType");
                Grid.SetRow(typeLabel, 0);
                Grid.SetColumn(typeLabel, 0);
                // Each label gets its row and column before it is added, so the grid places it at
                // once without a later move.
                grid.Children.Add(typeLabel);

                var rangeLabel = new Label
                {
                    FontFamily = (string)FindResource("PopinsRegularFont"),
                    FontSize = 12d,
                    TextColor = Color.FromRgb(51, 51, 51),
                    VerticalOptions = LayoutOptions.Center
                };
                rangeLabel.SetBinding(Label.TextProperty, "referenceRange");
                Grid.SetRow(rangeLabel, 0);
                Grid.SetColumn(rangeLabel, 2);
                grid.Children.Add(rangeLabel);

                var valueLabel = new Label
                {
                    FontFamily = (string)FindResource("PopinsRegularFont"),
                    FontSize = 12d,
                    TextColor = Color.FromRgb(51, 51, 51),
                    VerticalOptions = LayoutOptions.Center
                };
                valueLabel.SetBinding(Label.TextProperty, new Binding("ObservationValue",
                    converter: (IValueConverter)FindResource("ObservationConverter"),
                    converterParameter: "3"));
                // The value sits in column 1 even though it is built after the range label, giving
                // the order type, value, range, units on screen.
                Grid.SetRow(valueLabel, 0);
                Grid.SetColumn(valueLabel, 1);
                grid.Children.Add(valueLabel);

                var unitsLabel = new Label
                {
                    FontFamily = (string)FindResource("PopinsRegularFont"),
                    FontSize = 12d,
                    TextColor = Color.FromRgb(235, 0, 139),
                    VerticalOptions = LayoutOptions.Center
                };
                unitsLabel.SetBinding(Label.TextProperty, "Units");
                Grid.SetRow(unitsLabel, 0);
                Grid.SetColumn(unitsLabel, 3);
                grid.Children.Add(unitsLabel);

                var content = new StackLayout();
                content.Children.Add(dateRow);
                content.Children.Add(grid);

                var cell = new ViewCell
                {
                    View = content
                };
                return cell;
            }

            /// <summary>
            /// Walks parentValues in order and returns the value from the first VisualElement whose
            /// Resources holds the key; anything else in the sequence is skipped. Only when none
            /// matches does it look in the application resources, and it returns null if that also
            /// misses.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (object parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                object appValue = null;
                // The null-conditional calls skip the lookup when there is no current Application
                // or it has no resources, leaving appValue null.
                Application.Current?.Resources?.TryGetValue(key, out appValue);
                return appValue;
            }
        }
    }
}
