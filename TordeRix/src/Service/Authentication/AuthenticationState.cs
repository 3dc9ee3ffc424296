/*
 * Keeps one OAuth2Authenticator in a static field so the whole app shares it.
 */
using Xamarin.Auth;

namespace TordeRix.Service.Authentication
{
    public class AuthenticationState
    {
        public static OAuth2Authenticator Authenticator;

        public AuthenticationState()
        {
        }
    }
}
