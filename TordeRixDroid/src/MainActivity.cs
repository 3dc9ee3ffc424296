using Android.App;
using Android.Content.PM;
using Android.OS;
using Plugin.CurrentActivity;
using TordeRix.Droid.Service;
using TordeRix.Service;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace TordeRix.Droid
{
    /// <summary>
    /// The Xamarin.Forms activity that SplashActivity starts: it sets up Forms and the plug-ins and loads the app.
    /// </summary>
    [Activity(Label = "TordeRix", Icon = "@drawable/AppIcon", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            base.OnCreate(savedInstanceState);

            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            CreateNotificationChannel();
            LoadApplication(new App());
        }

        /// <summary>
        /// From API 26 a notification is shown only on a channel the app created; push alerts use "qiiqnotify".
        /// </summary>
        void CreateNotificationChannel()
        {
            if ((int)Build.VERSION.SdkInt < 26)
                return;
            var channel = new NotificationChannel("qiiqnotify", "TordeRix", NotificationImportance.Default);
            NotificationManager.FromContext(this).CreateNotificationChannel(channel);
        }

        /// <summary>
        /// Hands the user's answer to the microphone permission request to the microphone service.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == MicrophoneService.RecordAudioPermissionCode)
                DependencyService.Get<IMicrophoneService>().OnRequestPermissionsResult(grantResults.Length > 0 && grantResults[0] == Permission.Granted);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
