/*
 * Drives the note preview screen. AddTappedCommand passes true to the inherited ExecuteCommand,
 * whereas the section entry view models pass false, and DiscardTappedCommand deletes the current
 * draft. Discarding asks for confirmation, sends the inherited CreateNotePopModel to
 * Note/DeleteNote and, on success, returns to the notes list through RedirectToNoteListPage.
 * toShowDiscardDraft is a bindable flag that raises its own change notification.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.Views.Notes;
using TordeRix.Webservice;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TordeRix.ViewModels.Notes
{   
    public class PreviewCreateNotesViewModel : BaseNotesViewModel
    {
        #region local variables
        bool _toShowDiscardDraft;
        Command _AddTappedCommand;
        Command _DiscardTappedCommand;
        #endregion
        #region properties   
        public bool toShowDiscardDraft
        {
            get { return _toShowDiscardDraft; }
            set { _toShowDiscardDraft = value; OnPropertyChanged("toShowDiscardDraft"); }
        }
        #endregion

        #region commands      
        /// <summary>
        /// Both commands are created on first read and reused after that.
        /// </summary>
        public Command AddTappedCommand => _AddTappedCommand ?? (_AddTappedCommand =
           new Command(async () => await ExecuteCommand(true)));
        public Command DiscardTappedCommand => _DiscardTappedCommand ?? (_DiscardTappedCommand =
           new Command(async () => await DiscardDraftedNote()));
        #endregion
        public INavigation Navigation { get; set; }

        #region methods
        /// <summary>
        /// Without a connection it only shows an alert. When CreateNotePopModel is null or the user
        /// declines, no request is sent.
        /// </summary>
        async Task DiscardDraftedNote()
        {
            if (!Global.Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }
            try
            {
                string url = "Note/DeleteNote";
                if (CreateNotePopModel != null)
                {
                    var isClicked = await UserDialogs.Instance.ConfirmAsync(LocalizationEnglishResources.ConfirmDiscard, LocalizationEnglishResources.DiscardText, LocalizationEnglishResources.YesText, LocalizationEnglishResources.NoText);
                    if (isClicked)
                    {
                        // Success needs both the HTTP status and the statusCode in the body to be
                        // 200; any other result shows an error message and stays on this page.
                        var result = await WebService.DeleteData(CreateNotePopModel, url, true);
                        if (result != null)
                        {
                            if (result.status_code == 200)
                            {
                                var apiResult = JsonConvert.DeserializeObject<DeleteNotesResponseModel>(result.response_body);
                                if (apiResult.statusCode == 200)
                                {
                                    RedirectToNoteListPage();
                                    UserDialogs.Instance.HideLoading();
                                }
                                else
                                {
                                    UserDialogs.Instance.Alert(apiResult.responseMessage);
                                    UserDialogs.Instance.HideLoading();
                                    return;
                                }
                            }
                            else
                            {
                                UserDialogs.Instance.Alert(result.ErrorMessage);
                                UserDialogs.Instance.HideLoading();
                                return;
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(result.ErrorMessage);
                            UserDialogs.Instance.HideLoading();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // Hides the loading dialog on every exit path, including a declined confirmation.
                UserDialogs.Instance.HideLoading();
            }
        }

        /// <summary>
        /// Returns to the notes list: pushes a new NotesPage when none is in the navigation stack,
        /// otherwise pops back to the existing one unless it is already on top. The top page is
        /// read before the posted work runs.
        /// </summary>
        public void RedirectToNoteListPage()
        {

            var currentPage = Global.Constant.navigation.NavigationStack.Last();
            if (!Global.Helper.CheckExistingPage(typeof(NotesPage), Global.Constant.navigation))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Global.Constant.navigation.PushAsync(new NotesPage());
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                 {
                    if (currentPage.GetType() != typeof(NotesPage))
                     {
                         await TordeRix.Global.Helper.PopToPage(typeof(NotesPage), TordeRix.Global.Constant.navigation);
                     }
                 });                
            }
        }
        #endregion
    }
}
