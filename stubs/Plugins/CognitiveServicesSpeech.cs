// Stands in for Microsoft.CognitiveServices.Speech (+ .Audio, .Transcription): the recognizer and
// conversation transcriber members the app calls. There is no speech service here.
// The device's part: what the user says is SpeechRecognizer.Utterances (a queue of texts, one
// utterance each; a driver enqueues them, also while a recognition runs). RecognizeOnceAsync takes
// the next utterance, or gives ResultReason.NoMatch when the queue is empty (silence); continuous
// recognition and transcription take each utterance as it comes until stopped.
// A recognizer writes what is said as its config asks: with EnableDictation the spoken punctuation words ("period", "comma",
// "question mark", "new line") become the marks, and the service property "punctuation" = "DictatedAndAutomatic" also
// starts each sentence with a capital and ends the utterance with a period when it has no mark; without dictation the
// text is kept as said.
using System;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.CognitiveServices.Speech
{
    public class SpeechConfig
    {
        SpeechConfig(string subscriptionKey, string region)
        {
            SubscriptionKey = subscriptionKey;
            Region = region;
        }

        public string SubscriptionKey { get; }
        public string Region { get; }

        public static SpeechConfig FromSubscription(string subscriptionKey, string region) => new SpeechConfig(subscriptionKey, region);

        internal bool Dictation { get; private set; }
        internal string Punctuation { get; private set; }

        public void EnableDictation() => Dictation = true;

        /// <summary>
        /// Only the name "punctuation" is kept here, and the channel is ignored. The SDK sends any
        /// service property to the service on the channel given.
        /// </summary>
        public void SetServiceProperty(string name, string value, ServicePropertyChannel channel)
        {
            if (name == "punctuation")
                Punctuation = value;
        }

        /// <summary>
        /// Every property is dropped in this stub, unlike the SDK, which stores it in the config.
        /// </summary>
        public void SetProperty(string name, string value) { }
    }

    public enum ServicePropertyChannel { UriQueryParameter }

    public enum ResultReason { NoMatch, Canceled, RecognizingSpeech, RecognizedSpeech }

    public enum CancellationReason { Error }

    public enum CancellationErrorCode { NoError }

    public class SpeechRecognitionResult
    {
        internal SpeechRecognitionResult(ResultReason reason, string text)
        {
            Reason = reason;
            Text = text;
        }

        public ResultReason Reason { get; }
        public string Text { get; }
    }

    public class CancellationDetails
    {
        public CancellationReason Reason { get; private set; }
        public CancellationErrorCode ErrorCode { get; private set; }
        public string ErrorDetails { get; private set; }

        /// <summary>
        /// The result is not read here: this always gives an Error reason with NoError and empty
        /// details, whereas the SDK reads them from the result.
        /// </summary>
        public static CancellationDetails FromResult(SpeechRecognitionResult result) =>
            new CancellationDetails { Reason = CancellationReason.Error, ErrorCode = CancellationErrorCode.NoError, ErrorDetails = "" };
    }

    public class SpeechRecognitionEventArgs : EventArgs
    {
        internal SpeechRecognitionEventArgs(SpeechRecognitionResult result) => Result = result;

        public SpeechRecognitionResult Result { get; }
    }

    public class SpeechRecognitionCanceledEventArgs : SpeechRecognitionEventArgs
    {
        internal SpeechRecognitionCanceledEventArgs(SpeechRecognitionResult result) : base(result) { }
    }

    public class SpeechRecognizer : IDisposable
    {
        /// <summary>What the user says, one text per utterance, taken in order.</summary>
        public static ConcurrentQueue<string> Utterances { get; } = new ConcurrentQueue<string>();

        /// <summary>The spoken punctuation words dictation writes as marks.</summary>
        static readonly (Regex Said, string Mark)[] SpokenMarks =
        {
            (new Regex(@"\s*\bperiod\b", RegexOptions.IgnoreCase), "."),
            (new Regex(@"\s*\bcomma\b", RegexOptions.IgnoreCase), ","),
            (new Regex(@"\s*\bquestion mark\b", RegexOptions.IgnoreCase), "?"),
            (new Regex(@"\s*\bnew line\b\s*", RegexOptions.IgnoreCase), "\n"),
        };

        readonly SpeechConfig config;
        Listening listening;

        public SpeechRecognizer(SpeechConfig config) => this.config = config;

        public event EventHandler<SpeechRecognitionEventArgs> Recognizing;
        public event EventHandler<SpeechRecognitionEventArgs> Recognized;
        /// <summary>
        /// Canceled is never raised by this stub; the SDK raises it when recognition fails or is
        /// canceled.
        /// </summary>
        public event EventHandler<SpeechRecognitionCanceledEventArgs> Canceled;

        public Task<SpeechRecognitionResult> RecognizeOnceAsync() => Task.Run(() =>
        {
            var result = Utterances.TryDequeue(out var text)
                ? Hear(text)
                : new SpeechRecognitionResult(ResultReason.NoMatch, "");
            if (result.Reason == ResultReason.NoMatch)
                Recognized?.Invoke(this, new SpeechRecognitionEventArgs(result));
            return result;
        });

        public Task StartContinuousRecognitionAsync()
        {
            lock (this) listening ??= new Listening(text => Hear(text));
            return Task.CompletedTask;
        }

        public Task StopContinuousRecognitionAsync()
        {
            Listening stopped;
            lock (this) { stopped = listening; listening = null; }
            return stopped?.StopAsync() ?? Task.CompletedTask;
        }

        SpeechRecognitionResult Hear(string text)
        {
            foreach (var partial in Listening.Partials(text))
                Recognizing?.Invoke(this, new SpeechRecognitionEventArgs(new SpeechRecognitionResult(ResultReason.RecognizingSpeech, partial)));
            var result = new SpeechRecognitionResult(ResultReason.RecognizedSpeech, Write(text));
            Recognized?.Invoke(this, new SpeechRecognitionEventArgs(result));
            return result;
        }

        /// <summary>The utterance as the config has it written (see the top of this file).</summary>
        string Write(string said)
        {
            if (!config.Dictation)
                return said;
            var text = said;
            foreach (var (spoken, mark) in SpokenMarks)
                text = spoken.Replace(text, mark);
            if (config.Punctuation == "DictatedAndAutomatic")
            {
                text = Regex.Replace(text, @"(^|[.?!\n]\s*)(\p{Ll})", m => m.Groups[1].Value + m.Groups[2].Value.ToUpperInvariant());
                if (!Regex.IsMatch(text, @"[.?!]$"))
                    text += ".";
            }
            return text;
        }

        public void Dispose() => StopContinuousRecognitionAsync();
    }

    /// <summary>Takes each utterance as it comes, on a background thread, until stopped.</summary>
    sealed class Listening
    {
        readonly CancellationTokenSource stop = new CancellationTokenSource();
        readonly Task loop;

        public Listening(Action<string> heard)
        {
            loop = Task.Run(async () =>
            {
                while (!stop.IsCancellationRequested)
                {
                    if (SpeechRecognizer.Utterances.TryDequeue(out var text))
                        heard(text);
                    else
                        await Task.Delay(50).ConfigureAwait(false);
                }
            });
        }

        public Task StopAsync()
        {
            stop.Cancel();
            return loop.ContinueWith(_ => { }, TaskScheduler.Default);
        }

        /// <summary>The growing partial texts heard before an utterance is final: word by word.</summary>
        public static string[] Partials(string text)
        {
            var words = text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            var partials = new string[words.Length];
            for (int i = 0; i < words.Length; i++)
                partials[i] = string.Join(" ", words, 0, i + 1);
            return partials;
        }
    }
}

