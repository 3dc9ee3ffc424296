/*
 * Wraps Azure Cognitive Services speech recognition and plays start and stop sounds around it. The
 * constructor resolves the microphone service and loads the two sounds on a background task.
 * EnableMicrophoneAsync and UpdateRecognizer request microphone permission and build the shared
 * Recognizer with dictation on and a punctuation mode taken from the "AutoPunctuation" app
 * property. RecognizeSpeechAsync does not use that shared recognizer: each call builds its own
 * one-shot recognizer and returns the raw result, or null after logging a failure.
 */
using Acr.UserDialogs;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Plugin.SimpleAudioPlayer;
using TordeRix.Global;
using TordeRix.Models;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace TordeRix.Service
{
    public class SpeechService
    {
        /// <summary>
        /// Holds the result of the most recent permission request made by EnableMicrophoneAsync or
        /// UpdateRecognizer.
        /// </summary>
        public bool MicAccessGranted;
        /// <summary>
        /// EnableMicrophoneAsync creates this only once, and UpdateRecognizer always replaces it.
        /// </summary>
        public SpeechRecognizer Recognizer;
        public bool isTranscribing = false;

        IMicrophoneService micService;

        ISimpleAudioPlayer recordstartsound;
        ISimpleAudioPlayer recordstopsound;

        private TaskCompletionSource<int> stopRecognitionTaskCompletionSource;

        public SpeechService()
        {
            micService = DependencyService.Resolve<IMicrophoneService>();
            // The sounds load off the calling thread. If RecognizeSpeechAsync runs before loading
            // finishes, recordstartsound is still null, and the resulting exception is caught and
            // logged there.
            Task.Run(() => { this.LoadSounds(); });
        }

        private void LoadSounds()
        {
            recordstartsound = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.CreateSimpleAudioPlayer();
            recordstopsound = Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer.CreateSimpleAudioPlayer();
            
            recordstartsound.Load("record.wav");
            recordstopsound.Load("record_stop.wav");
        }

        public async Task EnableMicrophoneAsync()
        {
            try
            {
                MicAccessGranted = await DependencyService.Get<IMicrophoneService>().GetPermissionsAsync();

                // Because the recognizer is built only once, a later change to AutoPunctuation
                // takes effect only through UpdateRecognizer.
                if (Recognizer == null)
                {
                    SpeechConfig config = SpeechConfig.FromSubscription(AzureConstants.ChironSpeechSubscriptionKey, AzureConstants.ChironSpeechSubscriptionRegion);

                    config.EnableDictation();
                    // The punctuation mode is sent to the service as a URI query parameter.
                    config.SetServiceProperty("punctuation", ConvertPunctuationSetting(), ServicePropertyChannel.UriQueryParameter);

                    Recognizer = new SpeechRecognizer(config);
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Returns "DictatedAndAutomatic" only when the AutoPunctuation property converts to true.
        /// A missing property, a false value, or a value that fails to convert (for example "yes")
        /// all give "explicit".
        /// </summary>
        private string ConvertPunctuationSetting()
        {
            try
            {
                if (Application.Current.Properties.Count() > 0 && Application.Current.Properties.ContainsKey("AutoPunctuation"))
                {
                    bool punctation = Convert.ToBoolean(Application.Current.Properties["AutoPunctuation"]);
                    if (punctation == false)
                    {
                        return "explicit";
                    }
                    else
                    {
                        return "DictatedAndAutomatic";
                    }
                }
                else
                {
                    return "explicit";
                }
            }
            catch (Exception)
            {
                
            }
            return "explicit";
        }

        /// <summary>
        /// Unlike EnableMicrophoneAsync, this always builds a new recognizer and has no catch, so
        /// any error reaches the caller.
        /// </summary>
        public async Task UpdateRecognizer()
        {
            MicAccessGranted = await DependencyService.Get<IMicrophoneService>().GetPermissionsAsync();

            SpeechConfig config = SpeechConfig.FromSubscription(AzureConstants.ChironSpeechSubscriptionKey, AzureConstants.ChironSpeechSubscriptionRegion);

            config.EnableDictation();
            config.SetServiceProperty("punctuation", ConvertPunctuationSetting(), ServicePropertyChannel.UriQueryParameter);

            Recognizer = new SpeechRecognizer(config);
        }

        public async Task<string> RecognizeContinuousSpeechAsync()
        {
            stopRecognitionTaskCompletionSource = new TaskCompletionSource<int>();

            var config = SpeechConfig.FromSubscription(AzureConstants.ChironSpeechSubscriptionKey, AzureConstants.ChironSpeechSubscriptionRegion);
            config.EnableDictation();
            
            using (var audioInput = AudioConfig.FromDefaultMicrophoneInput())
            {
                using (var recognizer = new SpeechRecognizer(config))
                {
                    await recognizer.StartContinuousRecognitionAsync();
                }
            }

            return null;
        }

        public async Task<SpeechRecognitionResult> RecognizeSpeechAsync()
        {
            try
            {
                var config = SpeechConfig.FromSubscription(AzureConstants.ChironSpeechSubscriptionKey, AzureConstants.ChironSpeechSubscriptionRegion);
                config.EnableDictation();
                // The start sound plays before the recognizer is created, so it signals the start
                // of listening.
                recordstartsound.Play();

                using (var audioInput = AudioConfig.FromDefaultMicrophoneInput())
                {
                    using (var recognizer = new SpeechRecognizer(config))
                    {
                        // RecognizeOnceAsync returns after a single utterance.
                        // ConfigureAwait(false) means the code after it may not resume on the UI
                        // thread.
                        var result = await recognizer.RecognizeOnceAsync().ConfigureAwait(false);

                        var stringBuilder = new StringBuilder();

                        if (result.Reason == ResultReason.RecognizedSpeech)
                        {
                            stringBuilder.AppendLine($"RECOGNIZED: Text={result.Text}");
                        }
                        else if (result.Reason == ResultReason.NoMatch)
                        {
                            stringBuilder.AppendLine($"NOMATCH: Speech could not be recognized.");
                        }
                        else if (result.Reason == ResultReason.Canceled)
                        {
                            var cancellationMessage = CancellationDetails.FromResult(result);
                            stringBuilder.AppendLine($"CANCELED: Reason={cancellationMessage.Reason}");

                            if (cancellationMessage.Reason == CancellationReason.Error)
                            {
                                stringBuilder.AppendLine($"CANCELED: ErrorCode={cancellationMessage.ErrorCode}");
                                stringBuilder.AppendLine($"CANCELED: ErrorDetails={cancellationMessage.ErrorDetails}");
                                stringBuilder.AppendLine($"CANCELED: Did you update the subscription info?");
                            }
                        }
                        // The stop sound plays for every outcome, including NoMatch and Canceled.
                        // Callers must check result.Reason, not just test for null.
                        recordstopsound.Play();
                        
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with EventType 3 and Source "SpeechService", and the caller
                // receives null.
                await App.Database.WritetoLogAsync(new Log() { DateTime = System.DateTime.Now, EventType = 3, Message = ex.Message, Source = "SpeechService" });
                return null;
            }
        }
    }
}
