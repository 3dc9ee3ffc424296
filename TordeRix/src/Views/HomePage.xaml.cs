/*
 * Code-behind for the home screen. The constructor gives the page's Navigation to the view model
 * and to shared Constant state. OnAppearing sets shared flags, listens for alert messages that
 * show a badge, and sends a tab-selection message; OnDisappearing clears the home flag and stops
 * listening. Tap handlers open pages or a filter popup whose chosen value goes to the view model's
 * FilterCommand, and the back button asks before exiting.
 */
using Acr.UserDialogs;
using TordeRix.CustomControls;
using TordeRix.Droid;
using TordeRix.Global;
using TordeRix.Popups;
using TordeRix.Service;
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace TordeRix.Views
{
    public partial class HomePage : ContentPage, ICanHideBackButton
    {
        /// <summary>
        /// The HomeViewModel that InitializeComponent (HomePage.InitializeComponent) sets as BindingContext.
        /// </summary>
        public HomeViewModel m_viewmodel => BindingContext as HomeViewModel;
        public bool HideBackButton { get; set; }
        public HomePage()
        {
            InitializeComponent();

            // m_viewmodel is read from BindingContext, so this has to come after
            // InitializeComponent; without a HomeViewModel context it is null and this line
            // throws.
            m_viewmodel.nav = Navigation;
            Constant.navigation = Navigation;
            HideBackButton = true;

            // Removing the handler before adding it keeps it attached once.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
        }
        
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Constant.IsHome = false;
            // This pairs with the Subscribe in OnAppearing, so each appearance adds one handler
            // and the badge reacts only while this page is shown.
            MessagingCenter.Unsubscribe<object>("AlertNotification", "AlertNotification");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Constant.IsTabViewOpen = false;
            Constant.IsHome = true;
            Constant.SelectedTabIndex = 0;

            MessagingCenter.Subscribe<object>("AlertNotification", "AlertNotification", (Sender) =>
              {
                  badgeView.IsVisible = true;

              });

            // Sends tab index 1 to "SelectTab" subscribers, while SelectedTabIndex above is set to
            // 0.
            MessagingCenter.Send<object, int>("SelectTab", "SelectTab", 1);

            // unsubscribe lab and vital LUIS processing from dashboard
            MessagingCenter.Unsubscribe<object, LUISResult>("LabProcessLUIS", "LabProcessLUIS");
            MessagingCenter.Unsubscribe<object, LUISResult>("VitalProcessLUIS", "VitalProcessLUIS");

            var safeInsets = this.On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
            // Keeps the iOS top and side insets but zeroes the bottom one, so content reaches the
            // bottom edge.
            safeInsets.Bottom = 0;
            Padding = safeInsets;
        }

        private async void Search_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PatientSearchPage());
        }

        private async void FilterGesture_Tapped(object sender, EventArgs e)
        {
            FilterPage page = new FilterPage();
            page.OnTapped += Filter_OnTapped;
            await PopupNavigation.Instance.PushAsync(page);
        }

        private void Filter_OnTapped(object sender, int e) 
        {
            m_viewmodel.FilterCommand.Execute(e);
        }

        private async void MoreInfo_OnTapped(object sender, int e) 
        {
            // The tapped index goes into shared state before the detail page opens for
            // Constant.currentPatient.
            Constant.SelectedTabIndex = e;
            await Navigation.PushAsync(new PatientDetailPage(Constant.currentPatient));
        }

        private async void BottomTap_OnTapped(object sender, EventArgs e) 
        {
        }
        
        private async void Notification_Tapped(object sender, EventArgs e)
        {
            badgeView.IsVisible = false;
            await Navigation.PushAsync(new NotificationPage());
        }

        protected override bool OnBackButtonPressed()
        {
            // Closes any open popups before the confirm dialog is shown.
            if (PopupNavigation.Instance.PopupStack.Any())
            {
                PopupNavigation.Instance.PopAllAsync();
            }
            var config = new Acr.UserDialogs.ConfirmConfig();
            config.UseYesNo();
            config.SetTitle("TordeRix");
            config.Message = "Are you sure you want to exit the application?";
            config.OnAction = ConfirmExit;
            UserDialogs.Instance.Confirm(config);

            // Returning true cancels the default back navigation, so the app closes only through
            // ConfirmExit.
            return true;
        }
        private void ConfirmExit(bool IsConfirmed)
        {
            // Only a Yes answer closes the app through the platform ICloseApplication service; No
            // leaves the page as it is.
            if (IsConfirmed)
                DependencyService.Get<ICloseApplication>().CloseApp();
        }

    }
}
