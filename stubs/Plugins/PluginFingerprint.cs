// Stands in for Plugin.Fingerprint (CrossFingerprint.Current: IsAvailableAsync, AuthenticateAsync).
// The device's part: a driver sets CrossFingerprint.IsAvailable (default false: no sensor) and
// CrossFingerprint.Result, what the next touch gives (default: not authenticated, "Cancel",
// as when the user dismisses the prompt without a touch).
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static IFingerprint Current { get; } = new HeadlessFingerprint();

        public static bool IsAvailable { get; set; }

        public static FingerprintAuthenticationResult Result { get; set; } = new FingerprintAuthenticationResult { Authenticated = false, ErrorMessage = "Cancel" };
    }

    class HeadlessFingerprint : IFingerprint
    {
        public Task<bool> IsAvailableAsync() => Task.FromResult(CrossFingerprint.IsAvailable);

        public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration config) =>
            Task.FromResult(CrossFingerprint.IsAvailable ? CrossFingerprint.Result : new FingerprintAuthenticationResult { Authenticated = false, ErrorMessage = "Not available" });
    }
}

namespace Plugin.Fingerprint.Abstractions
{
    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync();
        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration config);
    }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }
        public string Reason { get; }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated { get; set; }
        public string ErrorMessage { get; set; }
    }
}
