/*
 * Help page that binds a new HelpViewModel and pads its content by the iOS safe-area insets,
 * except the bottom. Its button stores "false" under the "OnBoarding" application property, then
 * swaps itself for MainPage.
 */
using TordeRix.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace TordeRix.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class HelpPage : ContentPage
    {
        public HelpPage()
        {
            InitializeComponent();
            BindingContext = new HelpViewModel();
        }      

		async void HelpList_CurrentItemChanged(System.Object sender, CurrentItemChangedEventArgs e)
		{
            var position = (sender as CarouselView).Position;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var mySafeArea = this.On<iOS>().SafeAreaInsets();
            // Only the bottom inset is cleared, so content runs to the screen's lower edge.
            mySafeArea.Bottom = 0;
            Padding = mySafeArea;
        }
        private void Button_Clicked(object sender, System.EventArgs e)
        {
            Application.Current.Properties["OnBoarding"] = "false";
            Navigation.PushAsync(new MainPage());
            // Removing this page means Back from MainPage won't return here.
            Navigation.RemovePage(this);
        }
    }
}
