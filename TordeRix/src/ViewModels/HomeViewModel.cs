/*
 * Backs the home screen's patient list. A background load fetches the assigned patients from the
 * web service into AllPatients. The bound Patients collection is then rebuilt from it as a
 * filtered or sorted copy whenever the user toggles views, sorts, or adds or removes a patient.
 * Which subset is on screen is encoded in three label strings, and the toggle and reload paths
 * branch on those labels. Tapping a patient stores it in Constant.currentPatient and pushes the
 * detail page through nav, while the speech handlers turn recognition results into RecordedText
 * and pass final results to LUISService.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Input;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.Service;
using TordeRix.Views;
using TordeRix.Webservice;
using Xamarin.Forms;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Microsoft.CognitiveServices.Speech;
using Rg.Plugins.Popup.Extensions;
using Microsoft.CognitiveServices.Speech.Audio;
namespace TordeRix.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {

        IMicrophoneService micService;
        public ICommand AddTappedCommand { get; protected set; }

        /// <summary>
        /// Navigation used for every push to PatientDetailPage. The constructor does not set it, so
        /// the owning page must assign it before a patient is tapped or a popup option is chosen;
        /// otherwise the push throws a NullReferenceException on the UI thread.
        /// </summary>
        public INavigation nav { get; set; }
        public HomeViewModel()
        {
            // Starts the first load on the thread pool without awaiting it. The constructor
            // returns with empty collections, and the list fills in when the response arrives. The
            // bool result is discarded, so problems surface only through the alerts inside
            // GetAllPatient.
            Task<bool>.Run(async () => { return await GetAllPatient(); });
            IsRecording = false;
            TogglePatientCommand = new Command(() =>
            {
                ShowPatientUsingType();
            });
            ToggleWatingPatientCommand = new Command(() => { ShowWaitingPatientUsingType(); });
            // Add and remove receive the bound Patient as the command parameter and cast it
            // directly, so the parameter must be a Patient.
            AddPatientToListCommand = new Command<object>(async (x) => await AddPatientToList(x));
            RemovePatientFromListCommand = new Command<object>(async (x) => await RemovePatientFromList(x));
            FilterCommand = new Command<object>(async (x) => await FilterCommandExecute(x));
            AddTappedCommand = new Command<object>(async (x) => await ExecuteCommand(x));
            // Wired with a plain lambda, so the Task returned by SelectPatientAsync is discarded
            // and nothing waits for the navigation.
            SelectPatientCommand = new Command<object>((x) => SelectPatientAsync(x));

            micService = DependencyService.Resolve<IMicrophoneService>();

        }
        /// <summary>
        /// Opens the more-info popup for a tapped row. The patient is stored in
        /// Constant.currentPatient first because MoreInfo_OnTapped reads it from there and does not
        /// capture it. A parameter that is not a Patient stores null.
        /// </summary>
        protected async Task ExecuteCommand(object Parameter)
        {
            Constant.currentPatient = Parameter as Patient;
            PatientMoreInfoPopup timePopup = new PatientMoreInfoPopup();
            // A new popup instance is created per tap, so each popup carries exactly one
            // subscription to this handler.
            timePopup.OnTapped += MoreInfo_OnTapped;
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(timePopup);
        }

        /// <summary>
        /// Receives the tab index chosen in the popup. It is stored globally before the push
        /// because the page constructor is given only the patient.
        /// </summary>
        private async void MoreInfo_OnTapped(object sender, int e)
        {
            Constant.SelectedTabIndex = e;
            // The push is queued onto the UI thread whatever thread raised the popup event, and
            // this handler returns before navigation completes.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await nav.PushAsync(new PatientDetailPage(Constant.currentPatient));
            });
        }
        /// <summary>
        /// Count shown with the current view. The load, toggle and reload paths each assign it, and
        /// each branch picks its own filter.
        /// </summary>
        private int totalPatient;
        public int TotalPatient
        {
            get { return totalPatient; }
            set
            {
                totalPatient = value;
                OnPropertyChanged("TotalPatient");
            }
        }
        /// <summary>
        /// Set to true only in the first branch of each toggle method; every other branch sets it
        /// to false.
        /// </summary>
        private bool _IsAllPatient;
        public bool IsAllPatient
        {
            get { return _IsAllPatient; }
            set
            {
                _IsAllPatient = value;
                OnPropertyChanged("IsAllPatient");
            }
        }

        private bool _IsMypatient = true;
        public bool IsMypatient
        {
            get { return _IsMypatient; }
            set
            {
                _IsMypatient = value;
                OnPropertyChanged("IsMypatient");
            }
        }
        private bool _IsWaitingPatient;
        public bool IsWaitingPatient
        {
            get { return _IsWaitingPatient; }
            set
            {
                _IsWaitingPatient = value;
                OnPropertyChanged("IsWaitingPatient");
            }
        }
        private int waitingListCount;
        /// <summary>
        /// The three labels start as the three names "My Patients", "Waiting List" and "All
        /// Patients" in some order, and each toggle branch swaps two of them, so they stay a
        /// permutation. _PatientType names the list on screen, and the other two name what each
        /// toggle button would switch to. Every branch compares these exact strings
        /// case-sensitively with Equals, so changing a name here means changing all branches.
        /// </summary>
        private string _PatientType = "My Patients";
        private string _WaitingPatientType = "Waiting List";
        private string _MyPatientType = "All Patients";


        public string PatientType
        {
            get { return _PatientType; }
            set
            {
                _PatientType = value;
                OnPropertyChanged("PatientType");
            }
        }

        public string WaitingPatientType
        {
            get { return _WaitingPatientType; }
            set
            {
                _WaitingPatientType = value;
                OnPropertyChanged("WaitingPatientType");
            }
        }
        public string MyPatientType
        {
            get { return _MyPatientType; }
            set
            {
                _MyPatientType = value;
                OnPropertyChanged("MyPatientType");
            }
        }
        public int WaitingListCount
        {
            get { return waitingListCount; }
            set
            {
                waitingListCount = value;
                OnPropertyChanged("WaitingListCount");
            }
        }
        public Command TogglePatientCommand { get; set; }
        public Command ToggleWatingPatientCommand { get; set; }

        /// <summary>
        /// Handles partial hypotheses while the user is still speaking. With FinalRecordedText
        /// "Open room. " and a partial "Show pat", RecordedText becomes "Open room. Show pat". The
        /// next partial replaces "Show pat" rather than appending to it, because the committed text
        /// is re-prefixed each time.
        /// </summary>
        private void UpdateRecordedText(object obj, SpeechRecognitionEventArgs args)
        {
            RecordedText = FinalRecordedText + args.Result.Text;
        }
        /// <summary>
        /// Handles a final recognition result. The text is committed to FinalRecordedText and
        /// mirrored into RecordedText, then the raw result goes to LUISService.ProcessIntent.
        /// StopRecording runs only after that await, so both handlers stay attached while the
        /// intent is being processed. The method is async void because it is an event handler.
        /// </summary>
        private async void UpdateFinalRecordedText(object obj, SpeechRecognitionEventArgs args)
        {
            FinalRecordedText += args.Result.Text;
            RecordedText = FinalRecordedText;
            LUISService luisService = new LUISService();
            await luisService.ProcessIntent(args.Result);
            StopRecording();
        }
        /// <summary>
        /// Detaching both handlers makes this view model stop listening after one final result. The
        /// recognizer itself is not stopped here. Clearing IsStartVoiceCommand lets bound UI leave
        /// its voice-command state.
        /// </summary>
        private void StopRecording()
        {
            App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalRecordedText;
            App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateRecordedText;
            IsStartVoiceCommand = false;
        }

        /// <summary>
        /// Appends one line per non-blank piece of text. It runs on the UI thread because
        /// RecordedText is bound. Null or whitespace-only input is dropped.
        /// </summary>
        void UpdateTranscription(string newText)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    RecordedText = RecordedText + newText + "\n";
                }
            });
        }

        public Command AddPatientToListCommand { get; private set; }
        public Command RemovePatientFromListCommand { get; private set; }
        public Command FilterCommand { get; private set; }

        /// <summary>
        /// The full server list and the source for every view. It is only ever replaced wholesale
        /// by the load, add and remove paths, and no view filters it in place.
        /// </summary>
        private ObservableCollection<Patient> _AllPatients = new ObservableCollection<Patient>();
        public ObservableCollection<Patient> AllPatients
        {
            get { return _AllPatients; }
            set
            {
                _AllPatients = value;
                OnPropertyChanged("AllPatients");
            }
        }
        private ObservableCollection<Patient> _MylPatients = new ObservableCollection<Patient>();
        public ObservableCollection<Patient> MylPatients
        {
            get { return _MylPatients; }
            set
            {
                _MylPatients = value;
                OnPropertyChanged("MylPatients");
            }
        }
        /// <summary>
        /// The bound list. Every rebuild assigns a new collection rather than mutating this one, so
        /// the setter's notification is what refreshes the view. Any order applied by
        /// FilterCommandExecute lasts only until the next rebuild from AllPatients.
        /// </summary>
        private ObservableCollection<Patient> _Patients = new ObservableCollection<Patient>();
        public ObservableCollection<Patient> Patients
        {
            get { return _Patients; }
            set
            {
                _Patients = value;
                OnPropertyChanged("Patients");
            }
        }

        public bool IsStartVoiceCommand
        {
            get { return _IsStartVoiceCommand; }
            set
            {
                _IsStartVoiceCommand = value;
                OnPropertyChanged("IsStartVoiceCommand");
            }
        }

        /// <summary>
        /// Swaps PatientType with MyPatientType and loads the list the new PatientType names. The
        /// six branches cover the six orderings of the two button labels. For example, with
        /// MyPatientType "All Patients" and WaitingPatientType "Waiting List", "My Patients" is on
        /// screen. The first branch then sets the button to "My Patients", the title to "All
        /// Patients", and Patients to the whole AllPatients. Labels outside the three names match
        /// no branch and leave Patients unchanged.
        /// </summary>
        private void ShowPatientUsingType()
        {
            try
            {
                if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    IsAllPatient = true;
                    MyPatientType = "My Patients";
                    PatientType = "All Patients";

                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients);
                    var list = AllPatients.Where(x => x.Status == Status.Active.ToString()
                    && x.UserId == Constant.LoginModel.userId).ToList();
                    TotalPatient = list.Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    IsAllPatient = false;
                    MyPatientType = "All Patients";
                    PatientType = "My Patients";
                    Patients.ToList().Clear();
                    // "My Patients" means every patient whose Status is Active and whose UserId
                    // equals the logged-in user's id.
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                      && x.UserId == Constant.LoginModel.userId).ToList());

                    TotalPatient = AllPatients.Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("All Patients"))
                {
                    IsAllPatient = false;
                    MyPatientType = "Waiting List";
                    PatientType = "My Patients";
                    Patients.ToList().Clear();
                    // "Waiting List" means every Active patient in room id "WR" whose UserId is
                    // not the logged-in user's id.
                    var pas = AllPatients.Where(x =>
                    x.RoomId == "WR" &&
                      x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                      && x.UserId == Constant.LoginModel.userId).ToList());
                    TotalPatient = pas.Count;
                }
                else if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("My Patients")
                    )
                {
                    IsAllPatient = false;
                    MyPatientType = "Waiting List";
                    PatientType = "All Patients";

                    Patients.ToList().Clear();
                    var pas = AllPatients.Where(x => x.RoomId == "WR" && x.Status == Status.Active.ToString()
                      && x.UserId != Constant.LoginModel.userId).ToList();
                    Patients = new ObservableCollection<Patient>(AllPatients);
                    TotalPatient = pas.Count;
                }
                else if (MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("My Patients"))
                {
                    IsAllPatient = false;
                    MyPatientType = "All Patients";
                    PatientType = "Waiting List";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR" && x.Status == Status.Active.ToString()
                      && x.UserId != Constant.LoginModel.userId).ToList());
                    TotalPatient = AllPatients.Count;
                }
                else if (MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("All Patients"))
                {
                    IsAllPatient = false;
                    MyPatientType = "My Patients";
                    PatientType = "Waiting List";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR" && x.Status == Status.Active.ToString()
                      && x.UserId != Constant.LoginModel.userId).ToList());
                    TotalPatient = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                }
                // Both notifications fire whether or not a branch ran, so bound views re-read
                // these properties after any toggle.
                OnPropertyChanged("Patients");
                OnPropertyChanged("PatientType");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Mirrors ShowPatientUsingType for the second button. It swaps PatientType with
        /// WaitingPatientType, loads the named list and leaves MyPatientType as it is. For example,
        /// with buttons "All Patients" and "Waiting List", "My Patients" is on screen. The first
        /// branch then shows "Waiting List", sets this button to "My Patients", and fills Patients
        /// with the waiting filter.
        /// </summary>
        private void ShowWaitingPatientUsingType()
        {
            try
            {
                if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    IsAllPatient = true;
                    PatientType = "Waiting List";
                    WaitingPatientType = "My Patients";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR" &&
                     x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList());
                    var list = AllPatients.Where(x => x.Status == Status.Active.ToString()
                    && x.UserId == Constant.LoginModel.userId).ToList();
                    WaitingListCount = list.Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    IsAllPatient = false;
                    WaitingPatientType = "All Patients";
                    PatientType = "Waiting List";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x =>
                    x.RoomId == "WR" &&
                     x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList());

                    WaitingListCount = AllPatients.Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("All Patients"))
                {
                    IsAllPatient = false;
                    WaitingPatientType = "Waiting List";
                    PatientType = "All Patients";
                    Patients.ToList().Clear();
                    var list = AllPatients.Where(x =>
                    x.RoomId == "WR" &&
                      x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId
                    ).ToList();
                    Patients = new ObservableCollection<Patient>(AllPatients);
                    WaitingListCount = list.Count;
                }
                else if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("My Patients")
                    )
                {
                    IsAllPatient = false;
                    WaitingPatientType = "Waiting List";
                    PatientType = "My Patients";

                    Patients.ToList().Clear();
                    var list = AllPatients.Where(x =>
                    x.RoomId == "WR" &&
                                            x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                   && x.UserId == Constant.LoginModel.userId).ToList());
                    WaitingListCount = list.Count;
                }
                else if (
                    MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("My Patients"))
                {
                    IsAllPatient = false;
                    WaitingPatientType = "All Patients";
                    PatientType = "My Patients";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                      && x.UserId == Constant.LoginModel.userId).ToList());
                    WaitingListCount = AllPatients.Count;
                }
                else if (MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("All Patients"))
                {
                    IsAllPatient = false;
                    WaitingPatientType = "My Patients";
                    PatientType = "All Patients";
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.ToList());
                    WaitingListCount = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                }
                OnPropertyChanged("Patients");
                OnPropertyChanged("PatientType");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds Patients after AllPatients has been replaced, keeping the user on the same
        /// view. The two button labels identify which name is on screen, and the matching branch
        /// loads that list without changing any label. For example, buttons "My Patients" and "All
        /// Patients" mean "Waiting List" is shown, so the third branch loads the room "WR" filter.
        /// Each branch also resets TotalPatient and WaitingListCount with its own choice of counts.
        /// </summary>
        private void SetExistingList()
        {
            try
            {
                if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                    && x.UserId == Constant.LoginModel.userId).ToList());
                    TotalPatient = AllPatients.Count;
                    WaitingListCount = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR"
                                         && x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList()).Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("Waiting List"))
                {
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.ToList());
                    WaitingListCount = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR"
                                                      && x.Status == Status.Active.ToString()
                  && x.UserId != Constant.LoginModel.userId).ToList()).Count;
                    TotalPatient = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                }
                else if (MyPatientType.Equals("My Patients") && WaitingPatientType.Equals("All Patients"))
                {
                    Patients.ToList().Clear();
                    var list = AllPatients.Where(x => x.RoomId == "WR"
                                            && x.Status == Status.Active.ToString()
                   && x.UserId != Constant.LoginModel.userId).ToList(); ;
                    Patients = new ObservableCollection<Patient>(list);
                    WaitingListCount = AllPatients.Count;
                    TotalPatient = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                }
                else if (MyPatientType.Equals("All Patients") && WaitingPatientType.Equals("My Patients")
                    )
                {
                    Patients.ToList().Clear();
                    var list = AllPatients.Where(x =>
                                             x.RoomId == "WR"
                                            && x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList();
                    Patients = new ObservableCollection<Patient>(list);
                    TotalPatient = AllPatients.Count;
                    WaitingListCount = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                }
                else if (MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("My Patients"))
                {
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.ToList());
                    WaitingListCount = AllPatients.Where(x => x.Status == Status.Active.ToString()
                        && x.UserId == Constant.LoginModel.userId).ToList().Count;
                    TotalPatient = new ObservableCollection<Patient>(AllPatients.Where(x => x.RoomId == "WR"
                                         && x.Status == Status.Active.ToString()
                    && x.UserId != Constant.LoginModel.userId).ToList()).Count;
                }
                else if (MyPatientType.Equals("Waiting List") && WaitingPatientType.Equals("All Patients"))
                {
                    Patients.ToList().Clear();
                    Patients = new ObservableCollection<Patient>(AllPatients.Where(x => x.Status == Status.Active.ToString()
                    && x.UserId == Constant.LoginModel.userId).ToList());
                    WaitingListCount = AllPatients.Count;

                    TotalPatient = AllPatients.Where(x => x.RoomId == "WR" && x.Status == Status.Active.ToString()
     && x.UserId != Constant.LoginModel.userId).ToList().Count;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Writes a sortable key into each shown patient: the triage label becomes its target
        /// minutes as text. Full names and short codes share values, so "Urgent" and "urg" both
        /// give "30". A null label gives a null key. A label with no case here keeps whatever key
        /// the patient already had.
        /// </summary>
        private void SetSeverity()
        {
            foreach (var item in Patients)
            {
                if (item.EncounterPriority != null)
                {
                    switch (item.EncounterPriority)
                    {
                        case "Immediate":
                            item.EncounterPriorityType = "0";
                            break;
                        case "Emergency":
                            item.EncounterPriorityType = "10";
                            break;
                        case "Urgent":
                            item.EncounterPriorityType = "30";
                            break;
                        case "Semi-urgent":
                            item.EncounterPriorityType = "60";
                            break;
                        case "Non-urgent":
                            item.EncounterPriorityType = "120";
                            break;
                        case "imm":
                            item.EncounterPriorityType = "0";
                            break;
                        case "emg":
                            item.EncounterPriorityType = "10";
                            break;
                        case "urg":
                            item.EncounterPriorityType = "30";
                            break;
                        case "s-urg":
                            item.EncounterPriorityType = "60";
                            break;
                        case "no-urg":
                            item.EncounterPriorityType = "120";
                            break;
                    }
                }
                else
                    item.EncounterPriorityType = null;
            }
        }
        /// <summary>
        /// Sorts the list on show: 1 by room, 2 by arrival time, 3 by last name, 4 by priority. The
        /// parameter must be a boxed int, or the cast throws. Any other number leaves list null,
        /// and the collection constructor then throws. Both cases end in the empty catch, so
        /// Patients stays unchanged.
        /// </summary>
        async private Task FilterCommandExecute(object index)
        {
            try
            {
                List<Patient> list = null;
                switch ((int)index)
                {
                    // Each case sorts a copy of the current Patients, so the order applies only to
                    // the view on screen, not to AllPatients.
                    case 1:
                        list = Patients.ToList().OrderBy(x => x.RoomId, new SemiNumericComparer()).ToList();
                        break;
                    case 2:
                        list = Patients.ToList().OrderBy(x => x.ArrivalDateTime).ToList();
                        break;
                    case 3:
                        list = Patients.ToList().OrderBy(x => x.LastName).ToList();
                        break;
                    case 4:
                        SetSeverity();

                        // The key is minutes as text, so it is compared as a number. OrderBy is
                        // stable, so equal keys keep their current relative order.
                        list = Patients.ToList().OrderBy(x => x.EncounterPriorityType, new SemiNumericComparer()).ToList();
                        break;
                }
                // Assigning a new collection, rather than sorting in place, is what makes the
                // setter notify the view. The explicit notification below raises it a second time.
                Patients = new ObservableCollection<Patient>(list);
                OnPropertyChanged("Patients");
            }
            catch (Exception)
            {
            }
        }

        private bool _IsStartVoiceCommand;

        private bool isRecording;
        private int suggestionTranslator;
        private string recordedText;
        private string finalrecordedText;

        public bool IsRecording
        {
            get { return isRecording; }
            set { SetProperty(ref isRecording, value); }
        }
        public int SuggestionTranslator
        {
            get { return suggestionTranslator; }
            set { SetProperty(ref suggestionTranslator, value); }
        }

        const string RecordedTextPropertyName = "RecordedText";
        const string FinalRecordedTextPropertyName = "FinalRecordedText";

        /// <summary>
        /// The transcript on screen. While speaking it holds the committed text plus the current
        /// partial hypothesis, and after each final result it equals FinalRecordedText.
        /// </summary>
        public string RecordedText
        {
            get { return recordedText; }
            set { SetProperty(ref recordedText, value, RecordedTextPropertyName); }
        }
        /// <summary>
        /// Collects every final result since this view model was created. Nothing in this class
        /// resets it, so a new utterance is appended to earlier ones.
        /// </summary>
        public string FinalRecordedText
        {
            get { return finalrecordedText; }
            set { SetProperty(ref finalrecordedText, value, FinalRecordedTextPropertyName); }
        }

        /// <summary>
        /// This function calls when Gets started
        /// </summary>
        /// <returns></returns>
        #region GetAllPatientsfunction

        async Task<bool> GetAllPatient()
        {
            // Being offline is the only case that returns false. Every other outcome, including
            // error replies and swallowed exceptions, ends by returning true.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }
            else
            {
                string postData = string.Empty;

                Rest_Response restresponse = null;
                try
                {
                    // Fetches every assigned patient in one request, and the filters below split
                    // the result locally.
                    restresponse = await WebService.GetData("Patient/GetAllAssignedPatient", true);
                    if (restresponse != null)
                    {
                        if (restresponse.status_code == (int)HttpStatusCode.OK)
                        {
                            // The body is parsed once to log its result node and again into the
                            // typed model. Malformed JSON throws here and ends in the catch, which
                            // leaves the collections as they were.
                            var data = Newtonsoft.Json.Linq.JObject.Parse(restresponse.response_body);
                            Console.WriteLine(data["result"]);

                            SubResponseModel<List<Patient>> ResponseModel = Newtonsoft.Json.JsonConvert.DeserializeObject<SubResponseModel<List<Patient>>>(restresponse.response_body);
                            if (ResponseModel.result != null)
                            {
                                // AllPatients is replaced first because the filters and counts
                                // below read it.
                                AllPatients = new ObservableCollection<Patient>(ResponseModel.result.ToList());
                                var l = AllPatients.Where(x => x.Status == Status.Active.ToString()
                  && x.UserId == Constant.LoginModel.userId).ToList();
                                // Starts on the "My Patients" filter, which is the view the
                                // initial label values describe.
                                Patients = new ObservableCollection<Patient>(l);
                                TotalPatient = AllPatients.Count;
                                // Counts waiting patients by room id and owner only, without the
                                // Active status check that the toggle filters apply.
                                WaitingListCount = AllPatients.Where(x => x.RoomId == "WR"
                                                     && x.UserId != Constant.LoginModel.userId).ToList().Count;
                                // Also kept on the device, where a voice command finds the patient of a room (LUISService).
                                foreach (var stored in await App.Database.GetPatientsAsync())
                                    await App.Database.DeletePatientsAsync(stored);
                                // Every stored row is deleted one by one before the fresh list is
                                // inserted, so rows from an earlier load are not left behind.
                                await App.Database.InsertPatientsAsync(ResponseModel.result);
                            }
                            else
                            {
                                UserDialogs.Instance.Alert("Bad Request");
                            }

                            return true;
                        }
                        else
                            UserDialogs.Instance.Alert("Bad Request");
                    }
                    else
                        UserDialogs.Instance.Alert("Bad Request");

                }
                catch (Exception)
                {
                }

                return true;
            }
        }
        #endregion

        #region AddPatientToList

        /// <summary>
        /// Assigns the patient to the logged-in user on the server. It then re-fetches the whole
        /// list instead of editing AllPatients locally, and calls SetExistingList so the current
        /// view is rebuilt. The loading indicator covers the whole exchange. A non-200 reply to the
        /// add request shows no alert.
        /// </summary>
        async Task AddPatientToList(object obj)
        {
            if (!Constant.IsConnected)
                await UserDialogs.Instance.AlertAsync("Internet not available");
            else
            {
                string postData = string.Empty;

                Rest_Response restresponse = null;
                var patient = (Patient)obj;
                try
                {
                    UserDialogs.Instance.ShowLoading();
                    // Both ids travel in the query string of a GET request.
                    restresponse = await WebService.GetData("Patient/AddPatientToList?userId="
                        + Constant.LoginModel.userId + "&patientId=" + patient.PatientId, true);
                    if (restresponse != null)
                    {
                        if (restresponse.status_code == (int)HttpStatusCode.OK)
                        {
                            SubResponseModel<object> ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<object>>(restresponse.response_body);
                            if (ResponseModel.result != null)
                            {
                                // The server's result is passed through Convert.ToBoolean, so a
                                // boxed true or the string "True" counts as success. A value that
                                // cannot be converted throws and lands in the catch.
                                if (Convert.ToBoolean(ResponseModel.result))
                                {
                                    restresponse = await WebService.GetData("Patient/GetAllAssignedPatient", true);
                                    if (restresponse != null)
                                    {
                                        if (restresponse.status_code == (int)HttpStatusCode.OK)
                                        {
                                            var data = Newtonsoft.Json.Linq.JObject.Parse(restresponse.response_body);
                                            Console.WriteLine(data["result"]);

                                            SubResponseModel<List<Patient>> userResponse = JsonConvert.DeserializeObject<SubResponseModel<List<Patient>>>(restresponse.response_body);
                                            if (userResponse.result != null)
                                            {
                                                AllPatients = new ObservableCollection<Patient>(userResponse.result.ToList());
                                                // SetExistingList reads the labels, so the user
                                                // stays on the same view after the reload.
                                                SetExistingList();
                                            }
                                            else
                                            {
                                                UserDialogs.Instance.Alert("Bad Request");
                                            }
                                        }
                                        else
                                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                    }
                                    else
                                        UserDialogs.Instance.Alert("Bad Request");
                                }
                                else
                                    UserDialogs.Instance.Alert("Bad Request");
                            }
                            else
                            {
                                UserDialogs.Instance.Alert("Bad Request");
                            }
                        }
                    }
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception)
                {
                    UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    UserDialogs.Instance.HideLoading();
                }
            }
        }

        #endregion

        #region RemovePatientFromList
        /// <summary>
        /// Follows the same flow as AddPatientToList, but unassigns through WebService.DeleteData.
        /// After the try it raises Patients, so bound views re-read the list whether or not the
        /// request succeeded.
        /// </summary>
        private async Task RemovePatientFromList(object obj)
        {
            if (!Constant.IsConnected)
                await UserDialogs.Instance.AlertAsync("Internet not available");
            else
            {
                string postData = string.Empty;

                Rest_Response restresponse = null;
                var patient = (Patient)obj;
                try
                {
                    UserDialogs.Instance.ShowLoading();
                    postData = "Patient/RemovePatientFromList?userId="
                        + Constant.LoginModel.userId + "&patientId=" + patient.PatientId;
                    // The first argument is null, and the route carries both ids in its query
                    // string.
                    restresponse = await WebService.DeleteData(null, postData, true);
                    if (restresponse != null)
                    {
                        if (restresponse.status_code == (int)HttpStatusCode.OK)
                        {
                            SubResponseModel<object> ResponseModel = JsonConvert.DeserializeObject<SubResponseModel<object>>(restresponse.response_body);
                            if (ResponseModel.result != null)
                            {
                                if (Convert.ToBoolean(ResponseModel.result))
                                {
                                    postData = "Patient/GetAllAssignedPatient";
                                    restresponse = await WebService.GetData(postData, true);
                                    if (restresponse != null)
                                    {
                                        if (restresponse.status_code == (int)HttpStatusCode.OK)
                                        {
                                            var data = Newtonsoft.Json.Linq.JObject.Parse(restresponse.response_body);
                                            Console.WriteLine(data["result"]);

                                            SubResponseModel<List<Patient>> userResponse = JsonConvert.DeserializeObject<SubResponseModel<List<Patient>>>(restresponse.response_body);
                                            if (userResponse.result != null)
                                            {
                                                AllPatients = new ObservableCollection<Patient>(userResponse.result.ToList());
                                                SetExistingList();
                                            }
                                            else
                                            {
                                                UserDialogs.Instance.Alert("Bad Request");
                                            }
                                        }
                                        else
                                            UserDialogs.Instance.Alert(ResponseModel.responseMessage);
                                    }
                                    else
                                        UserDialogs.Instance.Alert("Bad Request");
                                }
                                else
                                    UserDialogs.Instance.Alert("Bad Request");
                            }
                            else
                            {
                                UserDialogs.Instance.Alert("Bad Request");
                            }
                        }
                    }
                    UserDialogs.Instance.HideLoading();
                }
                catch (Exception)
                {
                    UserDialogs.Instance.HideLoading();
                }
                OnPropertyChanged("Patients");
            }
        }
        #endregion

        #region navigation
        private object x;
        private TappedEventArgs e;

        public Command SelectPatientCommand { get; set; }

        /// <summary>
        /// Handles a Syncfusion list tap: the event args arrive as the command parameter, and
        /// ItemData holds the tapped row. A row that is not a Patient is ignored. Otherwise the
        /// patient is stored in Constant.currentPatient and the push is queued on the UI thread, so
        /// the method returns before navigation happens.
        /// </summary>
        private Task SelectPatientAsync(object obj)
        {
            // A parameter that is not an ItemTappedEventArgs throws an InvalidCastException on
            // this cast.
            var selectedPatient = ((Syncfusion.ListView.XForms.ItemTappedEventArgs)obj).ItemData as Patient;
            if (selectedPatient == null)
                return null;
            Constant.currentPatient = selectedPatient;
            Device.BeginInvokeOnMainThread(async () =>
            {
                Constant.currentPatient = selectedPatient;
                await nav.PushAsync(new PatientDetailPage(selectedPatient));
            });
            return null;
        }
        #endregion
    }
}
