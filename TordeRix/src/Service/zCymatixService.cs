/*
 * Turns one spoken utterance into either in-app navigation or a remote intent query.
 * RecognizeIntentAsync gets the speech result from App.TordeRixSpeechService. It checks a
 * simplified lowercase copy of the text for a few fixed phrases that push the Settings, Logs or
 * Message page. Any other utterance goes to GetIntent unchanged. GetIntent reuses a session id
 * stored in Settings, logs in first when none is stored, and returns the raw response body.
 */
using Microsoft.CognitiveServices.Speech;
using Newtonsoft.Json;
using TordeRix.Models;
using System;
using System.Net.Http;
using TordeRix.Global;
using TordeRix.ViewModels;
using Xamarin.Forms;
using System.Text.RegularExpressions;
using Xamarin.Auth;
using System.Threading.Tasks;
using System.Web;
using TordeRix.Views;

namespace TordeRix.Service
{
    public class zCymatixService
    {
        string endpointUri = "https://intent.example/";
        string authUri = "https://intent.example/?zcmd=login&user_id=YOUR_USER_ID&user_pwd=YOUR_PASSWORD";
        string sessionId = "";

        public zCymatixService()
        {
        }

        public async Task<string> RecognizeIntentAsync()
        {
            SpeechService ss = new SpeechService();
            var result = await App.TordeRixSpeechService.RecognizeSpeechAsync();
            // A null result or null text ends the call with null.
            string text = result?.Text;

            if (text == null)
            {
                return null;
            }

            var cmdtext = text.ToLower();

            // These replacements remove substrings anywhere, not just whole words. For example,
            // "go to the settings" becomes "go   settings", and the regex below collapses it to
            // "go settings". Inside other words, "me" in "messages" is also stripped.
            cmdtext = cmdtext.Replace("to", "");
            cmdtext = cmdtext.Replace("the", "");
            cmdtext = cmdtext.Replace("me", "");
            cmdtext = Regex.Replace(cmdtext, " {2,}", " ");

            if (cmdtext.Contains("go settings") || cmdtext.Contains("show settings"))
            {
                SettingPage page = new SettingPage();
                await Application.Current.MainPage.Navigation.PushAsync(page);
                // Navigation commands return null, so callers get text back only from GetIntent.
                return null;
            }

            if (cmdtext.Contains("go logs") || cmdtext.Contains("log files") || cmdtext.Contains("show log files") || cmdtext.Contains("show logs"))
            {
                LogsPage page = new LogsPage();
                await Application.Current.MainPage.Navigation.PushAsync(page);
                return null;
            }

            if (cmdtext.Contains("quick chat"))
            {
                MessagePage page = new MessagePage();
                await Application.Current.MainPage.Navigation.PushAsync(page);
                return null;
            }

            // The original recognized text is sent, not the simplified command text.
            return await GetIntent(text);
        }

        public async Task<string> GetIntent(string query)
        {
            sessionId = Settings.zCymatixSessionId;

            HttpClient client = new HttpClient();
            // An empty or null stored session id triggers a login request first.
            if (sessionId == "" || sessionId == null)
            {
                var responseAuth = await client.GetAsync(authUri);
                var contentAuth = await responseAuth.Content.ReadAsStringAsync();
                ZCymatixAuth zCymatixAuth = JsonConvert.DeserializeObject<ZCymatixAuth>(contentAuth);
                // The login response's Msg becomes the session id and is saved in Settings, so
                // later calls skip the login.
                sessionId = zCymatixAuth.Msg.ToString();
                Settings.zCymatixSessionId = sessionId;
            }

            // Values set on this collection are URL-encoded when it is turned into a string below.
            var query_string = System.Web.HttpUtility.ParseQueryString(string.Empty);
            query_string.Set("zcmd", "infer");
            query_string.Set("session_id", sessionId);
            query_string.Set("project_id", "YOUR_PROJECT_ID");
            query_string.Set("query", "{\"utterance\":\"" + query + "\",\"context\":{\"format\":\"bundle\"}}");

            // Built into a local, so each call on the same instance starts from the base URI.
            var requestUri = endpointUri + "?" + query_string;

            // The response body is returned whatever the HTTP status code is.
            HttpResponseMessage response = await client.GetAsync(requestUri);
            string responsecontent = await response.Content.ReadAsStringAsync();

            return responsecontent;
        }

    }
}
