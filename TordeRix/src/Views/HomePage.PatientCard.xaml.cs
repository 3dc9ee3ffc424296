/*
 * Builds, in code, the list cell shown for each patient row on the home page: a frame rounded on
 * its right side, holding a three-column grid with a priority color bar, a panel with the ID and
 * length of stay, and a details grid with name, age and gender, complaint, a menu button and three
 * notification icons. The displayed values come from bindings against the cell's binding context.
 * Converters and font names are looked up by key through FindResource, which tries each entry of
 * parentValues in order before falling back to application resources. The menu button's command
 * comes from the element named "listView", which FindReference locates through the name scopes
 * along the same parentValues sequence.
 */
using TordeRix.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TordeRix.Views
{
    public partial class HomePage : ContentPage, ICanHideBackButton
    {
        private sealed partial class PatientCard
        {
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();
                // Gives the cell a fresh NameScope of its own, so this templated instance has a
                // separate scope for name lookups.
                NameScope.SetNameScope(cell, new NameScope());

                var frame = new CustomFrame
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(10, 5)
                };
                // CornerRadius takes top-left, top-right, bottom-left, bottom-right, so only the
                // two right-hand corners are rounded by 10.
                frame.SetValue(CustomFrame.CornerRadiusProperty, new CornerRadius(0, 10, 0, 10));

                var rowGrid = new Grid { ColumnSpacing = 0 };
                // Column widths are a 5-unit bar, a fixed 100-unit ID panel, and a star column
                // that takes the rest; for a 400-unit-wide grid the details column gets 400 - 5 -
                // 100 = 295.
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
                rowGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var priorityBar = new BoxView();
                Grid.SetColumn(priorityBar, 0);
                // The bar's color is whatever PriorityConverter returns for EncounterPriority; if
                // the key is not found, the cast of null yields null and the binding runs without
                // a converter.
                priorityBar.SetBinding(VisualElement.BackgroundColorProperty,
                    new Binding("EncounterPriority", converter: (IValueConverter)FindResource("PriorityConverter")));
                rowGrid.Children.Add(priorityBar);

                var arrivalPanel = new StackLayout
                {
                    Margin = new Thickness(5, 0),
                    BackgroundColor = Color.FromHex("#FEF3E6"),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(arrivalPanel, 1);

                var idLabel = new Label
                {
                    TextColor = Color.FromHex("#1C2765"),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 30,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontFamily = (string)FindResource("MontserratRegularFont")
                };
                idLabel.SetBinding(Label.TextProperty, new Binding("CustomID"));
                arrivalPanel.Children.Add(idLabel);

                var stayLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 12,
                    FontFamily = (string)FindResource("PopinsMediumFont")
                };
                // LOSConverter is bound twice to ArrivalDateTime, and the two bindings differ only
                // in the converter parameter: "1" for the label text and "2" for its text color.
                // How each parameter is handled is up to the converter.
                stayLabel.SetBinding(Label.TextProperty,
                    new Binding("ArrivalDateTime", converter: (IValueConverter)FindResource("LOSConverter"), converterParameter: "1", stringFormat: "{0}"));
                stayLabel.SetBinding(Label.TextColorProperty,
                    new Binding("ArrivalDateTime", converter: (IValueConverter)FindResource("LOSConverter"), converterParameter: "2"));
                arrivalPanel.Children.Add(stayLabel);
                rowGrid.Children.Add(arrivalPanel);

                var detailGrid = new Grid
                {
                    Padding = new Thickness(10, 10),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetColumn(detailGrid, 2);
                // With only one star column, the factor of 7 has no effect, because that column
                // takes all the width left after the Auto column.
                detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });
                detailGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                var nameLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 16,
                    FontFamily = (string)FindResource("MontserratSemiBoldFont"),
                    TextColor = Color.FromHex("#333333")
                };
                // Column is left at its default of 0, so the name shares the first column with the
                // two labels below it.
                Grid.SetRow(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("FullName"));
                detailGrid.Children.Add(nameLabel);

                var ageGenderLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.FromHex("#888888"),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 14,
                    FontFamily = (string)FindResource("PopinsRegularFont")
                };
                ageGenderLabel.SetBinding(Label.TextProperty, new Binding("AgeGender"));
                Grid.SetRow(ageGenderLabel, 1);
                detailGrid.Children.Add(ageGenderLabel);

                var complaintLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    TextColor = Color.FromHex("#888888"),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    FontSize = 14,
                    FontFamily = (string)FindResource("PopinsRegularFont")
                };
                complaintLabel.SetBinding(Label.TextProperty, new Binding("ChiefComplaint"));
                Grid.SetRow(complaintLabel, 2);
                detailGrid.Children.Add(complaintLabel);

                var menuPanel = new StackLayout();
                Grid.SetRow(menuPanel, 0);
                Grid.SetColumn(menuPanel, 1);

                // The button is created with IsEnabled set to false.
                var menuButton = new ImageButton
                {
                    Source = ImageSource.FromFile("threedot_icon.png"),
                    BackgroundColor = Color.Transparent,
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    WidthRequest = 30,
                    HeightRequest = 20,
                    IsEnabled = false
                };
                // The command is read from the binding context of the element named "listView"
                // rather than from the row item. If FindReference returns null, the binding has no
                // explicit source, and the path is resolved against the cell's own item instead.
                menuButton.SetBinding(ImageButton.CommandProperty,
                    new Binding("BindingContext.AddTappedCommand", source: FindReference("listView")));
                // The path "." passes the whole row item as the command parameter, so the handler
                // knows which patient was tapped.
                menuButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("."));
                menuPanel.Children.Add(menuButton);
                detailGrid.Children.Add(menuPanel);

                var notificationPanel = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Spacing = 20,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                Grid.SetRow(notificationPanel, 1);
                Grid.SetColumn(notificationPanel, 1);

                // Each icon's visibility is driven by its own flag on the item: labs, vitals and
                // rads, in that left-to-right order.
                notificationPanel.Children.Add(CreateNotificationImage("rise_icon.png", "NotifyLabs"));
                notificationPanel.Children.Add(CreateNotificationImage("vessel_icon.png", "NotifyVitals"));
                notificationPanel.Children.Add(CreateNotificationImage("information_icon.png", "NotifyRads"));
                detailGrid.Children.Add(notificationPanel);

                rowGrid.Children.Add(detailGrid);
                frame.Content = rowGrid;
                cell.View = frame;
                return cell;
            }

            /// <summary>
            /// Creates a 30 by 30 icon from the file named by source, with IsVisible bound to the
            /// item property named by path through NotificationConverter.
            /// </summary>
            private Image CreateNotificationImage(string source, string path)
            {
                var image = new Image
                {
                    Source = ImageSource.FromFile(source),
                    HeightRequest = 30,
                    WidthRequest = 30
                };
                image.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(path, converter: (IValueConverter)FindResource("NotificationConverter")));
                return image;
            }

            /// <summary>
            /// The first element of parentValues whose Resources contain the key wins, so a nearer
            /// entry can shadow one defined further out or at application level. Returns null when
            /// no dictionary has the key.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }
                // Application.Current is checked with ?. so that a missing current application
                // skips the fallback and yields null.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                return null;
            }

            /// <summary>
            /// Returns the first non-null match from the name scopes of the parentValues entries,
            /// in order. Entries without a name scope are skipped through ?., and null is returned
            /// when parentValues is null or no scope knows the name.
            /// </summary>
            private object FindReference(string name)
            {
                if (parentValues == null)
                    return null;
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }
        }
    }
}
