/*
 * Drives a Xamarin.Forms page for creating or editing the physical-exam section of a note. The
 * constructor sets up the bottom tabs and the title, and fills the view model from the popup
 * model. OnAppearing swaps the editor's placeholder text for the stored description once. For an
 * existing note, it polls until Constant.IsNoteSaved is set and then reloads the note. Edits are
 * sent to the chart when the editor loses focus and when the page disappears, and
 * CheckForAnyUpdate gates both paths so unchanged text is not sent again. A template button adds
 * standard exam findings.
 */
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.Service;
using TordeRix.ViewModels.Notes;
using System;
using System.Collections.Generic;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Acr.UserDialogs;


namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PysicalCreateNotesPage : ContentPage
    {
        #region Private Members

        private PhysicalCreateNotesViewModel m_viewmodel;
        private bool isEditview;
        /// <summary>
        /// Set only while a create-view save is awaiting, so that a second save path (unfocus or
        /// disappearing) skips during that time.
        /// </summary>
        private bool isNoteSaved;
        /// <summary>
        /// Holds the last text treated as saved; CheckForAnyUpdate compares the editor against it
        /// and replaces it.
        /// </summary>
        private string prev_description;
        private string email;
        /// <summary>
        /// Makes NoteAnalytics report at most once for each page instance.
        /// </summary>
        bool isTracked;
        /// <summary>
        /// False until OnAppearing has replaced the placeholder newlines with the stored
        /// description.
        /// </summary>
        private bool isRealText= false;

        #endregion
        public PysicalCreateNotesPage(CreateNotesPopupModel note)
        {
            // Captured once for the user id sent with the analytics events.
            email = Constant.LoginModel.email;
            InitializeComponent();
            // Both tabs become navigable only when neither the note permission nor the
            // patient_list permission is denied; otherwise only the notes tab is set.
            if (!PermissionExtension.NoAccess(Constant.userPermission.note) && !PermissionExtension.NoAccess(Constant.userPermission.patient_list))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }

            // Removing the handler before adding it keeps it from being attached twice.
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
                // Only the create view gets a fixed editor height.
                NotesEditor.HeightRequest = 360;
            }

            BindingContext = m_viewmodel = new PhysicalCreateNotesViewModel();
            m_viewmodel.Room = Convert.ToString(note.roomNo);
            m_viewmodel.NotesTitle = note.title;
            // The editor starts with 22 line breaks; the first OnAppearing overwrites them with
            // the stored description.
            m_viewmodel.EditorText = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                     Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                     Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                     Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                                     Environment.NewLine + Environment.NewLine;
            // Baseline for change detection, so reopening a note without editing it sends nothing.
            prev_description = note.PhysicalExam.Description;
            m_viewmodel.IsEditView = note.isEditView;
            m_viewmodel.noteId = note.noteId;
            m_viewmodel.NoteButton = true;
            m_viewmodel.IsVisibleBottom = true;
            m_viewmodel.noteStatusId = note.status;
        }

        protected override async void OnAppearing()
        {
            try
            {
                base.OnAppearing();

                m_viewmodel.NoteButton = true;

                // Runs on the first appearance only, so later appearances keep the user's edits.
                if(isRealText == false)
                {
                    // An empty stored description leaves EditorText null, and the save paths skip
                    // while it stays null.
                    if(prev_description == "")
                    {
                        m_viewmodel.EditorText = null;
                    }
                    else
                    {
                       m_viewmodel.EditorText = prev_description;
                    }
                  
                    isRealText = true;
                }

                if(m_viewmodel.noteId > 0) {

                    
                        // The callback returns true to run again every 300 ms. Once
                        // Constant.IsNoteSaved is true, it queues GetNoteById on the main thread
                        // and returns false to stop the timer.
                        Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
                        {

                            UserDialogs.Instance.ShowLoading();


                            if (Constant.IsNoteSaved)
                            {
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    await m_viewmodel.GetNoteById(NotesSection.PE);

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
                    // The page's Navigation is shared with both the view model and the global
                    // Constant.
                    m_viewmodel.Navigation = Navigation;
                    Constant.navigation = Navigation;
                }

                // Keeps the iOS safe-area insets except the bottom one, which is zeroed so content
                // reaches the bottom edge.
                var safeInsets = this.On<iOS>().SafeAreaInsets();
                safeInsets.Bottom = 0;
                Padding = safeInsets;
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
                // isNoteSaved is tested first, so during a save in progress CheckForAnyUpdate is
                // not called and the baseline stays unchanged.
                if (!isNoteSaved && CheckForAnyUpdate() && m_viewmodel.EditorText != null)
                {

                    // Only the create view raises the flag while the save is awaited; the flag is
                    // cleared again after the save.
                    if (!isEditview)
                        isNoteSaved = true;

                    await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.PE);
                    isNoteSaved = false;
                    NoteAnalytics();
                }
                // Recording is stopped whether or not a save happened.
                await m_viewmodel.StopRecording();
                base.OnDisappearing();
            }
            catch (Exception)
            {
                // base.OnDisappearing still runs if the save or the stop throws.
                base.OnDisappearing();
            }
        }

        private async void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            // The bottom bar is shown again when the editor loses focus; Entry_focused hides it.
            m_viewmodel.IsVisibleBottom = true;

            if (!isNoteSaved && CheckForAnyUpdate())
            {
                try
                {


                    // Text changed to null (the user cleared it) moves the baseline but sends
                    // nothing.
                    if (m_viewmodel.EditorText != null)
                    {

                        if (!isEditview)
                            isNoteSaved = true;

                        await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.PE);
                        isNoteSaved = false;
                        NoteAnalytics();
                    }

                }
                catch (Exception)
                {

                }
            }
        }

        private async void Entry_focused(object sender, FocusEventArgs e)
        {
            m_viewmodel.IsVisibleBottom = false;

        }

        /// <summary>
        /// Returns true when the editor text differs from the baseline and adopts that text as the
        /// new baseline, so a second call returns false. For example, with baseline "abc" and
        /// editor "abcd", the first call returns true and sets the baseline to "abcd"; the next
        /// call returns false.
        /// </summary>
        private bool CheckForAnyUpdate()
        {
            if (prev_description != m_viewmodel.EditorText)
            {
                this.prev_description = m_viewmodel.EditorText;
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method execute on toggle microphone button clicked.
        /// </summary>
        /// <param name="sender">sender control.</param>
        /// <param name="e">Event args.</param>
        private async void ToggleRecordingCommand(object sender, EventArgs e)
        {
            // Passes the result as isTruncation. Because the call also moves the baseline, a later
            // unfocus does not send the same text again.
            var isTruncation = CheckForAnyUpdate();
            await m_viewmodel.ToggleRecording(NotesSection.PE, isTruncation);
        }

        /// <summary>
        /// Runs fire-and-forget from the save paths. Sends an App Center event and a Firebase
        /// event, both keyed by whether this is the edit or the create view. The Firebase name also
        /// depends on whether Constant.DeviceOS is "ios"; any other value uses the android name.
        /// </summary>
        private async void NoteAnalytics()
        {
            //Event Tracking
            if (await Microsoft.AppCenter.Analytics.Analytics.IsEnabledAsync() && !isTracked)
            {
                isTracked = true;

                if (isEditview)
                {
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Edit Note_PysicalExam", new Dictionary<string, string> { { "userid", email } });

                    if (TordeRix.Global.Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_PysicalExam_ios", "userid", email);

                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_PysicalExam_android", "userid", email);

                    }
                    
                    
                }
                else
                {
                    Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Create Note_PysicalExam", new Dictionary<string, string> { { "userid", email } });

                    if (TordeRix.Global.Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_PysicalExam_ios", "userid", email);

                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_PysicalExam_android", "userid", email);

                    }
                    

                }

            }

        }
        private async void OnButtonClicked(object sender, EventArgs args)
        {
            
            // Builds an eleven-line normal-exam template, with each line ending in "\n".
            StringBuilder sb=new StringBuilder();

            sb.Append("CONSTITUTIONAL: Patient is not in acute distress.\n");
            sb.Append("HENT: Normocephalic and atraumatic. Normal nares. Moist mucous membranes. Clear oropharynx.\n");
            sb.Append("EYES: Extraocular movements intact. Conjunctivae normal.\n");
            sb.Append("NECK: Symmetric, trachea midline.\n");
            sb.Append("CARDIO: Regular rate. Peripheral pulses 2+ and equal.\n");
            sb.Append("LUNGS: No tachypnea. No respiratory distress.\n");
            sb.Append("ABDOMINAL: Nontender/Nondistended. No rebound. No guarding.\n");
            sb.Append("MSK: Extremities without deformity or tenderness.\n");
            sb.Append("SKIN: Warm. Dry. No rashes or lesions.\n");
            sb.Append("NEURO: CNs II-XII grossly intact. Sensation grossly intact.\n");
            sb.Append("PSYCH: Awake, Alert, & Oriented (AAO) x3. Appropriate mood and affect.\n");

            // Existing text is kept: on confirmation the template is appended after a newline, and
            // on refusal nothing changes.
            if (!string.IsNullOrEmpty(m_viewmodel.EditorText))
            {
                var isYes = await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(LocalizationEnglishResources.ConfirmTemplate, LocalizationEnglishResources.TemplateText, LocalizationEnglishResources.YesText, LocalizationEnglishResources.NoText);
                if (isYes)
                {
                    m_viewmodel.EditorText = m_viewmodel.EditorText + "\n" + sb.ToString();

                }
                else
                    return;
            }
            else
            {
                // Here EditorText is null or empty, and string concatenation treats null as empty,
                // so the editor ends up holding just the template.
                m_viewmodel.EditorText = m_viewmodel.EditorText + sb.ToString();
            }
        }
    }
}
