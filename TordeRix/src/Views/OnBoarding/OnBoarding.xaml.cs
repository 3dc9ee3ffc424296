/*
 * Shows the onboarding page with a fresh view model, pads it for the iOS safe area except at the
 * bottom, and when its button is clicked stores "false" under the "OnBoarding" application
 * property and swaps itself for the main page.
 */
using TordeRix.ViewModels.OnBoarding;
using System;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Page = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page;

namespace TordeRix.Views.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnBoarding : ContentPage
    {
        public OnBoarding()
        {
            InitializeComponent();
            BindingContext = new OnBoardingViewModel();
        }

        async void HelpList_CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            var currentItem = (sender as CarouselView).Position;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            var insets = Page.SafeAreaInsets(On<iOS>());
            // The top and side insets are kept, so only the bottom of the content runs to the
            // screen edge.
            insets.Bottom = 0;
            Padding = insets;
        }

        private void Button_Clicked(object sender, EventArgs e)
        {
            Application.Current.Properties["OnBoarding"] = "false";
            Navigation.PushAsync(new MainPage());
            // Removing this page after the main page is pushed means going back does not return to
            // onboarding.
            Navigation.RemovePage(this);
        }

    }
}
