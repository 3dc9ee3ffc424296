/*
 * Settings for two speech service accounts, each with a token-issuing endpoint, a subscription ID,
 * a key and a region.
 */
namespace TordeRix.Global
{
    public static class AzureConstants
    {
        /// <summary>
        /// The fields are public and not readonly, so any code can reassign them at runtime.
        /// </summary>
        public static string SpeechEndpoint = "https://speech.example/sts/v1.0/issuetoken";
        public static string SpeechSubscriptionID = "YOUR_SPEECH_SUBSCRIPTION_ID";
        public static string SpeechKey = "YOUR_SPEECH_KEY";
        public static string SpeechLocation = "centralus";

        public static string ChironSpeechEndpoint = "https://westus.api.cognitive.microsoft.com/sts/v1.0/issuetoken";
        
        public static string ChironSpeechSubscriptionID = "YOUR_CHIRON_SPEECH_SUBSCRIPTION_ID";
        public static string ChironSpeechSubscriptionKey = "YOUR_CHIRON_SPEECH_SUBSCRIPTION_KEY";
        public static string ChironSpeechSubscriptionRegion = "WestUS";
    }
}
