/*
 * Shows the settings page and keeps its auto-punctuation choice in the app's persisted properties.
 * The constructor binds a SettingViewModel, picks the bottom tab mode from the user's permissions
 * and fills the avatar. Each time the page appears it loads the stored flag into both the view
 * model and the checkbox. Only after that load do checkbox changes get saved and the speech
 * recognizer refreshed.
 */
using TordeRix.Global;
using TordeRix.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;

namespace TordeRix.Views
{
    public partial class SettingPage : ContentPage
    {
        private string currentNLP;
        private ViewModels.SettingViewModel viewModel;
        private bool propertiesLoaded;
        public SettingPage()
        {
            InitializeComponent();

            this.BindingContext = viewModel = new SettingViewModel();

            // Removing the handler before adding it keeps it from being subscribed twice.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;

            // Only the notes tab is used when patient-list access is denied but note access is
            // allowed; every other combination gets both tabs.
            if (PermissionExtension.NoAccess(Constant.userPermission.patient_list) && !PermissionExtension.NoAccess(Constant.userPermission.note))
            {

                bottomTab.SetNotesTab();
            }
            else
            {
                bottomTab.SetBothTabNavigatable();
            }


            changePassword.IsVisible = false;
            avatar.AvatarName = Constant.LoginModel.fullName;
            Department.IsVisible = false;
        }

        private async void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();


            pickerDepart.SelectedIndex = 0;
            MessagingCenter.Send<Object, int>("SelectTab", "SelectTab", 2);

            var safe = On<iOS>().SafeAreaInsets();
            // Keeps the iOS top and side safe-area insets but drops the bottom one.
            safe.Bottom = 0;
            Padding = safe;

            if (Application.Current.Properties.ContainsKey("AutoPunctuation"))
            {
                viewModel.AutoPunctuation = Convert.ToBoolean(Application.Current.Properties["AutoPunctuation"]);
                autopunctuation.IsChecked = viewModel.AutoPunctuation;
            }
            else
            {
                viewModel.AutoPunctuation = false;
                autopunctuation.IsChecked = false;
                // Storing the default means the key exists on later appearances.
                Application.Current.Properties["AutoPunctuation"] = false;
            }
            propertiesLoaded = true;
        }

        private async void autopunctuation_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            viewModel.AutoPunctuation = e.Value;
            // Setting IsChecked during the first OnAppearing can raise this handler, and this
            // check stops that load from saving the value back or refreshing the recognizer.
            if (propertiesLoaded)
            {
                Application.Current.Properties["AutoPunctuation"] = e.Value;
                await App.TordeRixSpeechService.UpdateRecognizer();
            }
        }
    }
}
