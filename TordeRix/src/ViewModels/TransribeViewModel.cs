/*
 * Builds dictated note text from continuous speech recognition by subscribing to the shared
 * recognizer's events and switching it on and off. The start command both starts and stops,
 * choosing by the service's isTranscribing flag, while the stop command only stops; each keeps
 * IsRecording in step. Partial results, final results and error messages from starting or stopping
 * all reach NoteText on the UI thread. A separate routine sets up a two-speaker conversation
 * transcriber with its own speech configuration and blocks until that session is cancelled with an
 * error.
 */
using System;
using Xamarin.Forms;
using TordeRix.Models;
using System.Threading.Tasks;
using TordeRix.Global;
using Xamarin.Essentials;
using TordeRix.Service;
using System.Runtime.CompilerServices;
using TordeRix.Popups;
using Rg.Plugins.Popup.Services;

using System.Net.Http.Headers;
using System.Net.Http;
using Xamarin.CommunityToolkit.Extensions;
using UserDialogs = Acr.UserDialogs.UserDialogs;
using TordeRix.Webservice;
using Newtonsoft.Json;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Microsoft.CognitiveServices.Speech.Transcription;
using System.Threading.Tasks;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// Turns speech into note text through the shared recognizer in App.TordeRixSpeechService.
    /// FinalNoteText builds up the recognized phrases, and NoteText shows them plus the partial
    /// phrase.
    /// </summary>
    public class TransribeViewModel : BaseViewModel
    {
        #region commands
        public Xamarin.Forms.Command StartTranscriptionCommand { get; set; }
        public Xamarin.Forms.Command StopTranscriptionCommand { get; set; }
        #endregion

        #region properties. 
        private String _noteText;
        public string NoteText
        {
            get => _noteText;
            set => SetProperty(ref _noteText, value);
        }

        private String _finalNoteText;
        public string FinalNoteText
        {
            get => _finalNoteText;
            set => SetProperty(ref _finalNoteText, value);
        }

        private Boolean _isEditNotes;
        public Boolean IsEditNotes
        {
            get => _isEditNotes;
            set => SetProperty(ref _isEditNotes, value);
        }

        private String _notesTextChanged;
        public String NotesTextChanged
        {
            get => _notesTextChanged;
            set => SetProperty(ref _notesTextChanged, value);
        }

        private Boolean _isRecording;
        public Boolean IsRecording
        {
            get => _isRecording;
            set => SetProperty(ref _isRecording, value);
        }
        #endregion

        #region constructor
        public TransribeViewModel()
        {
            StartTranscriptionCommand = new Xamarin.Forms.Command(async () => await StartTranscription2());
            StopTranscriptionCommand = new Xamarin.Forms.Command(async () => await StopTranscription());
        }
        #endregion

        #region back-end strech conversation implementation. 
        //Stop Transcriptioning
        private async Task StopTranscription()
        {
            try
            {
                // An error from stopping is written into NoteText instead of being thrown.
                await App.TordeRixSpeechService.Recognizer.StopContinuousRecognitionAsync();
            }
            catch (Exception ex)
            {
                UpdateTranscription(ex.Message);
            }
            // Both flags are cleared after the try block, so the state reads as stopped even when
            // stopping reported an error.
            App.TordeRixSpeechService.isTranscribing = false;
            IsRecording = false;
        }

        //Start Transcriptioning - Current working version
        private async Task StartTranscription2()
        {



            // IsRecording follows the state this call moves to: false when it stops the recognition.
            IsRecording = !App.TordeRixSpeechService.isTranscribing;
            // Removing the handlers before adding them keeps exactly one subscription of each,
            // however many times the command runs; without this, each press would add another copy
            // and every phrase would be appended repeatedly.
            App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalNoteText;
            App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateNoteText;
            App.TordeRixSpeechService.Recognizer.Recognized += UpdateFinalNoteText;
            App.TordeRixSpeechService.Recognizer.Recognizing += UpdateNoteText;
            if (App.TordeRixSpeechService.isTranscribing)
                //If the transcriptioning is already started, stop it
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
                    //Strat Transcription
                    await App.TordeRixSpeechService.Recognizer.StartContinuousRecognitionAsync();
                }
                catch (Exception ex)
                {
                    UpdateTranscription(ex.Message);
                }


                // Set after the try, so the next press takes the stop branch even if starting
                // threw.
                App.TordeRixSpeechService.isTranscribing = true;
            }


        }

        //Updte the final Texx...
        private void UpdateTranscription(string newText)
        {
            // Appends the message and a newline on the UI thread, and ignores null or
            // whitespace-only text; the next Recognizing or Recognized event rebuilds NoteText
            // from FinalNoteText and so replaces the appended message.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    NoteText += newText + "\n";
                }
            });
        }
        //Start Transcriptioning 
        private async Task StartTranscription()
        {
            // Runs a whole conversation-transcription session, from setup to teardown, inside this
            // call; any exception, including one from setup, is caught, and the method then
            // returns.
            try
            {


                string key = "<speech-subscription-key>";
                string region = "eastus";
                SpeechConfig config = SpeechConfig.FromSubscription(key, region);
                config.EnableDictation(); //Use Dictation model to transcipsition conversion
                config.SetProperty("ConversationTranscriptionInRoomAndOnline", "true");

                // Completed only by the Canceled handler and only for CancellationReason.Error, so
                // until then the session keeps running.
                TaskCompletionSource<int> stopRecognition = new TaskCompletionSource<int>();
                IsRecording = true;
                string uniqueConversationId = Guid.NewGuid().ToString();
                using (var conversation = await Conversation.CreateConversationAsync(config, uniqueConversationId))
                using (var conversationTranscriber = new ConversationTranscriber())
                {

                    conversationTranscriber.Transcribing += (s, e) =>
                    {

                    };

                    conversationTranscriber.Transcribed += (s, e) =>
                    {
                    };

                    conversationTranscriber.Canceled += (s, e) =>
                    {
                        Console.WriteLine($"CANCELED: Reason={e.Reason}");

                        if (e.Reason == CancellationReason.Error)
                        {
                            stopRecognition.TrySetResult(0);
                        }
                    };


                    // Both participants are added to the conversation before the transcriber joins
                    // it and starts.
                    var speaker1 = Participant.From("User1", "en-US", "");
                    var speaker2 = Participant.From("User2", "en-US", "");

                    await conversation.AddParticipantAsync(speaker1);
                    await conversation.AddParticipantAsync(speaker2);
                    await conversationTranscriber.JoinConversationAsync(conversation);
                    await conversationTranscriber.StartTranscribingAsync().ConfigureAwait(false);
                    // Task.WaitAny blocks the current thread, not just this method, until the
                    // cancellation source completes; StopTranscribingAsync follows, and the using
                    // blocks then dispose the transcriber and the conversation.
                    Task.WaitAny(new[] { stopRecognition.Task });
                    await conversationTranscriber.StopTranscribingAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
            }
        }

        #region update transcription. 
        private void UpdateNoteText(object obj, SpeechRecognitionEventArgs args)
        {
            // Recognizer events may arrive off the UI thread, so the bound property is set on the
            // UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                // The partial phrase is shown after the confirmed text without being stored: with
                // FinalNoteText " Hello." and a partial "how", NoteText becomes " Hello. how".
                NoteText = FinalNoteText + " " + args.Result.Text;
            });
        }
        private void UpdateFinalNoteText(object obj, SpeechRecognitionEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null FinalNoteText concatenates as empty, so a first phrase "Hello." gives "
                // Hello."; NoteText is then reset to FinalNoteText, which drops the earlier
                // partial text.
                FinalNoteText = FinalNoteText + " " + args.Result.Text;
                NoteText = FinalNoteText;
            });
        }
        #endregion
        #endregion
    }
}