namespace Microsoft.CognitiveServices.Speech.Audio
{
    public class AudioConfig : IDisposable
    {
        public static AudioConfig FromDefaultMicrophoneInput() => new AudioConfig();

        public void Dispose() { }
    }
}

namespace Microsoft.CognitiveServices.Speech.Transcription
{
    public class Conversation : IDisposable
    {
        Conversation(string conversationId) => ConversationId = conversationId;

        public string ConversationId { get; }

        public static Task<Conversation> CreateConversationAsync(SpeechConfig config, string conversationId) =>
            Task.FromResult(new Conversation(conversationId));

        /// <summary>
        /// Nothing is added here, unlike the SDK, which adds the participant to the conversation.
        /// </summary>
        public Task AddParticipantAsync(Participant participant) => Task.CompletedTask;

        public void Dispose() { }
    }

    public class Participant
    {
        Participant(string userId) => UserId = userId;

        public string UserId { get; }

        /// <summary>
        /// Only the user id is kept; the preferred language and voice signature are dropped, unlike
        /// the SDK, which keeps them for the participant.
        /// </summary>
        public static Participant From(string userId, string preferredLanguage, string voiceSignature) => new Participant(userId);
    }

    public class ConversationTranscriptionEventArgs : SpeechRecognitionEventArgs
    {
        internal ConversationTranscriptionEventArgs(SpeechRecognitionResult result) : base(result) { }
    }

    public class ConversationTranscriptionCanceledEventArgs : EventArgs
    {
        public CancellationReason Reason { get; internal set; }
    }

    public class ConversationTranscriber : IDisposable
    {
        Listening listening;

        public event EventHandler<ConversationTranscriptionEventArgs> Transcribing;
        public event EventHandler<ConversationTranscriptionEventArgs> Transcribed;
        /// <summary>
        /// Never raised in this stub; the SDK raises it when transcription fails or is canceled.
        /// </summary>
        public event EventHandler<ConversationTranscriptionCanceledEventArgs> Canceled;

        public Task JoinConversationAsync(Conversation conversation) => Task.CompletedTask;

        public Task StartTranscribingAsync()
        {
            lock (this) listening ??= new Listening(Hear);
            return Task.CompletedTask;
        }

        public Task StopTranscribingAsync()
        {
            Listening stopped;
            lock (this) { stopped = listening; listening = null; }
            return stopped?.StopAsync() ?? Task.CompletedTask;
        }

        void Hear(string text)
        {
            foreach (var partial in Listening.Partials(text))
                Transcribing?.Invoke(this, new ConversationTranscriptionEventArgs(new SpeechRecognitionResult(ResultReason.RecognizingSpeech, partial)));
            Transcribed?.Invoke(this, new ConversationTranscriptionEventArgs(new SpeechRecognitionResult(ResultReason.RecognizedSpeech, text)));
        }

        public void Dispose() => StopTranscribingAsync();
    }
}
