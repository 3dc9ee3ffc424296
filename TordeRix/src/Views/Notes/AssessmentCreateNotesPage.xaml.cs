/*
 * Hosts the editor for the assessment-and-plan section of a note, creating a new note or editing
 * an existing one. The constructor fills the view model from the passed note model, picks the
 * bottom tab mode from user permissions and sets the title. The first OnAppearing replaces the
 * placeholder editor text with the stored description. For an existing note it also polls until a
 * global saved flag is set and then reloads the section. Saves run when the editor loses focus and
 * when the page disappears, both gated by CheckForAnyUpdate. Analytics follows a save.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.Service;
using TordeRix.ViewModels.Notes;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PlatformConfiguration = Xamarin.Forms.PlatformConfiguration;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssessmentCreateNotesPage : ContentPage
    {
        #region Private variables
        /// <summary>
        /// Serves as the page's BindingContext and holds the note fields that saving and loading
        /// use.
        /// </summary>
        private AssessementCreateNotesViewModel m_viewmodel;
        private bool isEditview;
        /// <summary>
        /// Blocks a second save trigger while a create-mode save is awaited. Without it, unfocus
        /// and disappearing could both create the note.
        /// </summary>
        private bool isNoteSaved;
        /// <summary>
        /// Last text treated as saved or loaded. CheckForAnyUpdate compares the editor against it
        /// and overwrites it.
        /// </summary>
        private string prev_description;
        private string email;
        /// <summary>
        /// Limits NoteAnalytics to one logged event per page instance.
        /// </summary>
        private bool isTracked;
        /// <summary>
        /// Set after the first OnAppearing swaps the placeholder text. Later appearances then keep
        /// what the user typed.
        /// </summary>
        private bool isRealText;

        #endregion
        #region Constructor
        public AssessmentCreateNotesPage(CreateNotesPopupModel note)
        {
            email = Constant.LoginModel.email;
            InitializeComponent();

            // Both tabs are navigable only when neither the note nor the patient list permission
            // is denied. Otherwise only the notes tab is set.
            if (!PermissionExtension.NoAccess(Constant.userPermission.note) && !PermissionExtension.NoAccess(Constant.userPermission.patient_list))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }

            // Removing the handler before adding it keeps a single subscription.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;

            if (note.isEditView)
            {
                isEditview = true;
                PageTitle.Text = LocalizationEnglishResources.EditNotesText;
            }
            else
            {
                isEditview = false;
                PageTitle.Text = LocalizationEnglishResources.CreateNotesText;
                // The fixed editor height applies only in create mode.
                NotesEditor.HeightRequest = 360;
            }
            BindingContext = m_viewmodel = new AssessementCreateNotesViewModel();
            m_viewmodel.Room = Convert.ToString(note.roomNo);
            m_viewmodel.NotesTitle = note.title;
            // The editor starts with 22 line breaks. The first OnAppearing replaces them with the
            // stored description.
            m_viewmodel.EditorText = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine
                + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine
                + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            prev_description = note.AssessmentAndPlan.Description;
            m_viewmodel.IsEditView = note.isEditView;
            m_viewmodel.noteId = note.noteId;
            m_viewmodel.NoteButton = true;
            m_viewmodel.IsVisibleBottom = true;
            m_viewmodel.noteStatusId = note.status;
        }
        #endregion
        #region Override methods

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            try
            {

                m_viewmodel.NoteButton = true;
                if(!isRealText)
                {
                    // An empty description gives null editor text. Saves require non-null text, so
                    // a save waits until the user types.
                    if (prev_description == "")
                        m_viewmodel.EditorText = null;
                    else
                        m_viewmodel.EditorText = prev_description;
                    isRealText = true;
                }

                if (m_viewmodel.noteId > 0)
                {
                    // The timer repeats every 300 ms while the callback returns true and shows the
                    // loading dialog on each tick. Once Constant.IsNoteSaved is true, it fetches
                    // the AP section on the main thread and stops.
                    Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
                    {
                        UserDialogs.Instance.ShowLoading();
                        if (Constant.IsNoteSaved)
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await m_viewmodel.GetNoteById(NotesSection.AP);
                            });
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    });
                }


                if (m_viewmodel != null)
                {
                    m_viewmodel.Navigation = Navigation;
                    Constant.navigation = Navigation;
                }
                // Uses the iOS safe-area insets as page padding, but with the bottom inset zeroed.
                var padding = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<PlatformConfiguration.iOS>());
                padding.Bottom = 0;
                this.Padding = padding;
            }
            catch (Exception)
            {
            }
        }

        private void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }

        protected override async void OnDisappearing()
        {
            try
            {
                // Saves only when no save is in progress and the text changed since the last
                // check. The check itself records the new text.
                if (!isNoteSaved && CheckForAnyUpdate())
                {
                    if (m_viewmodel.EditorText != null)
                    {
                        if (!isEditview)
                        {
                            isNoteSaved = true; //Add to avoid create and update of note when unfocused event is fired and data saved.
                        }
                        await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.AP);
                        // Cleared after the await so later edits can save again. In edit mode it
                        // is never set, so edit saves are not blocked.
                        isNoteSaved = false;
                        NoteAnalytics();
                    }
                }
                // Recording stops on every disappearance, whether or not a save ran.
                await m_viewmodel.StopRecording();
                base.OnDisappearing();
            }
            catch (Exception)
            {
                // The base method still runs when saving or stopping the recording throws.
                base.OnDisappearing();
            }
        }

        private async void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            // Restores the bottom area that Entry_focused hides while the editor has focus.
            m_viewmodel.IsVisibleBottom = true;
            if (!isNoteSaved && CheckForAnyUpdate())
            {
                try
                {
                    if (m_viewmodel.EditorText != null)
                    {
                        if (!isEditview)
                        {
                            isNoteSaved = true; //Add to avoid create and update of note when unfocused event is fired and data saved.
                        }
                        await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.AP);
                        isNoteSaved = false;
                        NoteAnalytics();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void Entry_focused(object sender, FocusEventArgs e)
        {
            m_viewmodel.IsVisibleBottom = false;
        }
       
        /// <summary>
        /// Has a side effect. When the text differs, it stores the text as prev_description and
        /// returns true. For example, with prev "A" and text "AB" it returns true, and the next
        /// call returns false until the text changes again.
        /// </summary>
        private bool CheckForAnyUpdate()
        {
            if (prev_description == m_viewmodel.EditorText)
                return false;
            prev_description = m_viewmodel.EditorText;
            return true;
        }
        #endregion

        private async void ToggleRecordingCommand(object sender, EventArgs e)
        {
            // Calling this here consumes the change. A following unfocus or disappearance sees no
            // update unless the text changes again.
            bool isUpdateAvailable = CheckForAnyUpdate();
            await m_viewmodel.ToggleRecording(NotesSection.AP,isUpdateAvailable);
        }

        
        
        /// <summary>
        /// Runs as async void, so callers do not wait for it. Events go only when Analytics is
        /// enabled. The event name depends on edit mode, and the Firebase name also depends on
        /// whether Constant.DeviceOS is "ios".
        /// </summary>
        private async void NoteAnalytics()
        {
            if (await Analytics.IsEnabledAsync())
            {
                if (!isTracked)
                {
                    isTracked = true;
                    if (isEditview)
                    {
                        // Edit-mode event, sent once along with the matching platform-specific
                        // Firebase event.
                        Analytics.TrackEvent("Edit Note_AssessmentandPlan", new Dictionary<string, string> { { "userid", email } });
                        if (Constant.DeviceOS == "ios")
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_AssessmentandPlan_ios", "userid", email);
                        }
                        else
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_AssessmentandPlan_android", "userid", email);
                        }

                    }
                    else
                    {
                        // Create-mode event, tagged with the signed-in user's email like the edit
                        // event.
                        Analytics.TrackEvent("Create Note_AssessmentandPlan", new Dictionary<string, string> { { "userid", email } });
                        if (Constant.DeviceOS == "ios")
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_AssessmentandPlan_ios", "userid", email);
                        }
                        else
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_AssessmentandPlan_android", "userid", email);
                        }
                    }
                }
            }
        }
    }
}
