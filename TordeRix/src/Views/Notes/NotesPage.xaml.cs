/*
 * Code-behind for the notes list page. The constructor uses the note and patient-list permissions
 * to decide whether swiping, the add button and the bottom tabs are available, then binds a
 * NotesListViewModel. Each time the page appears, it passes the current navigation to the shared
 * Constant field and to the view model, reloads the notes and subscribes to swipe resets. The
 * hardware back button is taken over so that it closes open popups and asks before exiting the
 * app.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.ViewModels.Notes;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using static TordeRix.Global.Constant;
using Rg.Plugins.Popup.Contracts;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotesPage : ContentPage, ICanHideBackButton
    {
        NotesListViewModel m_viewmodel;
        public bool HideBackButton { get; set; }
        public NotesPage()
        {
            InitializeComponent();

            // Without note access, the list's swipe actions and the add button are both turned
            // off.
            if (!PermissionExtension.HasAccess(userPermission.note))
            {
                listView.AllowSwiping = false;
                AddNotesBtn.IsVisible = false;
            }

            // Both tabs become navigable only when neither note nor patient-list access is denied.
            // Otherwise the bar is limited to the notes tab.
            if (!PermissionExtension.NoAccess(userPermission.note) && !PermissionExtension.NoAccess(userPermission.patient_list))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }
            // Removing the handler before adding it keeps exactly one subscription to the tab
            // event.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
            BindingContext = m_viewmodel = new NotesListViewModel();
            HideBackButton = true;
        }

        /// <summary>
        /// Called when the page is about to be displayed.
        /// </summary>
        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();
                IsBusy = false;
                Constant.navigation = Navigation;
                if (m_viewmodel != null)
                {
                    m_viewmodel.nav = Navigation;
                    // If the stored toggle text matches the stop-recording text, loading waits one
                    // second first. The key is then removed, so a stored value causes the wait at
                    // most once.
                    if (Xamarin.Forms.Application.Current.Properties.ContainsKey("RecordingToggleButtonText"))
                    {
                        if (Convert.ToString(Xamarin.Forms.Application.Current.Properties["RecordingToggleButtonText"]) ==
                            TordeRix.Resources.LocalizationEnglishResources.StopRecText)
                        {
                            await Task.Delay(TimeSpan.FromSeconds(1));
                        }

                        Xamarin.Forms.Application.Current.Properties.Remove("RecordingToggleButtonText");
                    }

                    // Notes are fetched again on every appearance, not only on first load.
                    await m_viewmodel.GetNotesUserById();
                }
                // A message carrying false closes any open swipe row on the list. A message
                // carrying true is ignored.
                MessagingCenter.Subscribe<object, bool>(this, "ResetSwipe", async (sender, arg) =>
                {
                    if (!arg)
                        listView.ResetSwipe(false);
                });

                // The page keeps the iOS safe-area top and side insets as padding but sets the
                // bottom inset to zero.
                Thickness Margin = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<Xamarin.Forms.PlatformConfiguration.iOS>());
                Margin.Bottom = 0;
                this.Padding = Margin;
            }
            catch (Exception)
            {
            }
        }

        private void BottomTap_OnTapped(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Event fired when 'Add Notes' bottom button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddNotes_Clicked(object sender, EventArgs e)
        {
            // IsBusy blocks repeated taps. It is reset only in OnAppearing, so after one tap the
            // button does nothing until the page appears again.
            if (!IsBusy)
            {
                IsBusy = true;

                try
                {
                    m_viewmodel.NotesByStatusIdandUserId();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex);
                }
            }
        }

        private void listView_SelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            try
            {
                // Clearing the selection right away means no row stays selected, so the same row
                // can be tapped again.
                listView.SelectedItems.Clear();
            }
            catch (Exception)
            {
            }
        }

        protected override bool OnBackButtonPressed()
        {
            var hasPopupPage = PopupNavigation.Instance.PopupStack.Any();

            if (hasPopupPage)
            {
                // Popups are closed without awaiting the task, so the confirm dialog opens while
                // they are still being dismissed.
                PopupNavigation.Instance.PopAllAsync(true);
            }

            ConfirmConfig AlertConfig = new ConfirmConfig();
            AlertConfig.UseYesNo();
            AlertConfig.SetTitle("TordeRix");
            AlertConfig.Message = "Are you sure you want to exit the application?";
            AlertConfig.OnAction = (IsConfirmed) => ConfirmExit(IsConfirmed);
            UserDialogs.Instance.Confirm(AlertConfig);

            // Returning true consumes the back press, so default back navigation never runs. The
            // app can only be left through the dialog.
            return true;
        }

        private void ConfirmExit(bool IsConfirmed)
        {
            if (IsConfirmed)
            {
                // The platform close service is looked up at call time. If no implementation is
                // registered, the null-conditional call does nothing.
                DependencyService.Get<Droid.ICloseApplication>()?.CloseApp();
            }
        }
    }
}
