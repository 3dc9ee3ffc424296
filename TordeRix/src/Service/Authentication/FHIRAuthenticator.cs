/*
 * Completes an OAuth2 sign-in for a FHIR server and turns its result into an authenticated
 * account. The audience is added to the initial authorize URL. When the redirect page loads, an
 * access token in the URL fragment is used directly. Otherwise, with a token endpoint configured,
 * the query's code is exchanged through the base token request. Both routes end in
 * OnRetrievedAccountProperties, which reports success with the id_token's subject as the username.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Auth;
using System.Collections.Generic;
using Xamarin.Forms;

namespace TordeRix.Service.Authentication
{
    public class FHIRAuthenticator : OAuth2Authenticator
    {

        private string clientId;
        private Uri accessTokenUrl;
        private Uri redirectUrl;
        public string Audience { get; private set; }
        /// <summary>
        /// A null token endpoint means the implicit flow, where tokens must arrive in the redirect
        /// fragment instead of through a code exchange.
        /// </summary>
        bool IsImplicit => accessTokenUrl == null;
        public FHIRAuthenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, string audience, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false) : base(clientId, clientSecret, scope, authorizeUrl, redirectUrl, accessTokenUrl, getUsernameAsync, isUsingNativeUI)
        {
            Audience = audience;
            this.clientId = clientId;
            this.accessTokenUrl = accessTokenUrl;

            // The redirect URL is stored because the code exchange sends it again as redirect_uri.
            if (redirectUrl == null)
                throw new ArgumentNullException("redirectUrl");

            this.redirectUrl = redirectUrl;
        }


        protected override void OnCreatingInitialUrl(IDictionary<string, string> query)
        {
            // The audience value is escaped before it is added to the authorize query.
            query.Add("aud", Uri.EscapeDataString(Audience));
        }

        public Task<IDictionary<string, string>> RequestAccessTokenAsync(string code, string state)
        {
            // Any trailing slash is trimmed from redirect_uri before the request is sent.
            var vals = new Dictionary<string, string>
            {
                { "grant_type", "authorization_code" },
                { "code", code },
                { "state", state },
                { "client_id", clientId},
                { "redirect_uri", redirectUrl.AbsoluteUri.TrimEnd('/') }
            };
            return base.RequestAccessTokenAsync(vals);
        }

        protected override void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            if (fragment.ContainsKey("access_token"))
            {
                OnRetrievedAccountProperties(fragment);
            }
            else if (!IsImplicit)
            {
                if (query.ContainsKey("code"))
                {
                    var code = query["code"];
                    var state = query["state"];
                    // The continuation uses the synchronization context captured here, so OnError
                    // and OnSucceeded run on the caller's context rather than a pool thread.
                    RequestAccessTokenAsync(code, state).ContinueWith(task =>
                    {
                        if (task.IsFaulted)
                            OnError((Exception)task.Exception);
                        else
                            OnRetrievedAccountProperties(task.Result);
                    }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    OnError("Expected code in response, but did not receive one.");
                }
            }
            else
            {
                OnError("Expected " + AccessTokenName + " in response, but did not receive one.");
            }
        }

        public virtual void OnRetrievedAccountProperties(IDictionary<string, string> accountProperties)
        {
            var decodejwt = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();

            accountProperties.TryGetValue("id_token", out string idToken);
            var token = decodejwt.ReadToken(idToken);
            var tokenS = token as System.IdentityModel.Tokens.Jwt.JwtSecurityToken;
            // The JWT's subject claim becomes the account username passed to OnSucceeded with all
            // token properties.
            OnSucceeded(tokenS.Subject, accountProperties);
        }
    }
}
