/*
 * Drives one-shot speech capture through the shared recognizer on App.TordeRixSpeechService.
 * StartRecording checks microphone permission, subscribes handlers and awaits RecognizeOnceAsync.
 * Partial hypotheses from Recognizing update RecordedText. A final phrase from Recognized is
 * appended to FinalRecordedText and sent with the current patient to LUISService.ProcessIntent. A
 * non-null result then calls CallTapped on the attached BottomControlView. StopRecording runs
 * after a final phrase or a cancel: it removes the handlers and clears IsRecording. Text changes
 * coming from recognizer callbacks are marshalled to the main thread.
 */
using Microsoft.CognitiveServices.Speech;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Service;
using TordeRix.Views;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class BottomControlViewModel : BaseViewModel
    {
        private BottomControlView bottomControlView;
        private IMicrophoneService micService;
        /// <summary>
        /// Set while a final phrase is being sent to the intent service. Recognized events that
        /// arrive in the meantime are ignored.
        /// </summary>
        private bool IsProcessing;

        public BottomControlViewModel()
        {
            micService = DependencyService.Resolve<IMicrophoneService>();
            this.IsRecording = false;
            this.FinalRecordedText = "";
        }
        /// <summary>
        /// Only instances built with a view can call CallTapped after an intent is resolved. The
        /// parameterless constructor leaves bottomControlView null.
        /// </summary>
        public BottomControlViewModel(BottomControlView _bottomControlView)
        {
            micService = DependencyService.Resolve<IMicrophoneService>();
            this.IsRecording = false;
            this.FinalRecordedText = "";
            bottomControlView = _bottomControlView;
        }
        bool isRecording;
        public bool IsRecording
        {
            get { return isRecording; }
            set
            {
                SetProperty(ref isRecording, value);
            }
        }
        int suggestionTranslator;
        public int SuggestionTranslator
        {
            get { return suggestionTranslator; }
            set
            {
                SetProperty(ref suggestionTranslator, value);
            }
        }
        string recordedText;
        public string RecordedText
        {
            get { return recordedText; }
            set
            {
                SetProperty(ref recordedText, value);
            }
        }
        /// <summary>
        /// Holds only finalized phrases. RecordedText shows this text plus the current partial
        /// hypothesis.
        /// </summary>
        string finalrecordedText;
        public string FinalRecordedText
        {
            get { return finalrecordedText; }
            set
            {
                SetProperty(ref finalrecordedText, value);
            }
        }


        /// <summary>
        /// Handlers are detached and attached again on every call and removed in StopRecording, so
        /// a second start before a phrase is recognised does not attach them twice.
        /// </summary>
        public async Task StartRecording()
        {
            RecordedText = "";
            FinalRecordedText = "";
            // When permission is denied, no handlers are attached and IsRecording stays false.
            if (!await micService.GetPermissionsAsync())
            {
                RecordedText = "Please grant access to the microphone!";
                return;
            }

            IsRecording = true;
            App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalRecordedText;
            App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateRecordedText;
            App.TordeRixSpeechService.Recognizer.Canceled -= CancelledRecord;
            App.TordeRixSpeechService.Recognizer.Recognized += UpdateFinalRecordedText;
            App.TordeRixSpeechService.Recognizer.Recognizing += UpdateRecordedText;
            App.TordeRixSpeechService.Recognizer.Canceled += CancelledRecord;

            try
            {
                // Any non-null result is turned into an exception whose message is the result's
                // Reason name. The catch therefore appends that name as a new line of
                // RecordedText.
                SpeechRecognitionResult result = await App.TordeRixSpeechService.Recognizer.RecognizeOnceAsync();
                if (result != null)
                {
                    throw (new Exception(result.Reason.ToString()));
                }
            }
            catch (Exception ex)
            {
                UpdateTranscription(ex.Message);
            }
        }

        /// <summary>
        /// Runs on a recognizer callback thread, not inside StartRecording's try block.
        /// </summary>
        private void CancelledRecord(object sender, SpeechRecognitionCanceledEventArgs e)
        {
            UpdateTranscription("Speech recognition service error.");
            StopRecording();
        }

        private void StopRecording()
        {
            App.TordeRixSpeechService.Recognizer.Recognized -= UpdateFinalRecordedText;
            App.TordeRixSpeechService.Recognizer.Recognizing -= UpdateRecordedText;
            App.TordeRixSpeechService.Recognizer.Canceled -= CancelledRecord;
            // Blocks whichever thread called StopRecording for one second before IsRecording turns
            // false.
            Thread.Sleep(TimeSpan.FromSeconds(1));
            IsRecording = false;
        }
        private void UpdateRecordedText(object obj, SpeechRecognitionEventArgs args)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // There is no separator: a final text "Show" and a partial "allergies" display as
                // "Showallergies".
                RecordedText = FinalRecordedText + args.Result.Text;
            });
        }
        private async void UpdateFinalRecordedText(object obj, SpeechRecognitionEventArgs args)
        {
            // The reason is read here but not used below.
            var reason = args.Result.Reason;
            if (!IsProcessing)
            {
                IsProcessing = true;
                // The append is only queued on the main thread. ProcessIntent below starts at once
                // with args.Result and does not wait for the text update.
                Device.BeginInvokeOnMainThread(() =>
                {
                    FinalRecordedText = FinalRecordedText + args.Result.Text;
                    RecordedText = FinalRecordedText;
                });
                
                var LUIS = new LUISService();
                var responseLUIS = await LUIS.ProcessIntent(args.Result, Constant.currentPatient);

                if (responseLUIS != null)
                {
                    // Both branches clear IsProcessing. Only a non-null intent response triggers
                    // the view callback.
                    if(bottomControlView !=null)
                        bottomControlView.CallTapped();
                    IsProcessing = false;
                }
                else
                    IsProcessing = false;
                StopRecording();
            }
        }

        private void UpdateTranscription(string newText)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Blank or whitespace-only messages are dropped. Each accepted message ends with a
                // newline, so successive messages stack as lines.
                if (!string.IsNullOrWhiteSpace(newText))
                {
                    RecordedText = RecordedText + newText + "\n";
                }
            });
        }
    }
}
