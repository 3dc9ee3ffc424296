using System;
using TordeRix.Global;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    /// <summary>
    /// Shown after a password reset; leads back to the sign-in page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRecoverySuccessPage : ContentPage
    {
        public PasswordRecoverySuccessPage()
        {
            InitializeComponent();
        }

        private async void SignIn_Clicked(object sender, EventArgs e)
        {
            await Helper.PopToPage(typeof(LoginPage), Navigation);
        }
    }
}
