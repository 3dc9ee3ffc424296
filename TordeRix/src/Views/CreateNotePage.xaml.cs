using Acr.UserDialogs;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;


namespace TordeRix.Views
{
    public partial class CreateNotePage : ContentPage
    {
        //Declaration
        public Patient patient { get; set; }
        CreateNoteViewModel m_viewmodel;
        //Constructor
        public CreateNotePage()
        {
            InitializeComponent();
            // Only this constructor applies the note permission; the one taking a view model
            // leaves the edit icon and recording toggle at their XAML defaults.
            var notesAccess = PermissionExtension.HasAccess(Constant.userPermission.note);
            EditNote.IsVisible = notesAccess;
            RecordingBtn.IsVisible = notesAccess;
            BindingContext = m_viewmodel = new CreateNoteViewModel(Constant.currentPatient);
            // Removing before adding keeps one subscription, so a single tap never runs the
            // handler twice.
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
        }
        public CreateNotePage(CreateNoteViewModel vm, Patient patientData)
        {
            InitializeComponent();
            BindingContext = m_viewmodel = vm;
            patient = patientData;
            bottomTab.OnTapped -= BottomTap_OnTapped;
            bottomTab.OnTapped += BottomTap_OnTapped;
        }
        /// <summary>
        /// Method is to save notes content in database
        /// when user types anythin in editor
        /// </summary>
        private void Editor_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Without a current patient the typed text has no Id to be filed under, so nothing is
            // saved.
            if (Constant.currentPatient != null)
            {
                CreatedNotes createdNotes = new CreatedNotes();
                createdNotes.PatientId = Convert.ToString(Constant.currentPatient.Id);
                // The timestamp is the current time at the text change.
                createdNotes.createdNotesDataTime = DateTime.Now;
                createdNotes.createdNotes = e.NewTextValue;
                // One record is inserted per text change, so each keystroke adds a row holding the
                // full text at that moment. The insert runs off the UI thread and is not awaited,
                // so a failure is not reported here.
                Task.Run(async () => await App.Database.InsertCreatedNotessAsync(createdNotes));
            }
        }
        /// <summary>
        /// Method called when used to change to edit modde
        /// </summary>
        private void EditCreatedNotes_Clicked(object sender, EventArgs e)
        {
            NotesEditor.Focus();
        }
        /// <summary>
        /// Method is called when user clicks on any of the buttons
        /// from bottom nav
        /// </summary>
        private void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Method is called when user through swipe back this screen,
        /// to forcefully stop recording if any
        /// </summary>
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            // Recording is stopped whenever the page leaves view, including swipe back, so it does
            // not keep running after the user has left.
            await m_viewmodel.StopRecording();
        }
        /// <summary>
        /// Method is called to enable safe area in iOS
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            Thickness padding = On<iOS>().SafeAreaInsets();
            // Only the bottom inset is cleared, so the bottom tab view sits flush with the screen
            // edge.
            padding.Bottom = 0;
            this.Padding = padding;
        }
        /// <summary>
        /// Method is for more info popup is opened
        /// when user tap on more icon available
        /// on navigation bar
        /// </summary>
        private async void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            var popUp = new PatientMoreInfoPopup();
            popUp.OnTapped += MoreInfo_OnTapped;
            await PopupNavigation.Instance.PushAsync(popUp);
        }
        /// <summary>
        /// Method is for more info popup is opened
        /// on selection of any tabs from the same
        /// </summary>
        private void MoreInfo_OnTapped(object sender, int e)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (Helper.CheckExistingPage(typeof(PatientDetailPage), Constant.navigation))
                {
                    //Case of patient detail page exists in the stack
                    UserDialogs.Instance.ShowLoading();
                    // Popping back to HomePage removes the old detail page before a new one is
                    // pushed, so the stack holds one detail page.
                    await Helper.PopToPageWthReturn(typeof(HomePage), Constant.navigation);
                    // The index is set before the page is built, so the new detail page opens on
                    // the tapped section.
                    Constant.SelectedTabIndex = e;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var patientDetailPage = new PatientDetailPage(Constant.currentPatient);
                        await Constant.navigation.PushAsync(patientDetailPage, false);
                    });
                    // The loading dialog is hidden right after the push is queued, not when the
                    // push finishes.
                    UserDialogs.Instance.HideLoading();
                }
                else
                {
                    //Case of patient detail page does not exist in the stack
                    Constant.SelectedTabIndex = e;
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var patientDetailPage = new PatientDetailPage(Constant.currentPatient);
                        await Constant.navigation.PushAsync(patientDetailPage);
                    });
                }
            });
        }
    }
}
