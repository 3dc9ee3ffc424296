/*
 * Sets up the app. The constructor configures a notifier, keeps Constant.IsConnected in step with
 * network changes and shows a splash page inside a navigation page. The database and speech
 * service are created on first use through static properties and shared after that. OnStart sets
 * device overrides, checks patients, starts the notifier timer and App Center, then enables the
 * microphone. ConnectHub builds and starts the SignalR chat connection stored in hubConnection.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Plugin.Connectivity;
using TordeRix.Global;
using TordeRix.Service;
using TordeRix.Views;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix
{
    public partial class App : Application
    {

        public static TordeRixDatabase database;
        public static string chatuserid = 0.ToString();
        public static string groupID = 0.ToString();
        static SpeechService torderixSpeechService;
        public static INavigation globalNav;

        public static HubConnection hubConnection;
        public const string NotificationHubName = "qiiqnotify";
        public const string ListenConnectionString = "Endpoint=sb://notify.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<shared-access-key>";

        public static string[] SubscriptionTags = { "default" };

        static Notifier notifier;
        public App()
        {
            InitializeComponent();

            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("<syncfusion-license-key>");


            // The notifier is configured here with enableNotifier false, but its timer is only
            // started in OnStart, so this setup has to come first.
            notifier = new Notifier();
            notifier.enableNotifier = false;
            notifier.ConfigureNotifier();



            PopupNavigation.Instance.Pushing += (sender, e) =>
            {
            };

            PopupNavigation.Instance.Pushed += (sender, e) =>
            {
            };

            PopupNavigation.Instance.Popping += (sender, e) =>
            {
            };

            PopupNavigation.Instance.Popped += (sender, e) =>
            {
            };


            Constant.IsConnected = CrossConnectivity.Current.IsConnected;
            CrossConnectivity.Current.ConnectivityChanged += (sender, args) =>
            {
                Constant.IsConnected = args.IsConnected;
            };

            var navigationPage = new NavigationPage(new SplashPage());
            // The navigation is kept in a static field so other code can push pages without
            // holding a page reference.
            globalNav = navigationPage.Navigation;
            MainPage = navigationPage;
        }

        public static TordeRixDatabase Database
        {
            get
            {
                // The database file is created under the local application data folder on first
                // access, and every later call returns that same instance.
                if (database == null)
                {
                    database = new TordeRixDatabase(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QiiQdb.db3"));
                }
                return database;
            }
        }

        public static SpeechService TordeRixSpeechService
        {
            get
            {
                if (torderixSpeechService == null)
                {
                    torderixSpeechService = new SpeechService();
                }
                return torderixSpeechService;
            }
        }


        protected override async void OnStart()
        {
            Constant.IsConnected = CrossConnectivity.Current.IsConnected;
            CrossConnectivity.Current.ConnectivityChanged += (sender, args) =>
            {
                Constant.IsConnected = args.IsConnected;
            };



            DeviceType devicetype = DeviceInfo.DeviceType;

            // The virtual-device check runs after this one, so a debugged UWP emulator ends with
            // DeviceOS "ios" and the iOS device id, not the UWP values.
            if (Device.RuntimePlatform == "UWP" && Debugger.IsAttached)
            {
                Constant.DeviceOS = "uwp";
                Constant.DeviceId = "123456789";
            }

            if (devicetype == DeviceType.Virtual)
            {
                Constant.DeviceOS = "ios";
                Constant.DeviceId = "<ios-device-token>";
            }

            // This is awaited, so the notifier timer starts only after the patient check finishes.
            await Database.CheckMyPatients();
            notifier.StartTimer();

            Microsoft.AppCenter.AppCenter.Start("android=<android-app-secret>;" +
                  "uwp=<uwp-app-secret>;" +
                  "ios=<ios-app-secret>;",
                  typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            // The microphone is enabled last, after App Center has started.
            await TordeRixSpeechService.EnableMicrophoneAsync();
        }

        protected override void OnSleep()
        {

        }

        protected override async void OnResume()
        {
            // The flag is read again on resume, and the recognizer is refreshed before speech is
            // used.
            Constant.IsConnected = CrossConnectivity.Current.IsConnected;
            await TordeRixSpeechService.UpdateRecognizer();
        }


        public static async Task ConnectHub()
        {
            try
            {
                // HubUrl is joined to "chatHub" by plain concatenation, so it must already end
                // with its path separator.
                hubConnection = new HubConnectionBuilder().WithUrl(Constant.HubUrl + "chatHub").Build();
                await hubConnection.StartAsync();
            }

            catch (Exception)
            {
            }
        }
    }
}
