/*
 * Page that binds to a new QuickAssistantViewModel and, each time it appears, pads its content by
 * the iOS safe-area insets, leaving the bottom unpadded.
 */
using Newtonsoft.Json;
using TordeRix.ViewModels;
using TordeRix.Views;
using TordeRix.Views;
using Xamarin.Auth;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QuickAssistantPage : ContentPage
    {
        public QuickAssistantPage()
        {
            InitializeComponent();

            BindingContext = new QuickAssistantViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var margins = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
            // Thickness is a struct, so this changes only the local copy, which is then applied as
            // Padding and lets content reach the bottom edge.
            margins.Bottom = 0;
            Padding = margins;
        }
    }
}
