/*
 * Password-reset screen that binds to its own view model and returns to the previous page on a
 * left swipe or a tap. Each time it appears, it passes the current navigation to a global slot and
 * to the view model, then pads for iOS safe-area insets.
 */
using System;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;


namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgetPasswordPage : ContentPage
    {

        ForgetPasswordViewModel m_viewmodel;
        public ForgetPasswordPage()
        {
            InitializeComponent();
            // The same instance is kept in the field so OnAppearing can give it Navigation later.
            BindingContext = m_viewmodel = new ForgetPasswordViewModel();


            var swipe_LbtoRb = new SwipeGestureRecognizer { Direction = SwipeDirection.Left };
            swipe_LbtoRb.Swiped += SwipeGestureRecognizer_Swiped;
            Content.GestureRecognizers.Add(swipe_LbtoRb);
        }

        private void SwipeGestureRecognizer_Swiped(object sender, SwipedEventArgs e)
        {
            this.Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Overwritten on every appearance, so the global slot always points at the stack of
            // the page most recently shown.
            Global.Constant.navigation = Navigation;
     
            if (m_viewmodel != null)
            {
                m_viewmodel.Navigation = this.Navigation;
            }
            var safe = On<iOS>().SafeAreaInsets();
            // Zeroing the bottom inset pads only the top and sides, letting content reach the
            // screen's bottom edge.
            safe.Bottom = 0;
            Padding = safe;


        }
        /// <summary>
        /// Same effect as the swipe, but here the pop is awaited.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
