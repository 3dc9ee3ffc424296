using Android.Webkit;
using TordeRix.Droid.Service;
using TordeRix.Service;
using Xamarin.Forms;

[assembly: Dependency(typeof(ClearCookies))]
namespace TordeRix.Droid.Service
{
    /// <summary>
    /// Removes the web cookies of the app, so the EMR sign-in starts without an earlier session.
    /// </summary>
    public class ClearCookies : IClearCookies
    {
        public void ClearAllCookies()
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }
    }
}
