/*
 * Drives the page that creates or edits a note's HPI section. It fills a CreateNotesViewModel from
 * the passed note, puts the real description into the editor on first appearance, and saves
 * through ExecuteFinalizedNotesToChart when an entry loses focus, the back button is pressed or
 * the page disappears. Each save is gated by CheckForAnyUpdate, which compares room, title and
 * text with a stored snapshot and refreshes that snapshot on a difference, so one change triggers
 * one save. Analytics go out at most once per page instance.
 */
using TordeRix.Global;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.ViewModels.Notes;
using System;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using ZXing.Mobile;
using Acr.UserDialogs;
using Plugin.Settings;
using Microsoft.AppCenter.Analytics;
using TordeRix.Service;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNotesPage : ContentPage
    {
        readonly CreateNotesViewModel m_viewmodel;
        NotesListModel m_newmodel;

        private bool isEditview = false;
        /// <summary>
        /// Set to true while a create-mode save runs, so the other save paths skip saving
        /// meanwhile; it is reset to false after each save call.
        /// </summary>
        private bool isNoteSaved = false;
        private string email;
        /// <summary>
        /// Makes NoteAnalytics report only the first save of this page instance.
        /// </summary>
        bool isTracked = false;
        /// <summary>
        /// Snapshot of room, title and description as last saved or loaded; CheckForAnyUpdate
        /// compares against it and refreshes it.
        /// </summary>
        private string prev_room, prev_cc, prev_description;
        /// <summary>
        /// False until OnAppearing has swapped the placeholder editor text for prev_description;
        /// prevents later appearances from overwriting the user's edits.
        /// </summary>
        private bool isRealText = false;

        public CreateNotesPage(NotesListModel note, bool IsEditView)
        {
            email = Constant.LoginModel.email;
            InitializeComponent();
            // Both tabs become navigable only when the user has access to both notes and the
            // patient list; otherwise only the notes tab is set.
            if (!(PermissionExtension.NoAccess(Constant.userPermission.note) || PermissionExtension.NoAccess(Constant.userPermission.patient_list)))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }
            // Removing the handler before adding it keeps exactly one subscription.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
            BindingContext = m_viewmodel = new CreateNotesViewModel();
            if (IsEditView)
            {
                isEditview = true;
                PageTitle.Text = LocalizationEnglishResources.EditNotesText;
            }
            else
            {
                isEditview = false;
                PageTitle.Text = LocalizationEnglishResources.CreateNotesText;
                // Only create mode enlarges the editor, to 360.
                NotesEditor.HeightRequest = 360;
            }
            if (m_viewmodel != null && note != null)
            {
                m_viewmodel.Room = Convert.ToString(note.roomNo);
                // Recording the loaded values means that, until the user edits them,
                // CheckForAnyUpdate finds no change in room or title.
                prev_room = m_viewmodel.Room;
                m_viewmodel.NotesTitle = note.title;
                prev_cc = m_viewmodel.NotesTitle;
                // The editor starts with eight blank lines as a placeholder. The real description
                // waits in prev_description until OnAppearing.
                m_viewmodel.EditorText = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
                prev_description = note.description;
                m_viewmodel.noteStatusId = note.status;
                m_viewmodel.noteId = note.noteId;
            }
            // This runs outside the null check. With a null note, room and title stay unset and
            // prev_description stays null.
            m_viewmodel.IsEditView = IsEditView;
            m_viewmodel.NoteButton = true;
            m_viewmodel.IsVisibleBottom = true;

            App.TordeRixSpeechService.EnableMicrophoneAsync(); // setup voice recorder
        }

        public CreateNotesPage(CreateNotesPopupModel note)
        {
            email = Constant.LoginModel.email;
            InitializeComponent();
            if (!(PermissionExtension.NoAccess(Constant.userPermission.note) || PermissionExtension.NoAccess(Constant.userPermission.patient_list)))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
            BindingContext = m_viewmodel = new CreateNotesViewModel();
            isEditview = note.isEditView;
            if (isEditview)
            {
                PageTitle.Text = LocalizationEnglishResources.EditNotesText;
            }
            else
            {
                PageTitle.Text = LocalizationEnglishResources.CreateNotesText;
                NotesEditor.HeightRequest = 360;
            }

            // Unlike the other constructor, this one does not record prev_room and prev_cc. They
            // stay null, so the first CheckForAnyUpdate reports a change whenever Room or
            // NotesTitle holds a value.
            m_viewmodel.Room = Convert.ToString(note.roomNo);
            m_viewmodel.NotesTitle = note.title;
            m_viewmodel.EditorText = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            prev_description = note.description;
            m_viewmodel.noteId = note.noteId;
            m_viewmodel.IsEditView = note.isEditView;
            m_viewmodel.noteStatusId = note.status;
            m_viewmodel.NoteButton = true;
            m_viewmodel.IsVisibleBottom = true;

            App.TordeRixSpeechService.EnableMicrophoneAsync(); // setup voice recorder
        }

        private void BottomTap_OnTapped(object sender, EventArgs e)
        {

        }

        protected override async void OnAppearing()
        {
            try
            {


                base.OnAppearing();
                if (m_viewmodel != null)
                {
                    m_viewmodel.Navigation = Navigation;
                    Constant.navigation = Navigation;
                }
                m_viewmodel.NoteButton = true;

                // Runs once per page instance. Example: prev_description "" puts null in the
                // editor, "abc" puts "abc", and a null prev_description also leaves null.
                if (!isRealText)
                {
                    if (prev_description == "")
                    {
                        m_viewmodel.EditorText = null;
                    }
                    else
                    {
                        m_viewmodel.EditorText = prev_description;
                    }
                    isRealText = true;
                }

                if (m_viewmodel.noteId > 0 || isEditview)
                {
                    // For an existing or edited note, this polls every 300 ms, showing the loading
                    // dialog on each tick. Once Constant.IsNoteSaved is true, it loads the note on
                    // the main thread and returning false stops the timer; returning true keeps it
                    // polling.
                    Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
                    {
                        UserDialogs.Instance.ShowLoading(null);
                        if (Constant.IsNoteSaved)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await m_viewmodel.GetNoteById(NotesSection.HPI);
                            });
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    });

                }
                // A new note with no id is saved right away, through the same call used for later
                // saves.
                if (m_viewmodel.noteId == 0 && !isEditview)
                {
                    await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.HPI);
                }
                // Uses the iOS safe-area insets as page padding but zeroes the bottom inset.
                var safeInsets = this.On<iOS>().SafeAreaInsets();
                safeInsets.Bottom = 0;
                this.Padding = safeInsets;
            }
            catch (Exception)
            {

            }
        }

        protected override async void OnDisappearing()
        {
            // Despite the names, each flag is true when its field has non-whitespace content.
            bool empty1 = !(String.IsNullOrWhiteSpace(m_viewmodel.Room));
            bool empty2 = !(String.IsNullOrWhiteSpace(m_viewmodel.NotesTitle));
            bool empty3 = !(String.IsNullOrWhiteSpace(m_viewmodel.EditorText));
            // When room, title and text are all blank, the page skips saving and only stops
            // recording.
            if (!empty1 && !empty2 && !empty3)
            {
                await m_viewmodel.StopRecording();
                base.OnDisappearing();
                return;
            }
            try
            {
                if (!isNoteSaved && CheckForAnyUpdate())
                {
                    if (m_viewmodel.Room != null || m_viewmodel.NotesTitle != null || m_viewmodel.EditorText != null)
                    {
                        // Only create mode raises isNoteSaved during the save, so an unfocus
                        // handler firing meanwhile does not save the same new note a second time.
                        if (!isEditview)
                        {
                            isNoteSaved = true;
                        }
                        await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.HPI);
                        isNoteSaved = false;
                        NoteAnalytics();
                    }
                }
                await m_viewmodel.StopRecording();
                base.OnDisappearing();
            }
            catch (Exception)
            {
                base.OnDisappearing();
            }
        }

        async void Button_Clicked(System.Object sender, System.EventArgs e)
        {
            UserDialogs.Instance.Toast(LocalizationEnglishResources.AutomaticallySavedNotestext);
        }
        protected override bool OnBackButtonPressed()
        {
            bool empty1 = !(String.IsNullOrWhiteSpace(m_viewmodel.Room));
            bool empty2 = !(String.IsNullOrWhiteSpace(m_viewmodel.NotesTitle));
            bool empty3 = !(String.IsNullOrWhiteSpace(m_viewmodel.EditorText));
            if (!empty1 && !empty2 && !empty3)
            {
                base.OnBackButtonPressed();
                return false;
            }
            if (!isNoteSaved && CheckForAnyUpdate())
            {
                try
                {
                    if (m_viewmodel.Room != null || m_viewmodel.NotesTitle != null || m_viewmodel.EditorText != null)
                    {
                        if (!isEditview)
                        {
                            isNoteSaved = true;
                        }
                        // This call is not awaited. isNoteSaved is cleared and analytics sent as
                        // soon as the call returns, possibly before the save completes.
                        m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.HPI);
                        isNoteSaved = false;
                        NoteAnalytics();
                        // Returning false leaves the back navigation to the platform.
                        base.OnBackButtonPressed();
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            base.OnBackButtonPressed();
            return false;
        }

        /// <summary>
        /// Restores the bottom bar hidden by Entry_focused, then saves if the fields differ from
        /// the snapshot.
        /// </summary>
        private async void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            m_viewmodel.IsVisibleBottom = true;
            if (!isNoteSaved && CheckForAnyUpdate())
            {
                try
                {
                    if (m_viewmodel.Room != null || m_viewmodel.NotesTitle != null || m_viewmodel.EditorText != null)
                    {
                        if (!isEditview)
                        {
                            isNoteSaved = true;
                        }
                        await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.HPI);
                        isNoteSaved = false;
                        NoteAnalytics();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only when App Center Analytics is enabled. It logs an edit or create event tagged with
        /// the user's email, plus a Firebase event whose suffix depends on Constant.DeviceOS: "ios"
        /// selects the iOS name and any other value the Android name.
        /// </summary>
        private async void NoteAnalytics()
        {
            if (await Analytics.IsEnabledAsync() && !isTracked)
            {
                isTracked = true;
                if (isEditview)
                {
                    Analytics.TrackEvent("Edit Note_HPI", new Dictionary<string, string> { { "userid", email } });
                    if (Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_HPI_ios", "userid", email);
                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_HPI_android", "userid", email);
                    }
                }
                else
                {
                    Analytics.TrackEvent("Create Note_HPI", new Dictionary<string, string> { { "userid", email } });
                    if (Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_HPI_ios", "userid", email);
                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_HPI_android", "userid", email);
                    }
                }
            }
        }

        /// <summary>
        /// Both a check and an update. Example: snapshot title "a", current "b" returns true and
        /// stores "b", and an immediate second call returns false. Any caller therefore consumes
        /// the pending change.
        /// </summary>
        private bool CheckForAnyUpdate()
        {
            if (prev_room != m_viewmodel.Room || prev_cc != m_viewmodel.NotesTitle || prev_description != m_viewmodel.EditorText)
            {
                prev_room = m_viewmodel.Room;
                prev_cc = m_viewmodel.NotesTitle;
                prev_description = m_viewmodel.EditorText;
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Entry_focused(object sender, FocusEventArgs e)
        {
            // Hides the bottom bar while an entry has focus; Entry_Unfocused shows it again.
            m_viewmodel.IsVisibleBottom = false;
        }

        private async void ToggleRecordingCommand(object sender, EventArgs e)
        {
            // Calling CheckForAnyUpdate here refreshes the snapshot, so a change reported to
            // ToggleRecording is not reported again to a later unfocus or leave.
            await m_viewmodel.ToggleRecording(NotesSection.HPI, CheckForAnyUpdate());
        }
    }
}
