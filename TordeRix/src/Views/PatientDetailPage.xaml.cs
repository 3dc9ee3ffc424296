/*
 * Shows one patient's header details above a tab view whose selected tab is kept in the shared
 * Constant.SelectedTabIndex. The constructor fills the labels and then applies the stored tab
 * index one second later. The more-info popup sets a new index both in that shared value and on
 * the tab view. Constant.IsTabViewOpen is true from construction until the page disappears.
 */
using Plugin.Settings;
using TordeRix.Global;
using TordeRix.Popups;
using TordeRix.Views.DetailContentView;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientDetailPage : ContentPage
    {
        public PatientDetailPage(Models.Patient patient)
        {
            InitializeComponent();
            Constant.IsTabViewOpen = true;
            lblTitle.Text = patient.FullName;
            lblCustomID.Text = patient.CustomID;
            // 24-hour format, so 2:05 PM shows as 14:05.
            lblTime.Text = patient.ArrivalDateTime.ToString("HH:mm");
            lblAge.Text = patient.Age + " years old " + patient.Gender;
            lblChiefComplaint.Text = "CC: " + patient.ChiefComplaint;

            // The callback returns false, so it fires once, one second after construction.
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    tabView.SelectedIndex = Constant.SelectedTabIndex;
                });

                return false;
            });
            
            // Removing the handler before adding it keeps it attached only once.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
        }

        async void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }


        async void ToolbarItem_Clicked(System.Object sender, System.EventArgs e)
        {
            var popup = new PatientMoreInfoPopup();
            // The popup reports the chosen tab as an int index.
            popup.OnTapped += MoreInfo_OnTapped;
            await PopupNavigation.Instance.PushAsync(popup);
        }

        void MoreInfo_OnTapped(object sender, int e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Constant.SelectedTabIndex = e;
                this.tabView.SelectedIndex = Constant.SelectedTabIndex;
            });
        }

        void back_Tapped(object sender, System.EventArgs e)
        {
            Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Thickness padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
            // Keeps the iOS safe-area top and side insets but drops the bottom inset.
            padding.Bottom = 0;
            this.Padding = padding;

        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            Constant.IsTabViewOpen = false;
           
        }
    }
}
