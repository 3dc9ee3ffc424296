/*
 * Launcher activity shown with the splash theme. It starts MainActivity and finishes at once, and
 * NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using TordeRix;

namespace TordeRix.Droid
{
    [Activity(Theme = "@style/MyTheme.Splash", Icon = "@drawable/AppIcon",Label = "TordeRix", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity
    {
        public static Context CommonContext;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The static field keeps referring to this activity after Finish.
            CommonContext = this;

            StartActivity(typeof(MainActivity));
            Finish();
        }
    }
}
