/*
 * Sign-up screen that binds to a new SignUpViewModel, gives it this page's Navigation, pops itself
 * when tapped, and pads by iOS safe-area insets.
 */
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Pages;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUpPage : ContentPage
    {
        SignUpViewModel m_viewmodel;

        public SignUpPage()
        {
            InitializeComponent();

            BindingContext = m_viewmodel = new SignUpViewModel();
            if (m_viewmodel != null)
            {
                m_viewmodel.Nav = Navigation;
            }
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Insets are read again on each appearance; zeroing Bottom keeps top and side padding
            // but lets content reach the bottom edge.
            var safe = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
            safe.Bottom = 0;
            this.Padding = safe;
        }
    }
}
