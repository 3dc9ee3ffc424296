/*
 * Builds, in code, the view for one medication entry in a list on the summary page. Each entry is
 * a frame with a tappable header showing the bound item's name and state icon, and a details grid
 * that is shown only while the item's Expanded value is true. All bindings resolve against the
 * item set as the view's binding context, so LoadDataTemplate must run once per entry rather than
 * reuse one view. Caption labels carry fixed text, while value labels bind to the item and share
 * row numbers with their captions. Fonts come from FindFont, which checks the page's resources
 * before the application's.
 */
using TordeRix.CustomControls;
using Xamarin.Forms;

namespace TordeRix.Views {
    public partial class TriagaSummaryPage : ContentPage {
        private sealed partial class MedicationItemTemplate {
            /// <summary>
            /// Shared by both caption and value labels, so the detail rows keep one text colour.
            /// </summary>
            static readonly Color DetailTextColor = new Color(0.2, 0.2, 0.2);
            static readonly Color SeparatorColor = Color.FromHex("#DEDEDE");

            /// <summary>
            /// Nests the views as frame, then a vertical stack, then the header row and the details
            /// grid, and returns the frame as the root view for one entry.
            /// </summary>
            internal object LoadDataTemplate() {
                var frame = new CustomFrame {
                    Margin = new Thickness(5),
                    HasShadow = false,
                    Padding = new Thickness(5),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                frame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(5));

                var container = new StackLayout {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(0)
                };

                var header = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(10)
                };
                var tap = new TapGestureRecognizer();
                tap.Tapped += root.selectedMedicationList_Tapped;
                // The path "." binds the whole item rather than one of its properties, so the tap
                // handler receives the tapped medication itself as the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                header.GestureRecognizers.Add(tap);

                var nameLabel = new Label {
                    FontFamily = FindFont("MontserratSemiBoldFont"),
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");
                nameLabel.SetBinding(Label.TextColorProperty, "LabelColor");
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 0);
                header.Children.Add(nameLabel);

                var stateIcon = new Image {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HeightRequest = 10,
                    WidthRequest = 10
                };
                stateIcon.SetBinding(Image.SourceProperty, "StateIcon");
                Grid.SetRow(stateIcon, 0);
                Grid.SetColumn(stateIcon, 1);
                header.Children.Add(stateIcon);

                container.Children.Add(header);

                var details = new Grid {
                    RowSpacing = 5,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                // Collapses or reveals the whole details block together, following the item's
                // Expanded value.
                details.SetBinding(VisualElement.IsVisibleProperty, "Expanded");
                // Row 0 is fixed at one unit tall to hold the separator line, and the Auto rows
                // after it size to the caption and value labels.
                details.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1) });
                for (int i = 0; i < 8; i++)
                    details.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Two equal star widths (5 and 5) split the grid in half: captions on the left,
                // values on the right.
                details.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });
                details.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5, GridUnitType.Star) });

                var separator = new BoxView {
                    HeightRequest = 1,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = SeparatorColor
                };
                Grid.SetRow(separator, 0);
                Grid.SetColumnSpan(separator, 2);
                details.Children.Add(separator);

                // The first caption has a top margin of 0 because it sits directly under the
                // separator, while later rows use 5 to space themselves apart.
                details.Children.Add(CreateCaptionLabel("Dosage", 1, new Thickness(10, 0, 20, 5)));
                details.Children.Add(CreateCaptionLabel("Source", 2, new Thickness(10, 5, 20, 5)));
                details.Children.Add(CreateCaptionLabel("DateAsserted", 3, new Thickness(10, 5, 20, 5)));
                details.Children.Add(CreateCaptionLabel("Status", 4, new Thickness(10, 5, 20, 5)));
                details.Children.Add(CreateCaptionLabel("Effective Start", 5, new Thickness(10, 5, 20, 5)));
                details.Children.Add(CreateCaptionLabel("Effective End", 6, new Thickness(10, 5, 20, 5)));

                // The row numbers here must match the caption rows above, or values would sit
                // beside the wrong captions. The binding paths are item property names and can
                // differ from the caption text, as with EffectiveStart.
                details.Children.Add(CreateValueLabel("Dosage", 1));
                details.Children.Add(CreateValueLabel("Source", 2));
                details.Children.Add(CreateValueLabel("DateAsserted", 3));
                details.Children.Add(CreateValueLabel("Status", 4));
                details.Children.Add(CreateValueLabel("EffectiveStart", 5));
                details.Children.Add(CreateValueLabel("EffectiveEnd", 6));

                container.Children.Add(details);
                frame.Content = container;
                return frame;
            }

            /// <summary>
            /// Static, left-aligned text placed in column 0 at the given row.
            /// </summary>
            Label CreateCaptionLabel(string text, int row, Thickness margin) {
                var label = new Label {
                    Text = text,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontFamily = FindFont("MontserratRegularFont"),
                    FontSize = 14,
                    Margin = margin,
                    TextColor = DetailTextColor
                };
                Grid.SetRow(label, row);
                Grid.SetColumn(label, 0);
                return label;
            }

            /// <summary>
            /// Right-aligned, semibold label in column 1 whose text comes from the given binding
            /// path.
            /// </summary>
            Label CreateValueLabel(string path, int row) {
                var label = new Label {
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = DetailTextColor,
                    FontFamily = FindFont("MontserratSemiBoldFont"),
                    FontSize = 14,
                    Margin = new Thickness(0, 5, 20, 5)
                };
                label.SetBinding(Label.TextProperty, path);
                Grid.SetRow(label, row);
                Grid.SetColumn(label, 1);
                return label;
            }

            /// <summary>
            /// The page-level dictionary takes precedence over the application one. If the key is
            /// in neither, the application dictionary's indexer throws. Either lookup throws an
            /// InvalidCastException if the stored resource is not a string.
            /// </summary>
            string FindFont(string key) {
                if (root.Resources != null && root.Resources.TryGetValue(key, out var value))
                    return (string)value;
                return (string)Application.Current.Resources[key];
            }
        }
    }
}
