// Stands in for Xamarin.Auth and Xamarin.Auth.Presenters: the OAuth2Authenticator surface that the app's
// FHIRAuthenticator subclasses, and the login presenter. There is no browser here: OAuthLoginPresenter.Login
// keeps the sign-in page address it would show in OAuthLoginPresenter.ShownUrl; a driver that plays the
// browser coming back to the redirect address calls the authenticator's OnPageLoading(Uri).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Xamarin.Auth
{
    /// <summary>
    /// Runs no OAuth2 exchange by itself. The base OnRedirectPageLoaded is empty here, so Completed
    /// or Error fire only from a subclass override or from a direct OnSucceeded or OnError call. In
    /// Xamarin.Auth, the base turns a redirect that carries an error, a code or a token into those
    /// events.
    /// </summary>
    public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

    public class Account
    {
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) => Account = account;

        public bool IsAuthenticated => Account != null;
        public Account Account { get; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message) => Message = message;
        public AuthenticatorErrorEventArgs(Exception exception) : this(exception.Message) => Exception = exception;

        public string Message { get; }
        public Exception Exception { get; }
    }

    public abstract class Authenticator
    {
        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public void OnSucceeded(string username, IDictionary<string, string> accountProperties) =>
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(new Account(username, accountProperties)));

        public void OnError(string message) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));

        public void OnError(Exception exception) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(exception));
    }

    public class OAuth2Authenticator : Authenticator
    {
        readonly string clientId, clientSecret, scope;
        readonly Uri authorizeUrl, redirectUrl, accessTokenUrl;

        /// <summary>
        /// getUsernameAsync and isUsingNativeUI are dropped here, so Account.Username is whatever
        /// string OnSucceeded is handed. Xamarin.Auth keeps both: it calls getUsernameAsync with
        /// the account properties to fill the username, and it uses the flag to choose the native
        /// browser UI.
        /// </summary>
        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.scope = scope;
            this.authorizeUrl = authorizeUrl;
            this.redirectUrl = redirectUrl;
            this.accessTokenUrl = accessTokenUrl;
        }

        public string AccessTokenName { get; set; } = "access_token";
        public bool DoNotEscapeScope { get; set; }

        protected virtual void OnCreatingInitialUrl(IDictionary<string, string> query) { }

        protected virtual void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment) { }

        /// <summary>The sign-in page address: the authorize URL with the OAuth2 query.</summary>
        public Uri GetInitialUrl()
        {
            var query = new Dictionary<string, string>
            {
                { "client_id", Uri.EscapeDataString(clientId) },
                { "redirect_uri", Uri.EscapeDataString(redirectUrl.AbsoluteUri) },
                { "response_type", accessTokenUrl == null ? "token" : "code" },
                { "scope", DoNotEscapeScope ? scope : Uri.EscapeDataString(scope ?? "") },
                { "state", Guid.NewGuid().ToString("N") },
            };
            OnCreatingInitialUrl(query);
            return new Uri(authorizeUrl.AbsoluteUri + (authorizeUrl.Query.Length > 0 ? "&" : "?") + string.Join("&", query.Select(p => p.Key + "=" + p.Value)));
        }

        /// <summary>The browser loads a page; the redirect address hands its query and fragment to OnRedirectPageLoaded.</summary>
        public void OnPageLoading(Uri url)
        {
            if (url.AbsoluteUri.StartsWith(redirectUrl.AbsoluteUri.TrimEnd('/'), StringComparison.OrdinalIgnoreCase))
                OnRedirectPageLoaded(url, Parse(url.Query), Parse(url.Fragment));
        }

        static IDictionary<string, string> Parse(string part) =>
            part.TrimStart('?', '#').Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=', 2))
                .ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");

        /// <summary>Posts the form to the access token URL and returns the JSON answer's members.</summary>
        public async Task<IDictionary<string, string>> RequestAccessTokenAsync(IDictionary<string, string> queryValues)
        {
            var form = new Dictionary<string, string>(queryValues);
            if (!string.IsNullOrEmpty(clientSecret) && !form.ContainsKey("client_secret"))
                form["client_secret"] = clientSecret;
            using var http = new HttpClient();
            var response = await http.PostAsync(accessTokenUrl, new FormUrlEncodedContent(form)).ConfigureAwait(false);
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var data = JsonDocument.Parse(text).RootElement.EnumerateObject()
                .ToDictionary(p => p.Name, p => p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText());
            if (data.TryGetValue("error", out var error))
                throw new Exception("Error authenticating: " + error);
            if (!data.ContainsKey(AccessTokenName))
                throw new Exception("Expected " + AccessTokenName + " in access token response, but did not receive one.");
            return data;
        }
    }
}

namespace Xamarin.Auth.Presenters
{
    public class OAuthLoginPresenter
    {
        /// <summary>The sign-in page the browser was last asked to show.</summary>
        public static Uri ShownUrl { get; private set; }

        public void Login(Authenticator authenticator) => ShownUrl = (authenticator as OAuth2Authenticator)?.GetInitialUrl();
    }
}
