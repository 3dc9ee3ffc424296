/*
 * Drives the app through the headless Android device and checks what the Android head does: Java
 * SDK calls seen by JniStandIn, Firebase push messages turned into posted and stored notifications
 * and the bell message, push tokens registered with the notification hub, analytics event names,
 * and the renderers exported for custom controls. JniStandIn.Calls, NotificationManager.Posted and
 * FirebaseAnalytics.Logged keep their entries, so tests clear them before acting or read only the
 * newest entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics.Drawables;
using Com.Dravavex.Library.Encryption;
using Firebase.Analytics;
using Firebase.Messaging;
using Java.Interop;
using TordeRix.CustomControls;
using TordeRix.Droid;
using TordeRix.Droid.Renderer;
using TordeRix.Service;
using TordeRix.Views;
using WindowsAzure.Messaging;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using static TordeRix.Tests.Driver;

namespace TordeRix.Tests
{
    /// <summary>The Android head's jobs and the Dravavex bindings.</summary>
    public class AndroidHeadTests
    {
        [Fact]
        public async Task FeedbackFromTheSideMenuShowsTheDravavexSdk()
        {
            await StartAsync();
            await LoginAsync(Alice);
            // Cleared after login, so the assertion sees only calls made by the tap.
            JniStandIn.ClearCalls();

            await Tap(Named<StackLayout>("dravavexManual", Chain().OfType<MainPage>().First()));

            // "()V" is the JNI signature of a method with no arguments that returns void.
            Assert.Contains(JniStandIn.Calls, c => c.JniClass == "com/dravavex/library/Dravavex" && c.Name == "show" && c.Signature == "()V");
        }

        [Fact]
        public async Task PushMessageIsPostedSavedAndRaisesTheBell()
        {
            await StartAsync();
            await LoginAsync(Alice);
            // Cleared so that Single sees only the notification posted for this message.
            NotificationManager.ClearPosted();
            bool alerted = false;
            // Subscribed before the message arrives, so the bell cannot be missed.
            MessagingCenter.Subscribe<object>(this, "AlertNotification", s => alerted = true);

            // A data message under the key "message"; the assertions expect the text after the
            // first field as the notification's content.
            new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { ["message"] = "1;Lab results ready for room 5" }));

            var posted = NotificationManager.Posted.Single().Notification;
            Assert.Equal(("qiiqnotify", "Lab results ready for room 5", Resource.Drawable.qiiqicon), (posted.ChannelId, posted.ContentText, posted.SmallIcon));
            // Polled with Until rather than checked at once.
            await Until(() => alerted);
            Assert.Contains(await App.Database.GetAllNewNotification(), n => n.Notification == "Lab results ready for room 5");
            MessagingCenter.Unsubscribe<object>(this, "AlertNotification");
        }

        [Fact]
        public async Task DirectChatPushIsShownOnlyToItsAddressee()
        {
            await StartAsync();
            await LoginAsync(Alice);
            NotificationManager.ClearPosted();

            // The two messages differ only in their last field: with 4 nothing is posted; with 1
            // the content joins first and last name without a space, then ": " and the text.
            new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(null, new RemoteMessage.Notification("2;Ben;Carter;hello;4")));
            Assert.Empty(NotificationManager.Posted);

            new MyFirebaseMessagingService().OnMessageReceived(new RemoteMessage(null, new RemoteMessage.Notification("2;Ben;Carter;hello;1")));
            Assert.Equal("BenCarter: hello", NotificationManager.Posted.Single().Notification.ContentText);
        }

        [Fact]
        public async Task NewPushTokenIsRegisteredAndSentWithTheNextLogin()
        {
            await StartAsync();

            await OnMain(() => new MyFirebaseMessagingService().OnNewToken("token-123"));

            // The token reaches the hub at once, before any login, and is then sent as the user's
            // deviceId.
            Assert.Contains(NotificationHub.Registrations, r => r.Registration.PNSHandle == "token-123");
            await LoginAsync(Alice);
            Assert.Equal("token-123", Store.Users.First(u => u.email == Alice.Email).deviceId);
        }

        [Fact]
        public async Task LoginIsLoggedToFirebaseAnalyticsUnderItsEventName()
        {
            await StartAsync();
            await LoginAsync(Alice);

            // Last picks the newest login event, because this log is not cleared.
            var logged = FirebaseAnalytics.Logged.Last(e => e.Name == "user_login_android");
            Assert.Equal(Alice.Email, logged.Parameters.GetString("userid"));
        }

        [Fact]
        public async Task AnalyticsEventNamesFollowFirebaseRules()
        {
            await StartAsync();
            var analytics = DependencyService.Get<IFirebaseAnalyticsService>();

            analytics.LogEvent("open  chat!");
            analytics.LogEvent(" ");
            analytics.LogEvent(new string('a', 45));

            // The three names just logged: "open  chat!" gives "open_chat_" (the double space and
            // the "!" each become one underscore), a blank name gives "unknown", and 45 letters
            // are cut to Firebase's limit of 40.
            var names = FirebaseAnalytics.Logged.Select(e => e.Name).TakeLast(3).ToList();
            Assert.Equal(new[] { "open_chat_", "unknown", new string('a', 40) }, names);
        }

        [Fact]
        public void BindingCallsReachTheJavaSdk()
        {
            JniStandIn.ClearCalls();

            EncryptionManager.Encrypt("note");

            Assert.Contains(JniStandIn.Calls, c => c.JniClass == "com/dravavex/library/encryption/EncryptionManager" && c.Name == "encrypt");
        }

        [Fact]
        public async Task SignInFieldsAreDrawnByTheExportedEntryRenderer()
        {
            await StartAsync();

            var fields = All<CustomEntry>().ToList();
            // The sign-in page shows two custom entries.
            Assert.Equal(2, fields.Count);
            foreach (var field in fields)
            {
                var renderer = Assert.IsType<CustomEntryRenderer>(Xamarin.Forms.Platform.Android.Platform.GetRenderer(field));
                Assert.Equal(Android.Graphics.Color.Transparent.ToArgb, Assert.IsType<ColorDrawable>(renderer.Control.Background).Color.ToArgb);
            }
            // The picker is checked through the registrar's handler type, not through an element's
            // renderer.
            Assert.Equal(typeof(CustomPickerRenderer), Registrar.Registered.GetHandlerType(typeof(CustomPicker)));
        }
    }
}
