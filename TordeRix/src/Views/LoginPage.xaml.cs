/*
 * Code-behind for a login page whose view model comes from its BindingContext. Each time the page
 * appears it may show a session-expired toast, enables push, applies iOS safe-area padding, and
 * restores the biometric and remember-me choices from Application.Current.Properties. When an
 * email and a password are both in SecureStorage and a fingerprint sensor is available, it prompts
 * for biometric authentication and hands success to the view model's BiometericLogin. Tap handlers
 * push the sign-up and forgot-password pages behind a shared guard flag, and the toggles write
 * user choices straight into the view model.
 */
using TordeRix.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;
using TordeRix.Droid;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Xamarin.Essentials;
using TordeRix.Global;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Shared by both link handlers, so a second tap while a push is awaited is ignored; it is
        /// cleared only after PushAsync completes.
        /// </summary>
        bool IsTap = false;
        CancellationTokenSource _cancel = null;
        bool isTokenExpired;
        /// <summary>
        /// Evaluated on every access, so it follows any later change of BindingContext.
        /// </summary>
        private LoginViewModel m_viewModel => BindingContext as LoginViewModel;

        public LoginPage(bool IsTokenExpired)
        {
            InitializeComponent();

            // Never reset, so the expiry toast is shown every time this page appears.
            isTokenExpired = IsTokenExpired;
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (IsTap)
                return;
            IsTap = true;
            await Navigation.PushAsync(new SignUpPage());
            IsTap = false;

        }

        private async void ForgotPasswordGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (IsTap)
                return;
            IsTap = true;
            await Navigation.PushAsync(new ForgetPasswordPage());
            IsTap = false;
        }

        private async void Button_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MainPage());
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            if (isTokenExpired)
            {
                
                // Top is used only for this toast; afterwards the default is set to Bottom for any
                // later toast.
                ToastConfig.DefaultPosition = ToastPosition.Top;
                UserDialogs.Instance.Toast("Your session has expired.Please login again.");
                ToastConfig.DefaultPosition = ToastPosition.Bottom;
            }
            DependencyService.Get<IHandleNotification>().EnablePush();

            //For IphoneX layout
            var safeInsets = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
            // Zeroing the bottom inset pads only the top and sides.
            safeInsets.Bottom = 0;
            this.Padding = safeInsets;

            EMRlogin.IsVisible = false;
            if (Constant.DeviceOS == "ios")
            {
                chkBioText.Text = "Enable faster login with fingerprint/face ID";
            }
            else
            {
                chkBioText.Text = "Enable faster login with FingerprintID";
            }

            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("IsBiometricEnable"))
            {
                m_viewModel.IsBiometricEnable = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["IsBiometricEnable"]);
                chkBio.IsToggled = m_viewModel.IsBiometricEnable;
            }
            // Runs after the stored IsBiometricEnable is applied, so stored credentials switch the
            // toggle on even if the stored flag was false.
            if (await IsCredentialSetAsync())
            {
                chkBio.IsToggled = true;
                if (await CrossFingerprint.Current.IsAvailableAsync())
                {
                    await AuthenticateAsync();
                }
            }

            // The email is restored only when remember-me is true.
            if (Xamarin.Forms.Application.Current.Properties.ContainsKey("IsRemember"))
            {
                m_viewModel.IsRemember = Convert.ToBoolean(Xamarin.Forms.Application.Current.Properties["IsRemember"]);
                chkRem.IsChecked = m_viewModel.IsRemember;
                if (m_viewModel.IsRemember)
                {   
                    m_viewModel.Email = Convert.ToString(Xamarin.Forms.Application.Current.Properties["Email"]);
                }
            }
        }

        private void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            m_viewModel.IsRemember = e.Value;
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so the back button cannot leave this
        /// page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        async Task AuthenticateAsync()
        {
            var conf = new AuthenticationRequestConfiguration("Authentication", "Authenticate access to your personal data");
            var res = await Device.InvokeOnMainThreadAsync(() => CrossFingerprint.Current.AuthenticateAsync(conf));

            if (res.Authenticated)
            {
                await m_viewModel.BiometericLogin();
            }
            else
            {
                // An exact, case-sensitive match on "Cancel" suppresses the alert; any other
                // failure shows it.
                if (!string.Equals(res.ErrorMessage, "Cancel"))
                    await DisplayAlert("Error", "Authentication failed", "OK");
            }

        }

        async Task<bool> IsCredentialSetAsync()
        {

            string isPasswordSaved = await SecureStorage.GetAsync("PasswordTordeRix");
            string username = await SecureStorage.GetAsync("EmailTordeRix");
            // Both keys must be present; if either is missing, the result is false and no
            // biometric prompt is shown.
            if (isPasswordSaved != null && username != null)
            {
                return true;
            }
            return false;
        }

        void OnToggled(object sender, ToggledEventArgs e)
        {
            m_viewModel.IsBiometricEnable = e.Value;
        }
    }
}
