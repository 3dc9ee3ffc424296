/*
 * Settings for an OAuth 2 sign-in to a FHIR server: per-platform client IDs and redirect URLs, the
 * requested scope, and the authorize, token and audience endpoints.
 */
namespace TordeRix.Global
{
    public static class OAuthConstants
    {
        public static string SERVICE_NAME = "FHIR";
        public static string iOSClientId = "YOUR_IOS_CLIENT_ID";
        public static string AndroidClientId = "YOUR_ANDROID_CLIENT_ID";
        public static string UWPClientId = "YOUR_UWP_CLIENT_ID";
        /// <summary>
        /// Space-separated scopes: openid and profile for identity, online_access for a refresh
        /// token while the user is online, and user/Patient.read for reading patient records.
        /// </summary>
        public static string Scope = "openid profile online_access user/Patient.read";
        public static string AuthorizeUrl = "https://authorization.cerner.com/tenants/ec2458f2-1e24-41c8-b71b-0e701af7583d/protocols/oauth2/profiles/smart-v1/personas/provider/authorize";
        public static string AccessTokenUrl = "https://authorization.cerner.com/tenants/ec2458f2-1e24-41c8-b71b-0e701af7583d/protocols/oauth2/profiles/smart-v1/token";
        /// <summary>
        /// The FHIR base URL the token is meant for, under the same tenant as the authorize and
        /// token URLs.
        /// </summary>
        public static string AudienceUrl = "https://fhir-ehr-code.cerner.com/dstu2/ec2458f2-1e24-41c8-b71b-0e701af7583d/";
		/// <summary>
		/// Each platform's custom-scheme redirect must match the redirect registered for its client
		/// ID.
		/// </summary>
		public static string iOSRedirectUrl ="health.torderix.va.ios://oauth2redirect";
        public static string AndroidRedirectUrl = "health.torderix.va.android://oauth2redirect";
        public static string UWPRedirectUrl = "health.torderix.va.uwp://oauth2redirect";
    }
}
