/*
 * Sends analytics events to Firebase on Android and is registered as the Xamarin.Forms dependency
 * implementing IFirebaseAnalyticsService. The two shorter LogEvent overloads pass on to the
 * dictionary overload, which cleans the event name and then logs it with or without a parameter
 * bundle.
 */
using Firebase.Analytics;
using Plugin.CurrentActivity;
using TordeRix.Service;
using System.Collections.Generic;
using System.Text.RegularExpressions;

[assembly: Xamarin.Forms.Dependency(typeof(TordeRix.Droid.Service.FirebaseAnalyticsService))]

namespace TordeRix.Droid.Service {
	class FirebaseAnalyticsService : IFirebaseAnalyticsService {

        public void LogEvent(string eventId) 
            => LogEvent(eventId, null);

		public void LogEvent(string eventId, string paramName, string value) 
            => LogEvent(eventId, new Dictionary<string, string> { { paramName, value } });

        public void LogEvent(string eventId, IDictionary<string, string> parameters) {

            eventId = FixEventId(eventId);
            FirebaseAnalytics fa = FirebaseAnalytics.GetInstance(CrossCurrentActivity.Current.AppContext);

            // Null parameters log the event without a bundle.
            if (parameters == null) {
                fa.LogEvent(eventId, null);
                return;
            }

            var bundle = new Android.OS.Bundle();
            foreach(var item in parameters) {
                bundle.PutString(item.Key, item.Value);
            }

            fa.LogEvent(eventId, bundle);
        }

        private string FixEventId(string eventId) {
            // Null or whitespace names become "unknown".
            if (string.IsNullOrWhiteSpace(eventId))
                return "unknown";

            // Event names can be up to 40 characters long
            // must start with an alphabetic character
            // can include alphanumeric characters and underscores
            eventId = Regex.Replace(eventId, @"[^a-zA-Z0-9_]+", "_", RegexOptions.Compiled);
            // Each run of characters other than letters, digits and underscores becomes one
            // underscore before cutting to 40 characters, so "Open page!" becomes "Open_page_".
            return eventId.Substring(0, System.Math.Min(40, eventId.Length));
        }
    }
}
