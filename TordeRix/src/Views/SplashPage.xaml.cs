/*
 * Runs a timed splash: the page hides its navigation bar, moves the title up and the welcome label
 * down out of view, slides both back after two seconds, then fades and pushes the sign-in page,
 * which a tap can push sooner.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : ContentPage
    {
        public SplashPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            // A zero duration places both views off-screen at once, 500 units above and 1000
            // below.
            qName.TranslateTo(qName.TranslationX, -500, 0, Easing.Linear);
            lblWelcome.TranslateTo(lblWelcome.TranslationX, 1000, 0, Easing.Linear);

            Device.StartTimer(TimeSpan.FromSeconds(2), () => 
            {
                qName.TranslateTo(qName.TranslationX, 0, 700, Easing.Linear);
                lblWelcome.TranslateTo(lblWelcome.TranslationX, 0, 700, Easing.Linear);

                // Returning false makes each timer fire only once.
                return false;
            });

            Device.StartTimer(TimeSpan.FromSeconds(4), () =>
            {
                this.FadeTo(0.3, 1000, Easing.SpringIn);
                // Waits the same 1000 ms that the fade takes.
                Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                {
                    // After a tap skip the sign-in page is already shown, so only a splash still
                    // on top pushes it.
                    if (Navigation.NavigationStack.LastOrDefault() == this)
                        Navigation.PushAsync(new LoginPage(false), false);

                    return false;
                });

                return false;
            });
        }

        void AnimationBypass_Tap(System.Object sender, System.EventArgs e)
        {            
            Navigation.PushAsync(new LoginPage(false), false);
        }
    }
}
