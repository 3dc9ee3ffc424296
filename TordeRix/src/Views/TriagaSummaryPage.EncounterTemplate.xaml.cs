/*
 * Builds, in code, the item template for an encounter summary: a header row with a clock icon and
 * a period label, above a four-column row of details. Every label binds through a `Resource`
 * object on the item's binding context. Fonts and converters are looked up by key in this page's
 * `Resources` each time the template factory runs, so those keys must be present before any item
 * is shown. `BindText` lets each label be created, bound and placed in one expression.
 */
using System;
using TordeRix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// Sets the binding and returns the same label, so a label can be built and bound inline
        /// inside a collection initializer, which only accepts expressions.
        /// </summary>
        private static Label BindText(Label label, BindingBase binding)
        {
            // No source is given, so the binding resolves against the label's inherited
            // `BindingContext`, which is the templated item.
            label.SetBinding(Label.TextProperty, binding);
            return label;
        }

        /// <summary>
        /// The factory lambda runs once for each item view the template creates, so every item gets
        /// fresh views and repeats the resource lookups. `as string` and `as IValueConverter` yield
        /// null when a resource has a different type, and the font or converter is then left unset.
        /// </summary>
        private DataTemplate LoadDataTemplate() =>
            new DataTemplate(() =>
            {
                // The outer vertical stack keeps the header row above the detail grid.
                return new StackLayout
                {
                    Children =
                    {
                    new StackLayout
                    {
                        // The header row places the icon and the period side by side.
                        // `EncounterPeriodConverter` receives the string "1" as its parameter and
                        // formats `Resource.Period` for display.
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 10,
                        Children =
                        {
                            new Image { Source = "time_icon.png",VerticalOptions = LayoutOptions.Center,HeightRequest = 20,WidthRequest = 20, HorizontalOptions =LayoutOptions.Start},
                            BindText(new Label
                            {
                                FontSize =14,
                                FontFamily = Resources["MontserratMediumFont"] as string,
                                TextColor = Color.FromHex("#EB008B"),
                                VerticalOptions = LayoutOptions.Start,
                                HorizontalOptions = LayoutOptions.Center,
                            }, new Binding("Resource.Period", converter: Resources["EncounterPeriodConverter"] as IValueConverter,converterParameter: "1"))
                        },
                    },
                    new StackLayout
                    {
                        BackgroundColor = Color.Transparent,
                        Children =
                        {
                            new Grid
                            {
                                // The four star-sized columns split the width equally, so each
                                // label gets a quarter. In the child initializers below, each `{
                                // view, x, y }` adds the view at column x and row y. The indexed
                                // paths `Type[0]` and `Reason[0].Coding[0]` read only the first
                                // entry of each list. The fourth column instead passes the whole
                                // `Reason` list to `EncounterReasonConverter`.
                                Margin=new Thickness(5,0),
                                RowDefinitions =
                                {
                                    new RowDefinition { Height = GridLength.Star}
                                },
                                ColumnDefinitions =
                                {
                                    new ColumnDefinition { Width = GridLength.Star},
                                    new ColumnDefinition { Width = GridLength.Star},
                                    new ColumnDefinition { Width = GridLength.Star},
                                    new ColumnDefinition { Width = GridLength.Star},
                                },
                                Children =
                                {
                                    {
                                        BindText(new Label
                                        {
                                            FontFamily = Resources["MontserratRegularFont"] as string,
                                            FontSize =14,
                                            TextColor = Color.FromRgb(0.46666666865348816, 0.46666666865348816, 0.46666666865348816),
                                            VerticalOptions = LayoutOptions.Center,
                                        }, new Binding("Resource.Class")), 0, 0
                                    },
                                    {
                                        BindText(new Label
                                        {
                                            FontFamily = Resources["MontserratRegularFont"] as string,
                                            FontSize =14,
                                            TextColor = Color.FromRgb(0.20000000298023224,0.20000000298023224,0.20000000298023224),
                                            VerticalOptions = LayoutOptions.Center,
                                        }, new Binding("Resource.Type[0].Text")), 1, 0
                                    },
                                    {
                                        BindText(new Label
                                        {
                                            FontFamily = Resources["MontserratRegularFont"] as string,
                                            FontSize =14,
                                            TextColor = Color.FromRgb(0.20000000298023224,0.20000000298023224,0.20000000298023224),
                                            VerticalOptions = LayoutOptions.Center,
                                        }, new Binding("Resource.Reason[0].Coding[0].Display")), 2, 0
                                    },
                                    {
                                        BindText(new Label
                                        {
                                            FontFamily = Resources["MontserratRegularFont"] as string,
                                            FontSize =14,
                                            TextColor = Color.FromHex("#EB008B"),
                                            VerticalOptions = LayoutOptions.Center,
                                        }, new Binding("Resource.Reason",converter: Resources["EncounterReasonConverter"] as IValueConverter)), 3, 0
                                    },
                                },
                            }//Grid
                        },
                    }
                    }
                };
            });


    }
}
