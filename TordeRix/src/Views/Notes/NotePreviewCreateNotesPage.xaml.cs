/*
 * Presents a preview of a note being created or edited. The constructor copies the
 * CreateNotesPopupModel's fields into a new PreviewCreateNotesViewModel, which becomes the page's
 * BindingContext, and sets the title and bottom-tab mode. Each time the page appears, it hands its
 * Navigation to the view model and to the global Constant. For an existing note it also waits
 * until Constant.IsNoteSaved is set, then has the view model reload that note.
 */
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.ViewModels.Notes;
using System;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using Constant = TordeRix.Global.Constant;

namespace TordeRix.Views.Notes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotePreviewCreateNotesPage : ContentPage
    {
        PreviewCreateNotesViewModel m_viewmodel;
        public NotePreviewCreateNotesPage(CreateNotesPopupModel note)
        {
            InitializeComponent();
            // Both the note and patient_list permissions must be granted for both tabs to be
            // navigable; lacking either leaves only the notes tab.
            if ((!PermissionExtension.NoAccess(Constant.userPermission.note)) && (!PermissionExtension.NoAccess(Constant.userPermission.patient_list)))
            {
                bottomTab.SetBothTabNavigatable();
            }
            else
            {
                bottomTab.SetNotesTab();
            }
            // Removing before adding keeps the handler subscribed at most once if this code runs
            // again on the same control.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;

            if (note.isEditView)
            {
                PageTitle.Text = LocalizationEnglishResources.EditNotesText;
            }
            else
            {
                PageTitle.Text = LocalizationEnglishResources.CreateNotesText;
            }
            BindingContext = m_viewmodel = new PreviewCreateNotesViewModel();
            m_viewmodel.Room = Convert.ToString(note.roomNo);
            m_viewmodel.NotesTitle = note.title;
            m_viewmodel.HPIDescription = note.description;
            // PastHistory, ROS, PhysicalExam and AssessmentAndPlan are dereferenced directly, so
            // the model must carry all four sections non-null.
            m_viewmodel.PastHistoryDescription = note.PastHistory.Description;
            m_viewmodel.ROSDescription = note.ROS.Description;
            m_viewmodel.PhysicalExamDescription = note.PhysicalExam.Description;
            m_viewmodel.AssessmentAndPlanDescription = note.AssessmentAndPlan.Description;
            m_viewmodel.IsEditView = note.isEditView;
            m_viewmodel.noteId = note.noteId;
            m_viewmodel.NoteButton = true;
            m_viewmodel.noteStatusId = note.status;
        }

        protected override async void OnAppearing()
        {
            try {
                base.OnAppearing();
                // Set again on every appearance, not only at construction, so any change made
                // while the page was hidden is undone.
                m_viewmodel.NoteButton = true;
                if (m_viewmodel.noteId > 0)
                {
                    // Polls every 300 ms: each tick shows the loading dialog and returns true to
                    // repeat until Constant.IsNoteSaved is true, then fetches the note for the
                    // Preview section on the main thread and returns false to stop the timer.
                    Device.StartTimer(TimeSpan.FromMilliseconds(300), () =>
                    {
                        Acr.UserDialogs.UserDialogs.Instance.ShowLoading();
                        if (Constant.IsNoteSaved)
                        {
                            Device.BeginInvokeOnMainThread(async () => { await m_viewmodel.GetNoteById(NotesSection.Preview); });
                            return false;
                        }
                        return true;
                    });
                }
                // For a status of 3, any one non-blank field among the seven texts raises the
                // discard-draft flag; if all are blank, the flag is left unchanged.
                if(m_viewmodel.noteStatusId == 3)
                {
                    if (!string.IsNullOrWhiteSpace(m_viewmodel.Room) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.NotesTitle) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.HPIDescription) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.PastHistoryDescription) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.ROSDescription) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.PhysicalExamDescription) ||
                        !string.IsNullOrWhiteSpace(m_viewmodel.AssessmentAndPlanDescription) )
                    {
                        m_viewmodel.toShowDiscardDraft = true;
                    }
                        
                }
                if (m_viewmodel != null)
                {
                    // Refreshed on every appearance so that both the view model and the global
                    // Constant navigate through this page's stack.
                    m_viewmodel.Navigation = Navigation; TordeRix.Global.Constant.navigation = Navigation;
                }
                // Uses the iOS safe-area insets as page padding but zeroes the bottom inset, so
                // content extends to the bottom edge.
                var thickness = On<iOS>().SafeAreaInsets();
                thickness.Bottom = 0;
                Padding = thickness;               
            }
            catch (Exception ex)
            {
              
            }
        }
        
        void BottomTap_OnTapped(object sender, EventArgs e)
        {
           
        }       
    }
}
