// Stands in for Microsoft.AppCenter, .Analytics and .Crashes (Start, Analytics.IsEnabledAsync, Analytics.TrackEvent).
// Tracked events are kept in Analytics.TrackedEvents for reading; nothing is sent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static readonly List<Type> services = new List<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            lock (AppCenter.services) AppCenter.services.AddRange(services);
        }

        internal static bool IsStarted(Type service)
        {
            lock (services) return services.Contains(service);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        static readonly List<KeyValuePair<string, IDictionary<string, string>>> tracked = new List<KeyValuePair<string, IDictionary<string, string>>>();

        /// <summary>Each event tracked while Analytics is started: its name and properties.</summary>
        public static KeyValuePair<string, IDictionary<string, string>>[] TrackedEvents { get { lock (tracked) return tracked.ToArray(); } }

        public static Task<bool> IsEnabledAsync() => Task.FromResult(AppCenter.IsStarted(typeof(Analytics)));

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (!AppCenter.IsStarted(typeof(Analytics))) return;
            lock (tracked) tracked.Add(new KeyValuePair<string, IDictionary<string, string>>(name, properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes { }
}
