/*
 * Logs analytics events by id, either alone, with one named string parameter, or with a dictionary
 * of string parameters.
 */
using System.Collections.Generic;

namespace TordeRix.Service

{
    public interface IFirebaseAnalyticsService
    {
        void LogEvent(string eventId);

        void LogEvent(string eventId, string paramName, string value);

        void LogEvent(string eventId, IDictionary<string, string> parameters);
    }
}
