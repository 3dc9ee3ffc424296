/*
 * Loads the signed-in user's notes from the web service, filters and sorts them for the list, and
 * opens, deletes or resumes notes through navigation. GetNotesUserById fills Noteslist and runs
 * again after a delete and on pull-to-refresh. NotesByStatusIdandUserId fetches drafts and copies
 * the newest one into the shared notesListModel field, which RedirectToPreviewPage then reads, so
 * the fetch must come first. Selecting a list item goes through the SelectedNotesCommand setter to
 * OpenNoteFromList, which uses IsBusy to ignore taps while a page is opening. Each web call first
 * checks IsConnected and hides its loading dialog in a finally block.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Models;
using TordeRix.Models.Notes;
using TordeRix.Resources;
using TordeRix.Views;
using TordeRix.Views.Notes;
using TordeRix.Webservice;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using static TordeRix.Global.Constant;
using static TordeRix.Global.PermissionExtension;

namespace TordeRix.ViewModels.Notes
{
    public class NotesListViewModel : BaseViewModel
    {
        #region local variables
        /// <summary>
        /// Backing field for Noteslist; GetNotesUserById briefly holds the raw server list here,
        /// then the Noteslist setter overwrites it with the filtered copy.
        /// </summary>
        List<NotesListModel> _Noteslist = new List<NotesListModel>();
        /// <summary>
        /// Backing field for DraftNotes; NotesByStatusIdandUserId writes the raw draft list here
        /// directly, so no DraftNotes change notification is raised for that write.
        /// </summary>
        List<NotesListModel> _DraftNotes = new List<NotesListModel>();
        /// <summary>
        /// Shared working copy of the newest draft, filled by NotesByStatusIdandUserId and read by
        /// RedirectToPreviewPage; RemoveNoteFromList and OpenNoteFromList declare locals of the
        /// same name instead of using it.
        /// </summary>
        private NotesListModel notesListModel = new NotesListModel();
        /// <summary>
        /// Seconds RefreshItemsAsync waits before it reloads the list.
        /// </summary>
        private const int RefreshDuration = 2;
        private bool isRefreshing;
        private NotesListModel _SelectedNotesCommand;
        #endregion
        public Command AddNotesToListCommand { get; private set; }
        public Command RemoveNoteCommand { get; private set; }
        public Command AddTappedCommand { get; private set; }
        public Command ToggleRecordingCommand { get; private set; }
        public Command MicButtonCommand { get; private set; }
        /// <summary>
        /// Each read builds a new Command that runs RefreshItemsAsync.
        /// </summary>
        public ICommand RefreshCommand
        {
            get
            {
                return new Command(async () => { await RefreshItemsAsync();});
            }
        }
        public bool IsRefreshing
        {
            get { return isRefreshing; }
            set
            {
                isRefreshing = value;
                OnPropertyChanged("IsRefreshing");
            }
        }
        public INavigation nav { get; set; }
        public List<NotesListModel> Noteslist { get { return _Noteslist; } set { _Noteslist = value; OnPropertyChanged("Noteslist"); } }
        /// <summary>
        /// Bound selected list item. A non-null value opens that note, and then the setter assigns
        /// null to itself; that call re-enters, raises the change and stops at the null check, so
        /// no item is left selected.
        /// </summary>
        public NotesListModel SelectedNotesCommand
        {
            get
            {
                return _SelectedNotesCommand;
            }
            set
            {
                _SelectedNotesCommand = value;
                OnPropertyChanged("SelectedNotesCommand");
                if (null == value)
                    return;
                OpenNoteFromList(value);
                SelectedNotesCommand = null;
            }
        }
        public List<NotesListModel> DraftNotes { get { return _DraftNotes; } set { _DraftNotes = value; OnPropertyChanged("DraftNotes"); } }
        public string FinalNoteText { get; private set; }
        public string NoteText { get; private set; }

        /// <summary>
        /// Only RemoveNoteCommand is wired here; its command parameter is handed to
        /// RemoveNoteFromList as the note to delete.
        /// </summary>
        public NotesListViewModel()
        {
            RemoveNoteCommand = new Command((x) => { RemoveNoteFromList(x); });
        }

        //To delete note from list
        private async void RemoveNoteFromList(object obj)
        {
            // Without a connection the user is alerted and no delete request is sent.
            if (!IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }
            try
            {
                // The parameter must be a NotesListModel; any other type throws here and the catch
                // only hides the loading dialog. Only these seven fields are copied into the model
                // sent to the delete endpoint.
                var note = (NotesListModel)obj;
                NotesListModel notesListModel = new NotesListModel
                {
                    noteId = note.noteId,
                    userId = note.userId,
                    title = note.title,
                    description = note.description,
                    roomNo = note.roomNo,
                    createdDate = note.createdDate,
                    updatedDate = note.updatedDate
                };
                string url = "Note/DeleteNote";
                if (notesListModel != null)
                {
                    // Yes continues to the delete; No goes to the else branch below.
                    var isClicked = await UserDialogs.Instance.ConfirmAsync(LocalizationEnglishResources.ConfirmDelete, LocalizationEnglishResources.DeleteText, LocalizationEnglishResources.YesText, LocalizationEnglishResources.NoText);
                    if (isClicked)
                    {
                        // Sends the copy to Note/DeleteNote. Success needs both the HTTP status
                        // and the statusCode in the JSON body to be 200; otherwise the error or
                        // server message is shown and the list is left as it is.
                        var result = await WebService.DeleteData(notesListModel, url, true);
                        if (result != null)
                        {
                            if (result.status_code == 200)
                            {
                                var apiResult = JsonConvert.DeserializeObject<DeleteNotesResponseModel>(result.response_body);
                                if (apiResult.statusCode == 200)
                                {
                                    // On success the server message is shown and the list is
                                    // reloaded, so the deleted note drops out of Noteslist.
                                    UserDialogs.Instance.Alert(apiResult.responseMessage);
                                    await GetNotesUserById();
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
                    else
                    {
                        // A declined delete sends the ResetSwipe message carrying false to any
                        // subscriber of that message.
                        MessagingCenter.Send<object, bool>(this, "ResetSwipe", isClicked);
                    }
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // Runs on every exit path, including the early returns and a declined
                // confirmation.
                UserDialogs.Instance.HideLoading();
            }
        }
        #region methods 
        /// <summary>
        /// Fetches all notes of the logged-in user and publishes a filtered, newest-first list
        /// through Noteslist. A non-200 HTTP status empties the list without an alert. A non-200
        /// statusCode in the body shows the server message and keeps the old list.
        /// </summary>
        public async Task GetNotesUserById()
        {
            if (!IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }
            try
            {
                // Shown before the request; each branch below hides it, and the finally block
                // hides it again.
                UserDialogs.Instance.ShowLoading();
                var response = await WebService.GetData($"Note/GetNotesUserById?userId={Global.Constant.LoginModel.userId}", true);
                if (response != null)
                {
                    if (response.status_code == 200)
                    {
                        var apiResult = JsonConvert.DeserializeObject<NotesResponseModel>(response.response_body);
                        if (apiResult.statusCode == 200)
                        {
                            if (apiResult != null)
                            {
                                _Noteslist = apiResult.result;
                                // The title and description clauses reduce to "title or
                                // description is non-empty", and roomNo must also be non-empty.
                                // For example, title "", description "x", roomNo "12" is kept,
                                // while title "A" with an empty roomNo is dropped. The notes that
                                // remain are sorted by LocalDateTime, newest first.
                                Noteslist = new List<NotesListModel>(_Noteslist.Where(x =>((!string.IsNullOrEmpty(x.description) && string.IsNullOrEmpty(x.title) || (
                                  (!string.IsNullOrEmpty(x.description) &&
                                   !string.IsNullOrEmpty(x.title)) ||
                                  (!string.IsNullOrEmpty(x.title) &&
                                   string.IsNullOrEmpty(x.description)))) && (!string.IsNullOrEmpty(x.roomNo)))).OrderByDescending(x => x.LocalDateTime)); ;
                                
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
                            UserDialogs.Instance.Alert(apiResult.responseMessage);
                            UserDialogs.Instance.HideLoading();
                            return;
                        }
                    }
                    else
                    {
                        // A non-200 HTTP status clears the list instead of showing an error.
                        Noteslist = new List<NotesListModel>();
                        UserDialogs.Instance.HideLoading();
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert(response.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        //To open the note from the list
        private void OpenNoteFromList(NotesListModel note)
        {  
            // IsBusy blocks a second open while one is in progress; it is cleared after the alert,
            // or after the page push completes on the main thread.
            if (!IsBusy)
            {
                IsBusy = true;
                   try
                {
                    // Read-only users get an alert with the upper-cased title and the description
                    // instead of the edit page; a null title leaves only the line breaks before
                    // the description.
                    if (userPermission.note.CanReadOnly())
                    {
                        UserDialogs.Instance.Alert(note.title?.ToUpper() + "\n\n" + note.description);
                        IsBusy = false;
                    }
                    else
                    {
                        if (note != null)
                        {
                            // Navigation is posted to the main thread. The page gets a copy
                            // holding title, description, roomNo, createdDate, userId and noteId,
                            // together with true, whereas the draft paths below pass false.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                NotesListModel notesListModel = new NotesListModel();
                                {
                                    notesListModel.title = note.title;
                                    notesListModel.description = note.description;
                                    notesListModel.roomNo = note.roomNo;
                                    notesListModel.createdDate = note.createdDate;
                                    notesListModel.userId = note.userId;
                                    notesListModel.noteId = note.noteId;
                                }
                                await nav.PushAsync(new CreateNotesPage(notesListModel, true));
                                IsBusy = false;
                            });

                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Fetches the user's notes with status 3, picks the one with the latest LocalDateTime and
        /// opens it: on the preview page when only section texts are filled, otherwise on
        /// CreateNotesPage. When the HTTP status is not 200, a blank CreateNotesPage opens with a
        /// null note.
        /// </summary>
        public async Task NotesByStatusIdandUserId()
        {
            if (!IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }
            try
            {
                // Status the request filters on; the toast check below compares against the same
                // value 3.
                int statusId = 3;
                UserDialogs.Instance.ShowLoading();
                var response = await WebService.GetData($"Note/GetNotesByStatusIdandUserId?userId={Global.Constant.LoginModel.userId}&statusId={statusId}", true);
                if (response != null)
                {
                    if (response.status_code == 200)
                    {
                        var apiResult = JsonConvert.DeserializeObject<NotesResponseModel>(response.response_body);
                        if (apiResult.statusCode == 200)
                        {
                            if (apiResult != null)
                            {
                                _DraftNotes = apiResult.result;
                                // FirstOrDefault on the descending order gives the newest draft,
                                // or null for an empty list, in which case no page is opened and
                                // no toast is shown.
                                var lastDraftNotes = (new List<NotesListModel>(_DraftNotes.OrderByDescending(x => x.LocalDateTime))).FirstOrDefault();
                                UserDialogs.Instance.HideLoading();
                                if (lastDraftNotes != null)
                                {
                                    // New section objects are attached so that AP, PastHistory,
                                    // PhysicalExam and ReviewOfSystem on the shared model are
                                    // never null, since RedirectToPreviewPage and the toast check
                                    // dereference them. Only their Description values come from
                                    // the draft.
                                    PhysicalExam physicalExam = new PhysicalExam();
                                    PastHistory pastHistory = new PastHistory();
                                    ReviewOfSystem ros = new ReviewOfSystem();
                                    AssessmentAndPlan assessmentAndPlan = new AssessmentAndPlan();
                                    {
                                        // These writes go to the shared field, so the previous
                                        // draft's values are overwritten; fields not set here keep
                                        // whatever they held before.
                                        notesListModel.roomNo = lastDraftNotes.roomNo;
                                        notesListModel.title = lastDraftNotes.title;
                                        notesListModel.description = lastDraftNotes.description;
                                        notesListModel.noteId = lastDraftNotes.noteId;
                                        notesListModel.status = lastDraftNotes.status;
                                        notesListModel.AP = assessmentAndPlan;
                                        notesListModel.AP.Description = lastDraftNotes.AP?.Description;
                                        notesListModel.PastHistory = pastHistory;
                                        notesListModel.PastHistory.Description = lastDraftNotes.PastHistory?.Description;
                                        notesListModel.PhysicalExam = physicalExam;
                                        notesListModel.PhysicalExam.Description = lastDraftNotes.PhysicalExam?.Description;
                                        notesListModel.ReviewOfSystem = ros;
                                        notesListModel.ReviewOfSystem.Description = lastDraftNotes.ReviewOfSystem?.Description;
                                    }
                                    // Chooses the page: if roomNo, title and description are all
                                    // blank but any section description has text, the preview page
                                    // opens; otherwise CreateNotesPage opens with this model. For
                                    // example, blank header fields with a physical exam text go to
                                    // preview, while a title alone goes to CreateNotesPage.
                                    if (string.IsNullOrWhiteSpace(notesListModel.roomNo) && string.IsNullOrWhiteSpace(notesListModel.title) && string.IsNullOrWhiteSpace(notesListModel.description))
                                    {
                                        if (!string.IsNullOrWhiteSpace(lastDraftNotes.ReviewOfSystem?.Description) || !string.IsNullOrWhiteSpace(lastDraftNotes.AP?.Description) || !string.IsNullOrWhiteSpace(lastDraftNotes.PastHistory?.Description) || !string.IsNullOrWhiteSpace(lastDraftNotes.PhysicalExam?.Description))
                                        {
                                            RedirectToPreviewPage();
                                        }
                                        else
                                        {
                                            Device.BeginInvokeOnMainThread(async () =>
                                            {
                                                await nav.PushAsync(new CreateNotesPage(notesListModel, false));
                                            });
                                        }
                                    }
                                    else
                                    {
                                        Device.BeginInvokeOnMainThread(async () =>
                                        {
                                            await nav.PushAsync(new CreateNotesPage(notesListModel, false));
                                        });
                                    }
                                    // The toast appears when the draft has status 3 and any of
                                    // roomNo, title, description, the past history,
                                    // review-of-system or physical exam descriptions, or
                                    // AP.Disposition has text.
                                    if (notesListModel.status == 3 && (!string.IsNullOrWhiteSpace(notesListModel.roomNo) || !string.IsNullOrWhiteSpace(notesListModel.title) || !string.IsNullOrWhiteSpace(notesListModel.description) || !string.IsNullOrWhiteSpace(notesListModel.PastHistory.Description)||!string.IsNullOrWhiteSpace(notesListModel.ReviewOfSystem.Description)||!string.IsNullOrWhiteSpace(notesListModel.PhysicalExam.Description)||!string.IsNullOrWhiteSpace(notesListModel.AP.Disposition)))
                                    {
                                        UserDialogs.Instance.Toast("This is last drafted note.");
                                    }

                                }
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
                            UserDialogs.Instance.Alert(apiResult.responseMessage);
                            UserDialogs.Instance.HideLoading();
                            return;
                        }
                    }
                    else
                    {
                        // A non-200 HTTP status clears DraftNotes and starts a new note by passing
                        // null to CreateNotesPage.
                        DraftNotes = new List<NotesListModel>();
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await nav.PushAsync(new CreateNotesPage(null, false));
                        });
                        UserDialogs.Instance.HideLoading();
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert(response.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        /// <summary>
        /// Builds a popup model from the shared notesListModel and shows the preview page. It reads
        /// the section objects without null checks, so it must run after NotesByStatusIdandUserId
        /// has filled them.
        /// </summary>
        public void RedirectToPreviewPage()
        {
            CreateNotesPopupModel model = new CreateNotesPopupModel();
            model = new CreateNotesPopupModel
            {
                noteId = notesListModel.noteId,
                title = notesListModel.title,
                roomNo = notesListModel.roomNo,
                description = notesListModel.description,
                ROS = new ReviewOfSystem
                {
                    Description = notesListModel.ReviewOfSystem.Description
                },
                PhysicalExam = new PhysicalExam
                {
                    Description = notesListModel.PhysicalExam.Description
                },
                PastHistory = new PastHistory
                {
                    Description = notesListModel.PastHistory.Description
                },
                AssessmentAndPlan = new AssessmentAndPlan
                {
                    Description = notesListModel.AP.Description
                },
                isEditView = false,
                status = notesListModel.status
            };
            // The top page is read before the posted work runs, so the type check below uses the
            // page that was on top when this method was called.
            var currentPage = Global.Constant.navigation.NavigationStack.Last();
            // If no preview page is in the stack, a new one is pushed with this model. Otherwise
            // the stack is popped back to the existing preview page unless it is already on top,
            // and the model built here is not passed to it.
            if (!Global.Helper.CheckExistingPage(typeof(NotePreviewCreateNotesPage), navigation))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Global.Constant.navigation.PushAsync(new NotePreviewCreateNotesPage(model));

                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (currentPage.GetType() != typeof(NotePreviewCreateNotesPage))
                    {
                        await TordeRix.Global.Helper.PopToPage(typeof(NotePreviewCreateNotesPage), TordeRix.Global.Constant.navigation);
                    }
                });

            }
           
        }
        /// <summary>
        /// Shows the refresh indicator, reloads the list through GetNotesUserById, then hides the
        /// indicator.
        /// </summary>
        private async Task RefreshItemsAsync()
        {
            IsRefreshing = true;
            // The fixed 2-second wait runs before the reload starts, so each refresh takes at
            // least that long.
            await Task.Delay(TimeSpan.FromSeconds(RefreshDuration));
            await GetNotesUserById();
            IsRefreshing = false;
        }
        #endregion
    }



}
