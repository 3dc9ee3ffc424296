/*
 * Drives a page that creates or edits a Review of Systems note through a ROSCreateNotesViewModel
 * that it uses as its binding context. The constructor fills the view model from the popup model
 * and parks a run of blank lines in the editor. The first OnAppearing swaps in the note's stored
 * description. Saves go through ExecuteFinalizedNotesToChart when the editor loses focus or the
 * page disappears, and only if CheckForAnyUpdate reports changed text. The template button appends
 * a fixed normal-findings text. Analytics are logged at most once per page instance.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using TordeRix.Global;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.Service;
using System;
using System.Collections.Generic;
using System.Text;
using TordeRix.ViewModels.Notes;
using TordeRix.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ROSCreateNotesPage : ContentPage
    {
        ROSCreateNotesViewModel m_viewmodel;
        /// <summary>
        /// Set once in the constructor. It picks the page title, whether isNoteSaved is raised
        /// during a save, and which analytics event names are used.
        /// </summary>
        private bool isEditview;
        /// <summary>
        /// Raised during a save only in create view. A second save attempt from unfocus or
        /// disappear is skipped while the first is still being awaited.
        /// </summary>
        bool isNoteSaved = false;
        /// <summary>
        /// Holds the last text known to be saved or compared. CheckForAnyUpdate overwrites it each
        /// time it finds a difference.
        /// </summary>
        private string prev_description;
        private string email;
        private bool isTracked;

        /// <summary>
        /// Keeps OnAppearing from replacing the editor text again after the page's first
        /// appearance.
        /// </summary>
        private bool isRealText = false;
        public ROSCreateNotesPage(CreateNotesPopupModel note)
        {
            email = Constant.LoginModel.email;

            InitializeComponent();

            // Both tabs become navigable only when the user has access to notes and to the patient
            // list. Otherwise only the notes tab is enabled.
            if (!Constant.userPermission.note.NoAccess() && !Constant.userPermission.patient_list.NoAccess())
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }
            // Removing the handler before adding it leaves at most one subscription to OnTapped.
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
                // Only create view gets this fixed editor height. Edit view keeps the height set
                // in the layout.
                NotesEditor.HeightRequest = 360;
            }

            this.BindingContext = m_viewmodel = new ROSCreateNotesViewModel();
            m_viewmodel.Room = Convert.ToString(note.roomNo);
            m_viewmodel.NotesTitle = note.title;
            // Twenty-three newlines act as the editor's content until the first OnAppearing, which
            // replaces them with the real description.
            m_viewmodel.EditorText = Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine +
                Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine + Environment.NewLine;
            prev_description = note.ROS.Description;
            m_viewmodel.IsEditView = note.isEditView;
            m_viewmodel.noteId = note.noteId;
            m_viewmodel.NoteButton = true;
            m_viewmodel.IsVisibleBottom = true;
            m_viewmodel.noteStatusId = note.status;
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            m_viewmodel.NoteButton = true;

            if (!isRealText)
            {
                // An empty stored description becomes null, not "". The null is what stops the
                // save paths, which require EditorText != null.
                if (prev_description == "")
                    m_viewmodel.EditorText = null;
                else
                    m_viewmodel.EditorText = prev_description;
                isRealText = true;
            }

            if (m_viewmodel.noteId > 0)
            {
                // Polls every 300 ms and shows the loading dialog on each tick. Returning true
                // keeps the timer running. Once Constant.IsNoteSaved is true, the note is reloaded
                // on the main thread and false stops the timer.
                Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
                {
                    UserDialogs.Instance.ShowLoading();
                    if (Constant.IsNoteSaved)
                    {
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await m_viewmodel.GetNoteById(NotesSection.ROS);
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
                m_viewmodel.Navigation = this.Navigation;

                // Shares this page's navigation through a global so code outside the page can push
                // or pop from it.
                Constant.navigation = this.Navigation;
            }

            // Applies the iOS safe-area insets but zeroes the bottom inset, so the content reaches
            // the bottom edge of the screen.
            Thickness padding = this.On<iOS>().SafeAreaInsets();
            padding.Bottom = 0;
            this.Padding = padding;

        }
        private void BottomTap_OnTapped(object sender, System.EventArgs e)
        {
        }

        protected override async void OnDisappearing()
        {
            try
            {
                // CheckForAnyUpdate runs even when EditorText is null and records the null.
                // Example: prev_description "" and EditorText null gives a change,
                // prev_description becomes null, and the null check then skips the save. The
                // recording is stopped after any save.
                if (!isNoteSaved && (CheckForAnyUpdate() && m_viewmodel.EditorText != null))
                {
                    if (!isEditview)
                    {
                        isNoteSaved = true;
                    }
                    await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.ROS);
                    isNoteSaved = false;
                    NoteAnalytics();
                }
                await m_viewmodel.StopRecording();
                base.OnDisappearing();
            }
            catch (Exception)
            {
                base.OnDisappearing();
            }
        }
        async void Entry_Unfocused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            // Shows the bottom bar again, which Entry_focused hid while typing.
            m_viewmodel.IsVisibleBottom = true;
            if (!isNoteSaved && (CheckForAnyUpdate()))
            {

                try
                {
                    if (m_viewmodel.EditorText != null)
                    {
                        if (!isEditview)
                        {
                            isNoteSaved = true;
                        }
                      await m_viewmodel.ExecuteFinalizedNotesToChart(NotesSection.ROS);
                        isNoteSaved = false;
                        NoteAnalytics();
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        void Entry_focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            m_viewmodel.IsVisibleBottom = false;
        }
        /// <summary>
        /// Has a side effect: a detected change is stored as the new baseline. Example: with prev
        /// "a" and text "ab", the first call returns true and stores "ab". A second call returns
        /// false until the text changes again.
        /// </summary>
        bool CheckForAnyUpdate()
        {
            if (prev_description == m_viewmodel.EditorText)
            {
                return false;
            }
            else
            {
                prev_description = m_viewmodel.EditorText;
                return true;
            }
        }
        /// <summary>
        /// Calling CheckForAnyUpdate here uses up the pending change. A later unfocus or disappear
        /// with the same text therefore does not save again.
        /// </summary>
        private async void ToggleRecordingCommand(object sender, EventArgs e)
        {
            var updateSave = CheckForAnyUpdate();
            await m_viewmodel.ToggleRecording(NotesSection.ROS, updateSave);
        }
        async void NoteAnalytics()
        {
            // isTracked limits logging to one event per page instance. The event name depends on
            // create versus edit view, and on whether Constant.DeviceOS is "ios"; any other value
            // uses the android name.
            if (await Analytics.IsEnabledAsync() && !isTracked)
            {
                isTracked = true;
                if (isEditview)
                {
                    Analytics.TrackEvent("Edit Note_ROS", new Dictionary<string, string> {
                    { "userid", email} });
                    if(Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_ROS_ios", "userid", email);
                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("edit_note_ROS_android", "userid", email);
                    }
                }
                else
                {
                    Analytics.TrackEvent("Create Note_ROS", new Dictionary<string, string> {
                    { "userid", email} });

                    if (Constant.DeviceOS == "ios")
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_ROS_ios", "userid", email);
                    }
                    else
                    {
                        DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("create_note_ROS_android", "userid", email);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fixed normal ROS text. Editor text that is null or empty is replaced by the
        /// template outright, since concatenating null with a string yields the string. Existing
        /// text is kept only after the user confirms, and the template follows it after a newline.
        /// Nothing is saved here; saving waits for unfocus or disappear.
        /// </summary>
        private async void OnButtonClicked(object sender, EventArgs args)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Review of Systems Normal ROS:\n");
            sb.Append("CONSTITUTIONAL: No fevers. No chills.\n");
            sb.Append("HEENT: No blurry vision. No eye pain. No tinnitus. No vertigo. No epistaxis. No sore throat.\n");
            sb.Append("RESPIRATORY: No cough. No hemoptysis.\n");
            sb.Append("CARDIAC: No chest pain. No palpitations. No lower extremity edema.\n");
            sb.Append("GASTROINTESTINAL: No abdominal pain. No blood per rectum.\n");
            sb.Append("GENITOURINARY: No dysuria. No hematuria.No increased frequency.\n");
            sb.Append("NEUROLOGIC: No headaches. No dizziness. No syncope.\n");
            sb.Append("MUSCULOSKELETAL: No myalgias. No arthralgias.\n");
            sb.Append("SKIN: No rash. No Palor.\n");
            sb.Append("PSYCHIATRY: No behavioral changes.\n");
            if (!string.IsNullOrEmpty(m_viewmodel.EditorText))
            {
                if (await UserDialogs.Instance.ConfirmAsync(LocalizationEnglishResources.ConfirmTemplate, LocalizationEnglishResources.TemplateText, LocalizationEnglishResources.YesText, LocalizationEnglishResources.NoText))
                {
                    m_viewmodel.EditorText = m_viewmodel.EditorText + "\n" + sb?.ToString();
                }
            }
            else
            {
                m_viewmodel.EditorText = m_viewmodel.EditorText + sb?.ToString();
            }
        }
    }
}
