/*
 * Handles editing a note made of the sections in NotesSection (HPI, PE, PH, ROS, AP). It keeps one
 * CreateNotesListModel as the shared record of the note. GetNoteById loads that record from the
 * web service and copies the requested section into EditorText. ExecuteFinalizedNotesToChart
 * writes EditorText back into the record and sends it as a new note or as an update, then keeps
 * the returned noteId so later saves update the same note. ToggleRecording, StartRecording and
 * StopRecording attach speech recognizer events that stream dictated text into EditorText, and
 * ExecuteCommand opens a popup summarising the stored record.
 */
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Microsoft.CognitiveServices.Speech;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Notes;
using TordeRix.Popups.Notes;
using TordeRix.Resources;
using TordeRix.Service;
using TordeRix.Webservice;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.ViewModels.Notes
{
    /// <summary>
    /// Holds the bindable note fields, the save and load calls, and the dictation state. The busy
    /// flags below belong to each instance, so separate instances do not block each other.
    /// </summary>
    public class BaseNotesViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts non-null so GetNoteStatus and ExecuteCommand can read section descriptions before
        /// any note has been loaded. GetNoteById replaces it with the server's copy.
        /// </summary>
        CreateNotesListModel _CreateNotePopModel = new CreateNotesListModel();
        /// <summary>
        /// Read once when the view model is constructed, so later changes to Constant.LoginModel
        /// are not seen here. It is only sent as the userid value of analytics events.
        /// </summary>
        string email = Constant.LoginModel.email;

        public BaseNotesViewModel()
        {

        }
        
        #region getjson
        /// <summary>
        /// Room, NotesTitle and EditorText are the three fields that GetNoteStatus and the save
        /// toast test for blankness.
        /// </summary>
        string _Room;
        public string Room
        {
            set
            {
                _Room = value;
                OnPropertyChanged("Room");
            }
            get => _Room;
        }

        string _NotesTitle;
        public string NotesTitle
        {
            set
            {
                _NotesTitle = value;
                OnPropertyChanged("NotesTitle");
            }
            get => _NotesTitle;
        }

        /// <summary>
        /// Holds the text of whichever section is being edited. GetNoteById fills it from the
        /// stored record, and the speech handlers overwrite it as dictation arrives.
        /// </summary>
        string _EditorText;
        public string EditorText
        {
            set
            {
                _EditorText = value;
                OnPropertyChanged("EditorText");
            }
            get => _EditorText;
        }

        /// <summary>
        /// The five Description properties are display copies. They are set from EditorText on
        /// save, and from the record when GetNoteById is called with NotesSection.Preview. The save
        /// builds its request from EditorText, not from these.
        /// </summary>
        string _HPIDescription;
        public string HPIDescription
        {
            set
            {
                _HPIDescription = value;
                OnPropertyChanged("HPIDescription");
            }
            get => _HPIDescription;
        }

        string _PastHistoryDescription;
        public string PastHistoryDescription
        {
            set
            {
                _PastHistoryDescription = value;
                OnPropertyChanged("PastHistoryDescription");
            }
            get => _PastHistoryDescription;
        }

        string _ROSDescription;
        public string ROSDescription
        {
            set
            {
                _ROSDescription = value;
                OnPropertyChanged("ROSDescription");
            }
            get => _ROSDescription;
        }

        string _PhysicalExamDescription;
        public string PhysicalExamDescription
        {
            set
            {
                _PhysicalExamDescription = value;
                OnPropertyChanged("PhysicalExamDescription");
            }
            get => _PhysicalExamDescription;
        }

        string _AssessmentAndPlanDescription;
        public string AssessmentAndPlanDescription
        {
            set
            {
                _AssessmentAndPlanDescription = value;
                OnPropertyChanged("AssessmentAndPlanDescription");
            }
            get => _AssessmentAndPlanDescription;
        }

        /// <summary>
        /// When true, saves go through PutData even while noteId is still 0, and a noteId returned
        /// by the server is not stored.
        /// </summary>
        bool _IsEditView;
        public bool IsEditView
        {
            set
            {
                _IsEditView = value;
                OnPropertyChanged("IsEditView");
            }
            get => _IsEditView;
        }

        public CreateNotesListModel CreateNotePopModel
        {
            set
            {
                _CreateNotePopModel = value;
                OnPropertyChanged("CreateNotePopModel");
            }
            get => _CreateNotePopModel;
        }

        /// <summary>
        /// Set to true by ExecuteCommand before the popup opens, except for a preview.
        /// </summary>
        bool _IsVisibleBottom;
        public bool IsVisibleBottom
        {
            set
            {
                _IsVisibleBottom = value;
                OnPropertyChanged("IsVisibleBottom");
            }
            get => _IsVisibleBottom;
        }

        /// <summary>
        /// ExecuteCommand sets this to false after the popup has been pushed.
        /// </summary>
        bool _NoteButton;
        public bool NoteButton
        {
            set
            {
                _NoteButton = value;
                OnPropertyChanged("NoteButton");
            }
            get => _NoteButton;
        }

        /// <summary>
        /// Tracks whether StartRecording has attached the recognizer handlers. StopRecording does
        /// nothing unless this is true.
        /// </summary>
        bool isRecording;

        public bool IsRecording
        {
            get => isRecording;

            set => SetProperty(ref isRecording, value);
        }

        /// <summary>
        /// Text the recognizer has finalised so far, seeded with the editor text when recording
        /// starts. The property has no setter, so the handlers write the field directly.
        /// </summary>
        string finalNoteText;
        public string FinalNoteText
        {
            get => finalNoteText;
        }

        /// <summary>
        /// Collects recognizer error messages from UpdateTranscription, one per line. Its getter
        /// raises no change notification.
        /// </summary>
        string noteText;
        public string NoteText
        {
            get => noteText;
        }
        /// <summary>
        /// Status sent with each save. GetNoteStatus computes it as 0 or 3, and GetNoteById
        /// overwrites it with the server record's value.
        /// </summary>
        public int noteStatusId { set; get; }
        /// <summary>
        /// Zero means the note has not been created on the server yet. A positive value sends saves
        /// to Note/UpdateNote and is also the id that GetNoteById requests.
        /// </summary>
        public int noteId { set; get; }

        /// <summary>
        /// Re-entry guards for ToggleRecording and StopRecording. Each is set at the start of its
        /// method and cleared in a finally block, so a second tap during an await is ignored rather
        /// than queued.
        /// </summary>
        bool IsMicBusy;
        bool IsStopMicBusy;
        /// <summary>
        /// Blocks a second ExecuteCommand while the popup is being pushed. It is cleared after
        /// PushAsync returns.
        /// </summary>
        public bool IsPopUpCommandBusy;

        /// <summary>
        /// Label for the mic button. ToggleRecording also copies it into
        /// Application.Current.Properties under the same key.
        /// </summary>
        string recordingToggleButtonText;
        public string RecordingToggleButtonText
        {
            get => recordingToggleButtonText;

            set => SetProperty(ref recordingToggleButtonText, value);
        }

        #endregion
        /// <summary>
        /// this method update ward visit notes to TORDERIX chart
        /// </summary>
        #region UpdateNotesToChart
        public async Task ExecuteFinalizedNotesToChart(NotesSection section)
        {
            // A call made while a save is running returns at once without saving. The flag is
            // released in finally.
            if (!IsBusy)
            {
                IsBusy = true;

                // With no connection the method alerts and returns before IsNoteSaved is touched.
                if (!Constant.IsConnected)
                {
                    await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                    IsBusy = false;
                    return;
                }
                try
                {
                    // IsNoteSaved stays false for the whole request and is set back to true in
                    // finally, on success and failure alike.
                    Constant.IsNoteSaved = false;

                    // Mirrors the edited text into the section's display property before the
                    // request is built.
                    switch (section)
                    {
                        case NotesSection.HPI:
                            HPIDescription = EditorText;
                            break;
                        case NotesSection.PE:
                            PhysicalExamDescription = EditorText;
                            break;
                        case NotesSection.PH:
                            PastHistoryDescription = EditorText;
                            break;
                        case NotesSection.ROS:
                            ROSDescription = EditorText;
                            break;
                        case NotesSection.AP:
                            AssessmentAndPlanDescription = EditorText;
                            break;
                    }

                    // Captured before the request. If all three are blank, the success toast is
                    // not shown.
                    bool isValidRoom = !string.IsNullOrWhiteSpace(Room);
                    bool isValidCC = !string.IsNullOrWhiteSpace(NotesTitle);
                    bool isValidEditor = !string.IsNullOrWhiteSpace(EditorText);

                    // Computed from the current Room, NotesTitle and EditorText. For example, Room
                    // "12" with a blank title and blank text gives 3.
                    noteStatusId = GetNoteStatus();

                    string Path = string.Empty;
                    // The bound model is reused and mutated in place, so on update the section
                    // objects from the last GetNoteById are modified and sent back. If that
                    // model's PhysicalExam, PastHistory, ReviewOfSystem or AP is null, the update
                    // branch creates an empty one for the edited section.
                    CreateNotesListModel CreatePostObj = CreateNotePopModel ?? new CreateNotesListModel();
                    Rest_Response ServResponse = new Rest_Response();
                    // Existing note: only the edited section of the record is changed, and the
                    // other sections stay as loaded.
                    if (noteId > 0)
                    {
                        Path = "Note/UpdateNote";

                        CreatePostObj.roomNo = Room;
                        CreatePostObj.title = NotesTitle;
                        CreatePostObj.updatedDate = DateTime.Now;
                        CreatePostObj.noteId = noteId;
                        CreatePostObj.userId = Constant.LoginModel.userId;

                        switch (section)
                        {
                            case NotesSection.HPI:
                                // For HPI the record's top-level description field carries the
                                // section text, while every other section has its own object.
                                CreatePostObj.description = EditorText;
                                HPIDescription = EditorText;
                                break;
                            case NotesSection.PE:
                                // Creates the section object if the loaded record has none, then
                                // stamps UpdatedDate and UpdatedBy with the current user.
                                CreatePostObj.PhysicalExam = CreatePostObj.PhysicalExam ?? new PhysicalExam();
                                CreatePostObj.PhysicalExam.Description = EditorText;
                                CreatePostObj.PhysicalExam.UpdatedDate = DateTime.Now;
                                CreatePostObj.PhysicalExam.UpdatedBy = Constant.LoginModel.userId.ToString();
                                PhysicalExamDescription = EditorText;
                                break;
                            case NotesSection.PH:
                                CreatePostObj.PastHistory = CreatePostObj.PastHistory ?? new PastHistory();
                                CreatePostObj.PastHistory.Description = EditorText;
                                CreatePostObj.PastHistory.UpdatedDate = DateTime.Now;
                                CreatePostObj.PastHistory.UpdatedBy = Constant.LoginModel.userId.ToString();
                                PastHistoryDescription = EditorText;
                                break;
                            case NotesSection.ROS:
                                CreatePostObj.ReviewOfSystem = CreatePostObj.ReviewOfSystem ?? new ReviewOfSystem();
                                CreatePostObj.ReviewOfSystem.Description = EditorText;
                                CreatePostObj.ReviewOfSystem.UpdatedDate = DateTime.Now;
                                CreatePostObj.ReviewOfSystem.UpdatedBy = Constant.LoginModel.userId.ToString();
                                ROSDescription = EditorText;
                                break;
                            case NotesSection.AP:
                                CreatePostObj.AP = CreatePostObj.AP ?? new AssessmentAndPlan();
                                CreatePostObj.AP.Description = EditorText;
                                CreatePostObj.AP.UpdatedDate = DateTime.Now;
                                CreatePostObj.AP.UpdatedBy = Constant.LoginModel.userId.ToString();
                                AssessmentAndPlanDescription = EditorText;
                                break;
                        }

                        CreatePostObj.status = noteStatusId;
                    }
                    else
                    {
                        // New note: each of the four section objects is created with creation and
                        // update stamps but no Description. The editor text goes only into
                        // description, the field the update branch uses for HPI.
                        PhysicalExam physical = new PhysicalExam();
                        PastHistory past = new PastHistory();
                        ReviewOfSystem systemreview = new ReviewOfSystem();
                        AssessmentAndPlan assessment = new AssessmentAndPlan();

                        Path = "Note/AddNote";
                        CreatePostObj.roomNo = Room;
                        CreatePostObj.description = EditorText;
                        CreatePostObj.title = NotesTitle;
                        CreatePostObj.createdDate = DateTime.Now;
                        CreatePostObj.updatedDate = DateTime.Now;
                        CreatePostObj.userId = Constant.LoginModel.userId;
                        CreatePostObj.status = noteStatusId;
                        CreatePostObj.PhysicalExam = physical;

                        CreatePostObj.PhysicalExam.CreatedDate = DateTime.Now;
                        CreatePostObj.PhysicalExam.UpdatedDate = DateTime.Now;
                        CreatePostObj.PhysicalExam.Createdby = Constant.LoginModel.userId.ToString();
                        CreatePostObj.PhysicalExam.UpdatedBy = Constant.LoginModel.userId.ToString();
                        CreatePostObj.PastHistory = past;
                        CreatePostObj.PastHistory.CreatedDate = DateTime.Now;
                        CreatePostObj.PastHistory.UpdatedDate = DateTime.Now;
                        CreatePostObj.PastHistory.Createdby = Constant.LoginModel.userId.ToString();
                        CreatePostObj.PastHistory.UpdatedBy = Constant.LoginModel.userId.ToString();
                        CreatePostObj.ReviewOfSystem = systemreview;
                        CreatePostObj.ReviewOfSystem.CreatedDate = DateTime.Now;
                        CreatePostObj.ReviewOfSystem.UpdatedDate = DateTime.Now;
                        CreatePostObj.ReviewOfSystem.Createdby = Constant.LoginModel.userId.ToString();
                        CreatePostObj.ReviewOfSystem.UpdatedBy = Constant.LoginModel.userId.ToString();
                        CreatePostObj.AP = assessment;
                        CreatePostObj.AP.CreatedDate = DateTime.Now;
                        CreatePostObj.AP.UpdatedDate = DateTime.Now;
                        CreatePostObj.AP.Createdby = Constant.LoginModel.userId.ToString();
                        CreatePostObj.AP.UpdatedBy = Constant.LoginModel.userId.ToString();
                    }

                    // Update requests use PUT and new notes use POST. Both send the auth token.
                    if (IsEditView || noteId > 0)
                    {
                        ServResponse = await WebService.PutData(CreatePostObj, Path, Istoken: true);
                    }
                    else
                    {
                        ServResponse = await WebService.PostData(CreatePostObj, Path, Istoken: true);
                        UserDialogs.Instance.ShowLoading();
                    }
                   
                    UserDialogs.Instance.ShowLoading();

                    // A null response leads to a generic alert, and the loading dialog is hidden.
                    if (ServResponse != null)
                    {
                        if (ServResponse.status_code == 200) // Succes
                        {
                            // The success body is read as DeleteNotesResponseModel, whose result
                            // carries the noteId.
                            DeleteNotesResponseModel RespList = JsonConvert.DeserializeObject<DeleteNotesResponseModel>(ServResponse.response_body);

                            // HTTP 200 alone is not enough: the body's own statusCode must also be
                            // 200.
                            if (RespList.statusCode == 200)
                            {
                                // After the first successful add, noteId is taken from the
                                // response. The next call then takes the update branch instead of
                                // creating another note.
                                if (noteId == 0 && !IsEditView)
                                    noteId = RespList.result.noteId;

                                // The server message is toasted only when at least one of room,
                                // title or editor text was filled in.
                                if (isValidRoom || isValidCC || isValidEditor)
                                    UserDialogs.Instance.Toast(RespList.responseMessage);
                                
                                UserDialogs.Instance.HideLoading();

                            }
                            else
                            {
                                UserDialogs.Instance.Alert(RespList.responseMessage);
                                UserDialogs.Instance.HideLoading();
                            }
                        }
                        else
                        {
                            // For a non-200 HTTP status, the web service's error message is shown.
                            UserDialogs.Instance.Alert(ServResponse.ErrorMessage);
                            UserDialogs.Instance.HideLoading();
                        }
                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Unable to save the note. Please try again.");
                        UserDialogs.Instance.HideLoading();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are swallowed without a message to the user, and finally still
                    // resets the flags.
                    UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    Constant.IsNoteSaved = true;
                    IsBusy = false;
                    UserDialogs.Instance.HideLoading();
                }
            }
        }
        #endregion

        #region Get Notes By ID        
        /// <summary>
        /// Requests note noteId and repopulates the record and the bound fields. Unlike the save,
        /// it has no IsBusy guard, and a noteId of 0 is still requested.
        /// </summary>
        public async Task GetNoteById(NotesSection section)
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync(LocalizationEnglishResources.NoInternet);
                return;
            }

            try
            {
                UserDialogs.Instance.ShowLoading();

                Rest_Response ServResponse = await WebService.GetData(string.Format("Note/GetNote?noteId={0}", noteId), Istoken: true);

                if (ServResponse != null)
                {
                    if (ServResponse.status_code == 200) // Succes
                    {
                        NoteResponseModel RespList = JsonConvert.DeserializeObject<NoteResponseModel>(ServResponse.response_body);

                        if (RespList.statusCode == 200)
                        {
                            if (RespList != null)
                            {
                                // Replaces the shared record, so the next save mutates this server
                                // copy.
                                CreateNotePopModel = RespList.result;
                                
                                Room = CreateNotePopModel.roomNo;
                                NotesTitle = CreateNotePopModel.title;
                                // The server's status is kept until the next save recomputes it.
                                noteStatusId = CreateNotePopModel.status;

                                // For a single section only EditorText changes. If that section's
                                // object is missing from the record, EditorText becomes null.
                                switch (section)
                                {
                                    case NotesSection.HPI:
                                        EditorText = CreateNotePopModel.description;
                                        break;
                                    case NotesSection.PE:
                                            EditorText = CreateNotePopModel.PhysicalExam?.Description;

                                        break;
                                    case NotesSection.PH:
                                            EditorText = CreateNotePopModel.PastHistory?.Description;
                                        break;
                                    case NotesSection.ROS:
                                            EditorText = CreateNotePopModel.ReviewOfSystem?.Description;
                                        break;
                                    case NotesSection.AP:
                                            EditorText = CreateNotePopModel.AP?.Description;
                                        break;
                                    // Preview fills every display property. A section object
                                    // missing from the record leaves its property at its previous
                                    // value rather than clearing it.
                                    case NotesSection.Preview:
                                        HPIDescription = CreateNotePopModel.description;

                                        if (CreateNotePopModel.ReviewOfSystem != null)
                                            ROSDescription = CreateNotePopModel.ReviewOfSystem.Description;

                                        if (CreateNotePopModel.PastHistory != null)
                                            PastHistoryDescription = CreateNotePopModel.PastHistory.Description;
                                        
                                        if (CreateNotePopModel.PhysicalExam != null)
                                            PhysicalExamDescription = CreateNotePopModel.PhysicalExam.Description;
                                        
                                        if (CreateNotePopModel.AP != null)
                                            AssessmentAndPlanDescription = CreateNotePopModel.AP.Description;
                                        
                                        break;
                                }

                                UserDialogs.Instance.HideLoading();
                            }
                            else
                            {
                                UserDialogs.Instance.Alert(RespList.responseMessage);
                                UserDialogs.Instance.HideLoading();
                            }
                        }
                        else
                        {
                            UserDialogs.Instance.Alert(RespList.responseMessage);
                            UserDialogs.Instance.HideLoading();
                        }
                    }
                    else
                        UserDialogs.Instance.HideLoading();
                }
                else
                {
                    UserDialogs.Instance.Alert(ServResponse.ErrorMessage);
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed, and the user sees no message.
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // The loading dialog is hidden again here on every path, including after an
                // exception.
                UserDialogs.Instance.HideLoading();
            }
        }
        #endregion

        #region Get Note Status
        /// <summary>
        /// To Get Notes status of TORDERIX Edit
        /// </summary>
        public int GetNoteStatus()
        {
            // The section texts are read from the stored record, not from EditorText, which holds
            // only the section being edited.
            string PhysicalExamDescriptionStr = CreateNotePopModel.PhysicalExam?.Description;
            string PastHistoryDescriptionStr = CreateNotePopModel.PastHistory?.Description;
            string ROSDescriptionStr = CreateNotePopModel.ReviewOfSystem?.Description;
            string AssessmentAndPlanDescriptionStr = CreateNotePopModel.AP?.Description;

            // Returns 0 exactly when Room is non-blank and at least one of NotesTitle or
            // EditorText is non-blank; every other combination returns 3. For example, Room "12"
            // with title "Review" gives 0, and a blank Room with any title and text gives 3. The
            // stored section texts never change the result, because the all-blank case returns 3
            // on its own.
            if ((!string.IsNullOrWhiteSpace(Room) && string.IsNullOrWhiteSpace(NotesTitle) && string.IsNullOrWhiteSpace(EditorText)) ||
                (string.IsNullOrWhiteSpace(Room) && !string.IsNullOrWhiteSpace(NotesTitle) && string.IsNullOrWhiteSpace(EditorText)) ||
                (string.IsNullOrWhiteSpace(Room) && string.IsNullOrWhiteSpace(NotesTitle) && !string.IsNullOrWhiteSpace(EditorText)) ||
                (string.IsNullOrWhiteSpace(Room) && string.IsNullOrWhiteSpace(NotesTitle) && string.IsNullOrWhiteSpace(EditorText)
                && (!string.IsNullOrWhiteSpace(PhysicalExamDescriptionStr) || !string.IsNullOrWhiteSpace(PastHistoryDescriptionStr) || !string.IsNullOrWhiteSpace(ROSDescriptionStr) || !string.IsNullOrWhiteSpace(AssessmentAndPlanDescriptionStr))) ||
                (string.IsNullOrWhiteSpace(Room) && !string.IsNullOrWhiteSpace(NotesTitle) && !string.IsNullOrWhiteSpace(EditorText)) ||
                (string.IsNullOrWhiteSpace(Room) && string.IsNullOrWhiteSpace(NotesTitle) && string.IsNullOrWhiteSpace(EditorText)))
                return 3;
            else
                return 0;
        }
        #endregion
        /// <summary>
        /// open the popup
        /// </summary>
        #region NotesPopUp
        public async Task ExecuteCommand(bool isPreview = false)
        {
            // A call made while the popup command is running is ignored.
            if (!IsPopUpCommandBusy)
            {
                IsPopUpCommandBusy = true;

                // Outside preview, dictation is stopped first so recognizer events no longer write
                // EditorText while the popup is open.
                if (!isPreview)
                {
                    IsVisibleBottom = true;
                    await StopRecording();
                }


                // The popup preview is assembled from the stored model.
                CreateNotesPopupModel EditSectionModel = new CreateNotesPopupModel();

                // Title and room come from the live properties, but the section texts come from
                // the stored record, so EditorText changes that have not been saved are not shown.
                // Each section is copied into a new object for the popup model.
                CreateNotePagePopup popup = new CreateNotePagePopup(new CreateNotesPopupModel
                {
                    noteId = noteId,
                    title = NotesTitle,
                    roomNo = Room,
                    description = CreateNotePopModel.description,
                    ROS = new ReviewOfSystem() { Description = CreateNotePopModel.ReviewOfSystem?.Description },
                    PhysicalExam = new PhysicalExam() { Description = CreateNotePopModel.PhysicalExam?.Description },
                    PastHistory = new PastHistory() { Description = CreateNotePopModel.PastHistory?.Description },
                    AssessmentAndPlan = new AssessmentAndPlan() { Description = CreateNotePopModel.AP?.Description },
                    isEditView = IsEditView,
                    status = noteStatusId
                });
                MessagingCenter.Subscribe<CreateNotePagePopup, string>(this, "PopUpClosed", (snd, arg) =>
                {
                    arg.ToString();
                    NoteButton = true;
                });
                MessagingCenter.Unsubscribe<CreateNotePagePopup>
                    (this, "PopUpClosed");
                await PopupNavigation.PushAsync(popup);
                // Runs only after PushAsync has completed.
                NoteButton = false;
                IsPopUpCommandBusy = false;
            }
        }
        #endregion

        /// <summary>
        /// to record the speech from ear
        /// </summary>
        #region Recording
        public async Task ToggleRecording(NotesSection section, bool IsAnyUpdate)
        {
            if (!IsMicBusy)
            {
                IsMicBusy = true;
                bool isEnabled = await Analytics.IsEnabledAsync();
                string eventName = string.Empty;
                // IsRecording decides the direction: true stops dictation, false starts it.
                if (IsRecording)
                {
                    try
                    {
                        // Sections without a case here, such as Preview, leave eventName empty.
                        switch (section)
                        {
                            case NotesSection.HPI:
                                eventName = "Dictation_HPI";
                                break;
                            case NotesSection.PE:
                                eventName = "Dictation_PysicalExam";
                                break;
                            case NotesSection.PH:
                                eventName = "Dictation_PastHistory";
                                break;
                            case NotesSection.ROS:
                                eventName = "Dictation_ROS";
                                break;
                            case NotesSection.AP:
                                eventName = "Dictation_AssessmentandPlan";
                                break;
                        }

                        // When the caller reports changes, the note is saved before the recognizer
                        // is stopped. That save has its own IsBusy guard and is skipped if another
                        // save is running.
                        if (IsAnyUpdate)
                        {
                            await ExecuteFinalizedNotesToChart(section);
                        }
                        await StopRecording();

                        if (isEnabled)
                        {
                            // The App Center event is sent only when analytics is enabled. The
                            // Firebase event below is logged either way, with a platform suffix
                            // chosen by Constant.DeviceOS.
                            Analytics.TrackEvent("End "+ $"{eventName} ", new Dictionary<string, string> {
                                        { "userid", email }});
                        }
                        if (Constant.DeviceOS == "ios")
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent($"End{eventName}_ios", "userid", email);
                        }
                        else
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent($"End{eventName}_android", "userid", email);

                        }

                        // Lets the screen sleep again once dictation ends.
                        DeviceDisplay.KeepScreenOn = false;
                        RecordingToggleButtonText = LocalizationEnglishResources.StartRecText;
                        Application.Current.Properties["RecordingToggleButtonText"] = RecordingToggleButtonText;
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        IsMicBusy = false;
                    }
                }
                else
                {
                    // An exception while starting is ignored apart from the finally block clearing
                    // IsMicBusy.
                    try
                    {
                        await StartRecording();

                        if (isEnabled)
                        {
                            Analytics.TrackEvent("Start Dictation_HPI", new Dictionary<string, string> {
                                        { "userid", email }
                            });
                        }
                        if (Constant.DeviceOS == "ios")
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("StartDictation_HPI_ios", "userid", email);
                        }
                        else
                        {
                            DependencyService.Get<IFirebaseAnalyticsService>().LogEvent("StartDictation_HPI_android", "userid", email);

                        }
                        // Keeps the screen awake while dictating.
                        DeviceDisplay.KeepScreenOn = true;
                        RecordingToggleButtonText = LocalizationEnglishResources.StopRecText;
                        Application.Current.Properties["RecordingToggleButtonText"] = RecordingToggleButtonText;
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        IsMicBusy = false;
                    }
                }
            }
        }
        #endregion
        #region Update NoteText
        /// <summary>
        /// Recognizing handler for interim results. It shows the interim hypothesis after the
        /// finalised text without changing finalNoteText, so the next result replaces it. For
        /// example, final "Patient reports" plus interim "chest pa" gives EditorText "Patient
        /// reports chest pa".
        /// </summary>
        private void UpdateNoteText(object obj, SpeechRecognitionEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A space is inserted only when there is earlier text, so dictating into an empty
                // editor adds no leading space.
                if (string.IsNullOrWhiteSpace(FinalNoteText))
                {
                    EditorText = FinalNoteText + args.Result.Text;

                }
                else
                {
                    EditorText = FinalNoteText + " " + args.Result.Text;
                }
            });


        }
        /// <summary>
        /// Recognized handler for final results. It appends the phrase to finalNoteText, then
        /// resets EditorText to that, dropping any interim text. For example, "" then "Cough."
        /// gives "Cough.", and adding "No fever." gives "Cough. No fever.".
        /// </summary>
        private void UpdateFinalNoteText(object obj, SpeechRecognitionEventArgs args)
        { 
            // Both handlers set bound properties, so the work is posted to the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (string.IsNullOrWhiteSpace(FinalNoteText))
                {
                    finalNoteText = FinalNoteText + args.Result.Text;
                }
                else
                {
                   finalNoteText = FinalNoteText + " " + args.Result.Text;
                }
           


                EditorText = FinalNoteText;
            });
        }
        #endregion
        #region start Recording
        /// <summary>
        /// Seeds finalNoteText with the current editor text so dictation appends to what was typed.
        /// The two handlers are added on every call and removed only by StopRecording.
        /// </summary>
        public async Task StartRecording()
        {
            finalNoteText = EditorText;
            IsRecording = true;

            App.TordeRixSpeechService.Recognizer.Recognized += UpdateFinalNoteText;

            // Subscribe to continuous recognition events.
            App.TordeRixSpeechService.Recognizer.Recognizing += UpdateNoteText;

            // The shared service's isTranscribing flag decides the action. If it is already set,
            // this call stops continuous recognition and clears the flag instead of starting.
            if (App.TordeRixSpeechService.isTranscribing)
            {
                try
                {
                    await App.TordeRixSpeechService.Recognizer.StopContinuousRecognitionAsync();
                }
                catch (Exception ex)
                {
                    // Errors are appended to NoteText rather than shown, and the flag is still
                    // changed afterwards.
                    UpdateTranscription(ex.Message);
                }
                App.TordeRixSpeechService.isTranscribing = false;
            }
            else
            {
                try
                {
                await App.TordeRixSpeechService.Recognizer.StartContinuousRecognitionAsync();
                }
                catch (Exception ex)
                {
                    UpdateTranscription(ex.Message);
                }
            // Set even when starting recognition threw.
            App.TordeRixSpeechService.isTranscribing = true;
            }
       

        }
        #endregion
        #region Stop Recording
        public async Task StopRecording()
        {
            try
            {
                // Acts only while recording and when no other stop is running. If
                // StopContinuousRecognitionAsync throws, the exception is swallowed, IsRecording
                // stays true, and both handlers remain attached.
                if (IsRecording && !IsStopMicBusy)
                {
                    IsStopMicBusy = true;

                    await App.TordeRixSpeechService.Recognizer.StopContinuousRecognitionAsync();
                    App.TordeRixSpeechService.isTranscribing = false;
                    IsRecording = false;
                    App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalNoteText;

                    App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateNoteText;
                    // Only the label is reset here. Copying it into Application.Current.Properties
                    // happens in ToggleRecording.
                    RecordingToggleButtonText = LocalizationEnglishResources.StartRecText;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                IsStopMicBusy = false;
            }
        }
        #endregion
        /// <summary>
        /// update the recording test
        /// </summary>
        /// <param name="newText"></param>
        #region Update Transcription
        void UpdateTranscription(string newText)
        {
            // Appends on the main thread and drops blank messages. For example, "Timeout" then
            // "Canceled" gives "Timeout\nCanceled\n".
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    noteText = noteText + newText + "\n";
                }
            });

        }
        #endregion
    }
}
