/*
 * Sets up a triage summary page: it sizes its collection views from the device width, sends taps
 * on radiology items and section headers to the view model, and builds the radiology item views in
 * code. The constructor stores the view model and sets item sizes and grid spacing from the screen
 * width. OnSizeAllocated recomputes the vitals and instruction sizes once the width exceeds 700.
 * The radiology template gets its fonts and converters through GetStaticResource, which checks
 * page resources before application resources.
 */
using System;
using System.Linq;
using TordeRix.CustomControls;
using TordeRix.Services;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TriagaSummaryPage : ContentPage
    {
        /// <summary>
        /// Calls DependencyService again on every access instead of keeping the result.
        /// </summary>
        IDeviceSpecService deviceSpecService => DependencyService.Get<IDeviceSpecService>();
        TriageSummaryScreenViewModel _viewModel;
        public TriagaSummaryPage(TriageSummaryScreenViewModel vm)
        {
            InitializeComponent();
            // The same instance is the binding context and the _viewModel that the tap handlers
            // call.
            BindingContext = _viewModel = vm;
            double screenWidth = deviceSpecService.GetScreenDimensions().Width;

            //Vitals
            VitalsTempView.ItemSize = screenWidth / 3 - 30f;
            // The XAML must declare a GridItemsLayout here; any other layout makes the cast null
            // and the next line throw.
            var itemLayout = VitalsTempView.ItemsLayout as GridItemsLayout;
            itemLayout.Span = 3;
            itemLayout.VerticalItemSpacing = 20;
            itemLayout.HorizontalItemSpacing = 50;

            //Instructions and Nursing intervention
            InstructionView.ItemSize = screenWidth - 40f;
            var instLayout = InstructionView.ItemsLayout as GridItemsLayout;
            instLayout.Span = 2;
            instLayout.VerticalItemSpacing = 50;
            instLayout.HorizontalItemSpacing = 120;

            //Labs
            LabsView.ItemSize = screenWidth / 3 - 50f;
            var labLayout = LabsView.ItemsLayout as GridItemsLayout;
            labLayout.Span = 2;
            labLayout.VerticalItemSpacing = -10;
            labLayout.HorizontalItemSpacing = 170;


        }

        private void Radiology_itemTapped(object sender, EventArgs e)
        {
            // Relies on the recognizer added in CreateRadiologyItemView being first; its
            // CommandParameter is bound to the item itself.
            var selectedItem = (sender as StackLayout).GestureRecognizers.FirstOrDefault() as TapGestureRecognizer;
            var selection = selectedItem.CommandParameter as NameValue;
            // Items that are not NameValue are ignored and no popup opens.
            if (selection != null)
            {
                _viewModel.SelectRadiologyPopup(selection);
            }
        }

        private async void EmergencyDepartment_Tapped(object sender, EventArgs e)
        {
            ItemTappedCommand(sender);
        }
        private async void History_tapped(object sender,EventArgs e)
        {
            ItemTappedCommand(sender);
        }
        /// <summary>
        /// Both section handlers use this; the sender must be a Grid whose first recognizer is a
        /// TapGestureRecognizer holding the section parameter.
        /// </summary>
        private void ItemTappedCommand(object sender)
        {
            var selectedSection = (sender as Grid).GestureRecognizers.FirstOrDefault() as TapGestureRecognizer;
            var selection = selectedSection.CommandParameter;
            _viewModel.ExpandSectionCommand.Execute(selection);
        }


        protected override bool OnBackButtonPressed()
        {
            // Each back press removes only the topmost popup and returns true, so the page stays
            // open until no popups remain.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                // The removal is not awaited, so the method returns before the popup finishes
                // closing.
                Navigation.RemovePopupPageAsync(PopupNavigation.Instance.PopupStack.Last());
                return true;
            }
            return base.OnBackButtonPressed();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // At widths of 700 or less the earlier sizes stay; a width of 900 gives vitals items
            // of 270 and instruction items of 860.
            if (width > 700)
            {
                //Vitals
                VitalsTempView.ItemSize = width / 3 - 30f;
                var itemLayout = VitalsTempView.ItemsLayout as GridItemsLayout;
                itemLayout.Span = 3;
                itemLayout.VerticalItemSpacing = 20;
                itemLayout.HorizontalItemSpacing = 50;

                //Instructions and Nursing intervention
                InstructionView.ItemSize = width - 40f;
                var instLayout = InstructionView.ItemsLayout as GridItemsLayout;
                instLayout.Span = 2;
                instLayout.VerticalItemSpacing = 50;
                instLayout.HorizontalItemSpacing = 120;

            }
        }

        //Radiology item
        DataTemplate RadiologyItemTemplate => new DataTemplate(CreateRadiologyItemView);

        View CreateRadiologyItemView()
        {
            var radiologyLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0, 5, 0, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            var radiologyTap = new TapGestureRecognizer();
            radiologyTap.Tapped += Radiology_itemTapped;
            // The "." path binds the item's whole binding context, which Radiology_itemTapped
            // reads back as a NameValue.
            radiologyTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            radiologyLayout.GestureRecognizers.Add(radiologyTap);

            var dateLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(10, 0)
            };
            dateLayout.Children.Add(new Image
            {
                Source = "time_icon.png",
                HeightRequest = 20,
                WidthRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            });
            var dateLabel = new Label
            {
                FontSize = 12,
                FontFamily = (string)GetStaticResource("MontserratRegularFont"),
                TextColor = Color.FromHex("#EB008B"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            // EffectiveDateTime goes through the converter with parameter "3", and the result is
            // formatted as month/day/year with 24-hour time.
            dateLabel.SetBinding(Label.TextProperty, new Binding("Resource.EffectiveDateTime",
                converter: (IValueConverter)GetStaticResource("EncounterPeriodConverter"),
                converterParameter: "3",
                stringFormat: "{0:MM/dd/yyyy HH:mm:ss}"));
            dateLayout.Children.Add(dateLabel);
            radiologyLayout.Children.Add(dateLayout);

            radiologyLayout.Children.Add(new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F1F8F9"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            });

            var codeLayout = new StackLayout
            {
                Margin = new Thickness(10, 0),
                Orientation = StackOrientation.Horizontal,
                Spacing = 5
            };
            codeLayout.Children.Add(new Image
            {
                Source = "battery.png",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            });
            var codeLabel = new Label
            {
                FontSize = 14,
                FontFamily = (string)GetStaticResource("PopinsRegularFont"),
                TextColor = Color.FromHex("#333333"),
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start
            };
            // The code label shows Resource.Code after the ObservationConverter runs with
            // parameter "1".
            codeLabel.SetBinding(Label.TextProperty, new Binding("Resource.Code",
                converter: (IValueConverter)GetStaticResource("ObservationConverter"),
                converterParameter: "1"));
            codeLayout.Children.Add(codeLabel);
            radiologyLayout.Children.Add(codeLayout);

            return radiologyLayout;
        }

        object GetStaticResource(string key)
        {
            // Looks in the page's own dictionary first, so a page resource with the same key takes
            // precedence.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // Falls back to the application dictionary with no check, so a key missing from both
            // depends on how that indexer handles it.
            return Application.Current.Resources[key];
        }

    }
}
