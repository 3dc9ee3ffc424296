using System;
using TordeRix.Global;

namespace TordeRix.Service
{
    /// <summary>
    /// App settings: the FHIR server (under the TORDERIX_SERVER setting) and the cached zCymatix session.
    /// </summary>
    public static class Settings
    {
        public static FHIRServer CurrentFHIRServer { get; set; } = new FHIRServer { URI = new Uri(Constant.Server + "fhir/") };

        public static string zCymatixSessionId { get; set; }
    }

    public class FHIRServer
    {
        public Uri URI { get; set; }
    }
}
