/*
 * Shows one chat conversation, with a user or a group, and keeps it scrolled to the newest
 * message. The constructor binds a ChatMessageDetailViewModel, records the open chat's id on App
 * and subscribes to "RefreshChat" broadcasts. Sending, focusing the text box or a broadcast all
 * call ScrollViewPosition. OnDisappearing clears the recorded ids and ends the subscription.
 */
using Plugin.SimpleAudioPlayer;
using TordeRix.Global;
using TordeRix.ViewModels;
using Syncfusion.XForms.Chat;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChatMessageDetailPage : ContentPage
    {
        public ChatMessageDetailViewModel v_model;
        public ChatMessageDetailPage(string id, string name, bool chaType)
        {
            InitializeComponent();
            // The input bar is visible only to users with messaging permission.
            bottomControl.IsVisible = PermissionExtension.HasAccess(Constant.userPermission.messaging);
            BindingContext = v_model = new ChatMessageDetailViewModel(id, name, chaType);
            MessagingCenter.Subscribe<object, string>("RefreshChat", "RefreshChat", async (s, text) =>
            {
                await ScrollViewPosition();
            });
            // A false chaType stores the id as a group id; true stores it as a user id.
            if (!chaType)
            {
                App.groupID = id;
            }
            else
                App.chatuserid = id;
            lblTitle.Text = name;
            txtMsg.Focused += TxtMsg_Focused;
        }

        private async void TxtMsg_Focused(object sender, FocusEventArgs e)
        {
            await ScrollViewPosition();

        }

        private void SendTapGesture_Tapped(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtMsg.Text))
            {
                var message = txtMsg.Text;
                v_model.OnSendCommand.Execute(message);
                txtMsg.Text = string.Empty;
                ScrollViewPosition();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Both ids go back to "0", so no chat counts as open after leaving.
            App.chatuserid = 0.ToString();
            App.groupID = 0.ToString();
            MessagingCenter.Unsubscribe<object, string>("RefreshChat", "RefreshChat");
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
        public async Task ScrollViewPosition()
        {
            // An empty list is skipped, since Count - 1 would index -1.
            if (v_model.Messages.Count > 0)
            {
                // The list scrolls to its last message, then the outer ScrollView scrolls to the
                // input bar.
                Device.BeginInvokeOnMainThread(() =>
                {

                    ChatList.ScrollTo(v_model.Messages[v_model.Messages.Count - 1], ScrollToPosition.End, false);
                    sv.ScrollToAsync(bottomControl, ScrollToPosition.End, false);
                });

            }
        }

    }
}
