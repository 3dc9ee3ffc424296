using System;
using System.Collections.Generic;
using TordeRix.Models;
using Xamarin.Forms;

namespace TordeRix.Global
{
    /// <summary>
    /// Values the whole app shares: the server addresses, the signed-in user, and the state that pages
    /// hand to each other.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// The server the app talks to, from the TORDERIX_SERVER setting (default: this machine).
        /// The REST API, the hubs and the FHIR server all live under it.
        /// </summary>
        public static string Server = ServerSetting();
        public static string BaseUrl = Server + "api/";
        public static string HubUrl = Server;
        public static string WebBaseUrl = Server + "webHub";

        static string ServerSetting()
        {
            var server = Environment.GetEnvironmentVariable("TORDERIX_SERVER");
            if (string.IsNullOrWhiteSpace(server))
                server = "http://localhost:5080/";
            return server.EndsWith("/") ? server : server + "/";
        }

        /// <summary>
        /// Permission values as the server sends them, compared lower-case.
        /// </summary>
        public const string FullAccess = "full access";
        public const string ReadOnly = "read only";
        public const string NoAccess = "no access";

        /// <summary>
        /// Feature level of this build; a higher value than the stored one shows the help carousel once.
        /// </summary>
        public static int LatestFeature = 1;

        public static string DeviceId;
        public static string DeviceOS;
        public static bool IsConnected;

        public static string Token;
        public static string HubToken;
        public static LoginModel LoginModel;
        public static UserPermission userPermission = new UserPermission();

        public static INavigation navigation;
        public static Patient currentPatient;
        public static List<UserChatGroupModel> SelectedGroupUsers;
        public static int SelectedTabIndex;
        public static bool IsHome;
        public static bool IsTabViewOpen;
        public static bool IsNoteSaved = true;
        public static bool IsSearchNLP;
    }
}
