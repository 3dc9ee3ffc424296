/*
 * Sets up the master-detail shell for a signed-in user. The starting detail page depends on two
 * permission checks and an "OnBoarding" flag stored in application properties. The detail's
 * navigation is stored in Constant.navigation, which every menu handler pushes onto. While the
 * page is visible it listens for "SelectTab" messages to highlight one menu row, and it hides rows
 * according to permissions. Sign-out clears secure storage and replaces the application's main
 * page with a login page.
 */
using System;
using System.Collections.Generic;
using TordeRix.Global;
using TordeRix.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using TordeRix.Views.Notes;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : MasterDetailPage
    {
        public MainPage()
        {
            InitializeComponent();

            // The "OnBoarding" key must already be in Application.Current.Properties, because the
            // dictionary indexer throws when a key is missing; only the exact string "true"
            // selects the onboarding or help page below.
            var onBoarding = Convert.ToString(Application.Current.Properties["OnBoarding"]);
            // True only for a user with note access but no patient list access; that user gets the
            // lite menu and the notes page as start.
            if (!PermissionExtension.NoAccess(Constant.userPermission.note) && PermissionExtension.NoAccess(Constant.userPermission.patient_list))
            {
                menuHelp.IsVisible = false;
                // NotesPage is the default and is replaced on the next line when the onboarding
                // flag is set.
                Detail = new NavigationPage(new NotesPage()); ;
                if (onBoarding == "true")
                    Detail = new NavigationPage(new OnBoarding.OnBoarding());
            }
            else
            {
                menuHelpLite.IsVisible = false;
                menuTordeRixAppURL.IsVisible = false;
                // Users without the notes-only combination start on HomePage, or on HelpPage when
                // the onboarding flag is set.
                Detail = new NavigationPage(new HomePage()); ;
                if (onBoarding == "true")
                    Detail = new NavigationPage(new HelpPage());
            }
            // The menu pushes onto the Detail shown, whichever page it starts with.
            Constant.navigation = Detail.Navigation;

            // The drawer starts closed, so the user lands on the detail page.
            IsPresented = false;

            lblName.Text = Constant.LoginModel.fullName;
            avatar.AvatarName = Constant.LoginModel.fullName;
            lblDepart.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Resets all five rows to white, then shades one row by number: 1 room, 2 profile, 3
            // chat, 4 help, 5 assistant; for example, 3 shades only menuChat, and any other value
            // leaves every row white.
            MessagingCenter.Subscribe<object, int>("SelectTab", "SelectTab", (sender,val) => {
                menuRoom.BackgroundColor = Color.White;
                menuProfile.BackgroundColor = Color.White;
                menuChat.BackgroundColor = Color.White;
                menuHelp.BackgroundColor = Color.White;
                menuAssistant.BackgroundColor = Color.White;

                if (val == 1)
                    menuRoom.BackgroundColor = Color.WhiteSmoke;
                else if (val == 2)
                    menuProfile.BackgroundColor = Color.WhiteSmoke;
                else if (val == 3)
                    menuChat.BackgroundColor = Color.WhiteSmoke;
                else if (val == 4)
                    menuHelp.BackgroundColor = Color.WhiteSmoke;
                else if (val == 5)
                    menuAssistant.BackgroundColor = Color.WhiteSmoke;
            });
            // Sending 1 right after subscribing highlights the room row each time the page
            // appears.
            MessagingCenter.Send<object, int>("SelectTab", "SelectTab", 1);

            // Chat visibility follows the messaging permission first; the notes-only case below
            // then hides it regardless.
            menuChat.IsVisible = !PermissionExtension.NoAccess(Constant.userPermission.messaging);

            if (!PermissionExtension.NoAccess(Constant.userPermission.note) && PermissionExtension.NoAccess(Constant.userPermission.patient_list))
            {
                menuChat.IsVisible = false;
                menuRoom.IsVisible = false;
                menuProfile.IsVisible = false;
                menuChat.IsVisible = false;
                menuAssistant.IsVisible = false;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removing the subscription here pairs with the one in OnAppearing, so repeated
            // appearances do not leave several handlers registered.
            MessagingCenter.Unsubscribe<object, int>("SelectTab", "SelectTab");
        }
        #region Tapped
        private async void SignOut_Tapped(object sender, EventArgs e)
        {
            // Removes every secure storage entry and the biometric flag before the login page
            // replaces the whole navigation stack.
            SecureStorage.RemoveAll();
            Application.Current.Properties.Remove("IsBiometricEnable");
            Application.Current.MainPage =  new NavigationPage(new LoginPage(false));
        }

        private async void ProfileGesture_Tapped(object sender, EventArgs e)
        {
            var search = new SettingPage();
            await Constant.navigation.PushAsync(search);
            IsPresented = false;
        }

        private async void MessageGesture_Tapped(object sender, EventArgs e)
        {

            // The push is queued on the main thread and the drawer closes at once, without waiting
            // for the push to finish.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var search = new MessagePage();
                await Constant.navigation.PushAsync(search);
            });
            IsPresented = false;
        }

        private async void QuickAssistant_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var search = new QuickAssistantPage();
                await Constant.navigation.PushAsync(search);
            });

            IsPresented = false;
        }

        private async void Help_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var search = new HelpPage();
                await Constant.navigation.PushAsync(search);
            });

            IsPresented = false;
        }

        private async void backPage_Tapped(object sender, EventArgs e)
        {
            // Without patient list access, NotesPage is passed as the target type; otherwise
            // HomePage is, matching the start pages chosen in the constructor.
            if (PermissionExtension.NoAccess(Constant.userPermission.patient_list))
            {
                IsPresented = false;
                await Helper.PopToPage(typeof(NotesPage), Constant.navigation);
            }
            else
            {
                IsPresented = false;
                await Helper.PopToPage(typeof(HomePage), Constant.navigation);
            }

        }

        private async void EditProfile_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var edit = new SettingPage();
                await Constant.navigation.PushAsync(edit);
            });
            IsPresented = false;
        }

        async void Dravavex_Tapped(object sender, EventArgs e)
        {
            // Throws if no platform implementation of IDravavexService is registered.
            Xamarin.Forms.DependencyService.Get<IDravavexService>().InvokeDravavex();
        }

        void HelpLite_Tapped(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Opens the onboarding pages again on top of the shared navigation.
                await Constant.navigation.PushAsync(new OnBoarding.OnBoarding());
            });

            IsPresented = false;
        }
        #endregion
    }
}
