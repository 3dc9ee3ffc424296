/*
 * Dictates clinical note text through the shared speech recognizer held by
 * App.TordeRixSpeechService and keeps it in NoteText. ToggleRecording alternates between
 * StartRecording and StopRecording, keeps the screen on while dictating, logs start and end events
 * to analytics when it is enabled, and flips the button label. While recording, interim recognizer
 * results overwrite NoteText on top of the confirmed FinalNoteText, and confirmed results are
 * appended to FinalNoteText. The patient constructor first runs the default constructor, then
 * loads the patient's saved note from the local database in the background.
 */
using System;
using System.Collections.Generic;
using Microsoft.CognitiveServices.Speech;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using TordeRix.Models;
using TordeRix.Service;
using Xamarin.Essentials;
using Xamarin.Forms;
using Microsoft.CognitiveServices.Speech.Audio;
using System.Linq;
using TordeRix.Webservice;
using Acr.UserDialogs;
using TordeRix.Views;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;

namespace TordeRix.ViewModels
{
    public class CreateNoteViewModel : BaseViewModel
    {
        public Patient patient { get; set; }
        private string recordingToggleButtonText;
        private string noteText;
        private string finalNoteText;
        private bool isEditNotes;
        private string notesTextChanged;
        private String title;

        /// <summary>
        /// Read once at construction and sent as the "userid" value of both analytics events.
        /// </summary>
        private string email = Global.Constant.LoginModel.email;

        /// <summary>
        /// Mirrors the KeepScreenOn flag that ToggleRecording sets, but raises no change
        /// notification when it changes.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return DeviceDisplay.KeepScreenOn;
            }            
        }

        public Command ToggleRecordingCommand { get; private set; }

        public Command EditCreateNotesCommand { get; private set; }
        private bool isRecording;

        public string RecordingToggleButtonText
        {
            get => recordingToggleButtonText;
            set => SetProperty(ref recordingToggleButtonText, value);
        }

        public string NoteText
        {
            get { return noteText; }
            set { SetProperty(ref noteText, value); }
        }
        public string FinalNoteText
        {
            get { return finalNoteText; }
            set { SetProperty(ref finalNoteText, value); }
        }
        public bool IsEditNotes
        {
            get { return isEditNotes; }
            set { SetProperty(ref isEditNotes, value); }
        }

        public string NotesTextChanged
        {
            get => notesTextChanged;
            set => SetProperty(ref notesTextChanged, value);
        }

        public String PageTitle
        {
            get => title;
            set
            {
                SetProperty(ref title, value);
            }
        }

        public CreateNoteViewModel()
        {
            EditCreateNotesCommand = new Command(async () => { await EditCreateNotes(); });
            
            IsRecording = false;
            ToggleRecordingCommand = new Command(async () => { await ToggleRecording(); });
            RecordingToggleButtonText = "Start Rec";
           
        }

        public bool IsRecording
        {
            get => isRecording;
            set => SetProperty(ref isRecording, value);
        }

        /// <summary>
        /// Branches on IsRecording, which StartRecording sets true and StopRecording sets false, so
        /// successive calls alternate between the two.
        /// </summary>
        private async Task ToggleRecording()
        {
            bool isEnabled = await Analytics.IsEnabledAsync();
            if (IsRecording)
            {
                DeviceDisplay.KeepScreenOn = false;
                await StopRecording();
                if (isEnabled)
                {
                    Analytics.TrackEvent("End Dictation ", new Dictionary<string, string> {
            { "userid", email },                        
        });
                }
                RecordingToggleButtonText = "Start Rec";
            }
            else
            {
                DeviceDisplay.KeepScreenOn = true;
                await StartRecording();
                if (isEnabled)
                {
                    Analytics.TrackEvent("Start Dictation", new Dictionary<string, string> {
            { "userid", email },
            
        });
                }
                RecordingToggleButtonText = "Stop Rec.";
            }
        }

        /// <summary>
        /// Handles interim results by showing the confirmed text plus the partial phrase, e.g.
        /// FinalNoteText "Pain" and partial "in ches" give "Pain in ches". The UI thread is used
        /// because the recognizer raises events on its own thread.
        /// </summary>
        void UpdateNoteText(object obj, SpeechRecognitionEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                NoteText = FinalNoteText + " " + args.Result.Text;
            });
        }

        /// <summary>
        /// Handles confirmed results by appending them permanently, e.g. "Pain" plus "in chest"
        /// gives "Pain in chest". A null FinalNoteText concatenates as empty, so the first phrase
        /// starts with a space.
        /// </summary>
        void UpdateFinalNoteText(object obj, SpeechRecognitionEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                FinalNoteText = FinalNoteText + " " + args.Result.Text;
                NoteText = FinalNoteText;
            });
        }

        private async Task StartRecording()
        {
            
            // Takes whatever is currently in NoteText, including manual edits, as the confirmed
            // base that new dictation is appended to.
            FinalNoteText = NoteText;
            IsRecording = true;
            // Handlers are attached before recognition starts so early results are not lost.
            // StopRecording detaches them, which keeps repeated toggles from stacking duplicate
            // handlers.
            App.TordeRixSpeechService.Recognizer.Recognized += UpdateFinalNoteText;
            App.TordeRixSpeechService.Recognizer.Recognizing += UpdateNoteText;

            // Uses the service-wide isTranscribing flag: if it already reports transcription
            // running, this call stops recognition instead of starting it. The flag is flipped
            // after the try block whether or not the call threw.
            if (App.TordeRixSpeechService.isTranscribing)
            {
                try
                {
                    await App.TordeRixSpeechService.Recognizer.StopContinuousRecognitionAsync();
                }
                catch (Exception ex)
                {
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
                App.TordeRixSpeechService.isTranscribing = true;
            }

        }

        /// <summary>
        /// Stops recognition, clears both flags and removes the two handlers so that later
        /// recognizer events no longer reach this instance.
        /// </summary>
        public async Task StopRecording()
        {
            await App.TordeRixSpeechService.Recognizer.StopContinuousRecognitionAsync();
            App.TordeRixSpeechService.isTranscribing = false;
            IsRecording = false;
            App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalNoteText;
            App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateNoteText;
        }

        /// <summary>
        /// Appends error text to the note as its own line on the UI thread; empty or whitespace
        /// messages are ignored.
        /// </summary>
        private void UpdateTranscription(String newText)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    NoteText += newText + "\n";
                }
            });
        }

        public async Task EditCreateNotes()
        {
            IsEditNotes = true;
        }
        public async Task FinalizedNotesToChart()
        {
        }
        /// <summary>
        /// Assignments happen inside the background task, so patient, the note text and PageTitle
        /// stay unset until the database call returns.
        /// </summary>
        public CreateNoteViewModel(Patient Data = null) : this()
        {
            string getNotes = string.Empty;
            Task.Run(async () =>
            {

                patient = Data;

                List<CreatedNotes> createNotesList = await App.Database.GetCreatedNotesAsync(patient.Id);
                // Takes the first saved note, or null when the patient has none. The field is
                // written directly, so no change notification fires for NotesTextChanged.
                notesTextChanged = createNotesList.FirstOrDefault()?.createdNotes;
                getNotes = notesTextChanged;

                NoteText = notesTextChanged;
                FinalNoteText = notesTextChanged;

                PageTitle = patient.FullName;

            });
        }

    }
}
