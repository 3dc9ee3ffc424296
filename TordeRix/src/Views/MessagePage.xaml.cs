/*
 * Shows the messaging list page, bound to a MessageViewModel created in the constructor. Each time
 * the page appears it listens for alert notifications to show the badge, marks the message tab as
 * selected, and reloads groups and users in the background. Picking a row opens the chat for that
 * user or group, and finishing the search entry runs the view model's search command.
 */
using System;
using System.Threading.Tasks;

using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.ViewModels;

using ImageCircle.Forms.Plugin.Abstractions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagePage : ContentPage
    {
        public MessageViewModel m_viewmodel
        {
            // Yields null if BindingContext is ever set to another type, which is why the search
            // handler checks for null.
            get { return BindingContext as MessageViewModel; }
        }

        public MessagePage()
        {
            InitializeComponent();
            // The add-user-or-group control shows only for users with messaging permission.
            UserGroupAdd.IsVisible = PermissionExtension.HasAccess(Constant.userPermission.messaging);
            BindingContext = new MessageViewModel();
            bottomTab.SetMessageTab();
            // Detaching first keeps the handler from being attached twice.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
        }

        private async void Search_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PatientSearchPage());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<object>("AlertNotification", "AlertNotification", (sender) =>
            {
                badgeView.IsVisible = true;
            });
            MessagingCenter.Send<object, int>("SelectTab", "SelectTab", 3);
            var safeInset = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
            // Zeroing the bottom inset keeps the iOS safe-area padding from adding space under the
            // bottom tab bar.
            safeInset.Bottom = 0;
            Padding = safeInset;

            m_viewmodel.Navigation = Navigation;

            // Loads off the UI thread without awaiting, so the page shows before the data arrives.
            Task.Run(async () =>
            {
                await m_viewmodel.GetAssignGroupAndUsers(true);
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Pairs with the subscription made on appearing, so handlers don't pile up across
            // visits.
            MessagingCenter.Unsubscribe<object>("AlertNotification", "AlertNotification");
        }

        private async void Notification_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new NotificationPage());
        }

        private async void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }

        async void GroupedView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                UserAndGroupModel item = (UserAndGroupModel)e.SelectedItem;
                await Navigation.PushAsync(new ChatMessageDetailPage(item.Id.ToString(), item.Name, item.ChatType));
            }
            // Clearing the selection lets the same row be tapped again; it raises this event again
            // with a null item, which the check above skips.
            GroupedView.SelectedItem = null;
        }

        private void txtSearchUser_Completed(object sender, EventArgs e)
        {
            if (m_viewmodel != null)
                m_viewmodel.SearchUserCommand.Execute(null);
        }
    }
}
