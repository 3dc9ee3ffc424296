/*
 * Runs the app's start and sign-in flows end to end through the test driver. It covers splash to
 * login, field and password checks, the offline and fingerprint paths, sign-up, password reset,
 * first-run help, the side menu, the profile's auto-punctuation setting and an expired token. Each
 * test calls StartAsync first. Results are checked through app state such as
 * Application.Current.Properties, secure storage, Constant and App services, and through the
 * in-memory Store, not only through what is on screen. UserDialogs.Shown records every dialog
 * raised, so tests assert on dialog kind and message.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Microsoft.AspNetCore.SignalR.Client;
using Plugin.Fingerprint;
using TordeRix.Global;
using TordeRix.Views;
using Xamarin.Forms;
using Xunit;
using static TordeRix.Tests.Driver;

namespace TordeRix.Tests
{
    /// <summary>The start and the sign-in jobs (issues 2 and 5).</summary>
    public class SignInTests
    {
        /// <summary>
        /// Returns the most recent dialog of the given kind; Last throws if no dialog of that kind
        /// was shown.
        /// </summary>
        static ShownDialog LastDialog(string kind) => UserDialogs.Shown.Last(d => d.Kind == kind);

        [Fact]
        public async Task StartShowsSignInAfterSplashWithDatabaseAndMicrophoneReady()
        {
            await StartAsync();

            // After the splash, the driver's current page must be the login page.
            Assert.IsType<LoginPage>(Shown);
            // The speech recognizer is created asynchronously, so the test waits for it rather
            // than asserting at once.
            await Until(() => App.TordeRixSpeechService.Recognizer != null);
            // The local database file lives in LocalApplicationData under this fixed name.
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QiiQdb.db3")));
        }

        [Fact]
        public async Task LoginWithFullAccessShowsHomeAndConnectsChatHub()
        {
            await StartAsync();
            // With remember-me checked, only the email may be kept in Properties, never the
            // password.
            await OnMain(() => Named<CheckBox>("chkRem").IsChecked = true);
            await LoginAsync(Alice);
            Assert.Equal(Alice.Email, Application.Current.Properties["Email"]);
            Assert.False(Application.Current.Properties.ContainsKey("Password"));

            Assert.IsType<HomePage>(Chain().Last());
            Assert.Equal(1, Constant.LoginModel.userId);
            Assert.True(Constant.userPermission.patient_list.HasAccess());
            // The chat hub connects in the background after login, so this wait gets a longer
            // limit.
            await Until(() => App.hubConnection?.State == HubConnectionState.Connected, 10);
        }

        [Fact]
        public async Task LoginWithNotesOnlyAccessShowsNotes()
        {
            await StartAsync();
            await LoginAsync(Noah);

            // A notes-only user lands on NotesPage instead of HomePage.
            Assert.IsType<Views.Notes.NotesPage>(Chain().Last());
        }

        [Fact]
        public async Task LoginChecksFieldsAndShowsServerMessageForWrongPassword()
        {
            await StartAsync();
            await Type(EntryWith("Enter Mail ID"), "not-an-address");
            await Click(ButtonWith("Sign In"));
            // The email format is checked locally before any request; the expected message
            // includes its trailing space.
            await Until(() => UserDialogs.Shown.Any(d => d.Message == "Please insert a valid email address "));

            await Type(EntryWith("Enter Mail ID"), Alice.Email);
            await Type(EntryWith("Enter Password"), "wrong");
            await Click(ButtonWith("Sign In"));
            // The wrong password goes to the server. The test waits for the loading dialog to
            // close and for an Alert to be the last dialog, then checks that its text mentions the
            // password.
            await Until(() => !UserDialogs.IsLoading && UserDialogs.Shown.Last().Kind == "Alert");

            Assert.Contains("password", LastDialog("Alert").Message, StringComparison.OrdinalIgnoreCase);
            Assert.IsType<LoginPage>(Shown);
        }

        [Fact]
        public async Task OfflineLoginSendsNothing()
        {
            await StartAsync();
            // The connectivity stub goes offline before Sign In, so the offline message must
            // appear and the login page must stay.
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = false;
            await Type(EntryWith("Enter Mail ID"), Alice.Email);
            await Type(EntryWith("Enter Password"), Alice.Password);
            await Click(ButtonWith("Sign In"));

            await Until(() => UserDialogs.Shown.Any(d => d.Message == "Internet not available"));
            Assert.IsType<LoginPage>(Shown);
        }

        [Fact]
        public async Task FingerprintLogsInWithCredentialsSavedByABiometricLogin()
        {
            await StartAsync();
            await OnMain(() => Named<Switch>("chkBio").IsToggled = true);
            await LoginAsync(Alice);
            // A login with the biometric switch on stores the password in secure storage under
            // PasswordTordeRix, which the fingerprint path reads later.
            Assert.Equal(Alice.Password, await Xamarin.Essentials.SecureStorage.GetAsync("PasswordTordeRix"));

            // The fingerprint stub is made available and set to succeed; the finally block turns
            // availability off again so it cannot leak into other tests.
            CrossFingerprint.IsAvailable = true;
            CrossFingerprint.Result = new Plugin.Fingerprint.Abstractions.FingerprintAuthenticationResult { Authenticated = true };
            try
            {
                // A fresh LoginPage is set as the main page, and it must reach MainPage through
                // the fingerprint result without any typing.
                await OnMain(() => Application.Current.MainPage = new NavigationPage(new LoginPage(false)));
                await Until(() => Chain().OfType<MainPage>().Any(), 20);
            }
            finally
            {
                CrossFingerprint.IsAvailable = false;
            }
            Assert.Equal(Alice.Email, Constant.LoginModel.email);
        }

        [Fact]
        public async Task SignUpCreatesAnAccountThatCanLogIn()
        {
            await StartAsync();
            await Tap(Named<Label>("lblSignUp"));
            var page = await WaitForPage<SignUpPage>();
            var entries = All<Entry>(page).ToList();
            await Type(entries[0], "Zoe");
            await Type(entries[1], "Quinn");
            // The email is typed in mixed case, but the stored user and the later login use the
            // lower-case form.
            await Type(entries[2], "Zoe.Quinn@Torderix.test");
            await Type(entries[3], "Zoe#2026");
            // The confirmation differs by one character so the mismatch message comes first.
            await Type(entries[4], "Zoe#2027");
            await Click(ButtonWith("Sign Up"));
            await Until(() => UserDialogs.Shown.Any(d => d.Message == "confirmed password does not match the provided password"));

            await Type(entries[4], "Zoe#2026");
            await Click(ButtonWith("Sign Up"));
            // IsOpen makes sure the success alert is still showing when TapOk dismisses it, which
            // leads back to login.
            await Until(() => UserDialogs.Shown.Any(d => d.Message == "User registered successfully." && d.IsOpen));
            await OnMain(() => LastDialog("Alert").TapOk());
            await WaitForPage<LoginPage>();
            Assert.Contains(Store.Users, u => u.email == "zoe.quinn@torderix.test");

            await LoginAsync(("zoe.quinn@torderix.test", "Zoe#2026"));
        }

        [Fact]
        public async Task ForgottenPasswordIsResetWithTheMailedCode()
        {
            await StartAsync();
            await Tap(LabelWith("Forgot your password?"));
            await WaitForPage<ForgetPasswordPage>();
            await Type(Named<Entry>("EmailId"), Alice.Email);
            await Click(ButtonWith("Send Email"));

            var page = await WaitForPage<PasswordRecoveryPage>();
            // Store.LastCode reads the code sent for this address; each of its first four
            // characters goes into its own box.
            var code = Store.LastCode(Alice.Email);
            var boxes = new[] { "txtF", "txtS", "txtT", "txtFo" };
            for (int i = 0; i < 4; i++)
                await Type(Named<Entry>(boxes[i], page), code[i].ToString());
            // The Change Password button only becomes visible once the code boxes are filled.
            await Until(() => ButtonWith("Change Password", page).IsVisible);

            // The password entries are the ones whose StyleId is not one of the code box names.
            var passwords = All<Entry>(page).Where(e => !boxes.Contains(e.StyleId)).ToList();
            await Type(passwords[0], "4321");
            await Type(passwords[1], "4321");
            await Click(ButtonWith("Change Password", page));
            // The success page is dismissed by tapping its content before Sign In is clicked.
            await Tap((await WaitForPage<PasswordRecoverySuccessPage>()).Content);
            await Click(ButtonWith("Sign In"));

            await WaitForPage<LoginPage>();
            await LoginAsync((Alice.Email, "4321"));
        }

        [Fact]
        public async Task FirstRunShowsHelpWithAWorkingMenuAndSkipLeadsToHome()
        {
            // helpSeen set to false makes this a first run, so login shows help instead of home.
            await StartAsync(helpSeen: false);
            await LoginAsync(Alice);
            Assert.IsType<HelpPage>(Chain().Last());
            await Tap(Named<StackLayout>("menuProfile", Chain().OfType<MainPage>().Single()));
            await Until(() => Chain().Last() is SettingPage);
            // The back button from settings must return to the help page, not skip past it.
            await OnMain(() => Application.Current.MainPage.SendBackButtonPressed());
            await Until(() => Chain().Last() is HelpPage);

            await Click(ButtonWith("Skip"));
            await Until(() => Chain().Last() is HomePage);

            // A notes user's first run shows the onboarding; the menu's Help opens another over it.
            await StartAsync(helpSeen: false);
            await LoginAsync(Olivia);
            var onBoarding = Assert.IsType<Views.OnBoarding.OnBoarding>(Chain().Last());
            await Tap(Named<StackLayout>("menuHelpLite", Chain().OfType<MainPage>().Single()));
            // The menu's help must push a new OnBoarding instance, which is checked by reference
            // against the first.
            await Until(() => Chain().Last() is Views.OnBoarding.OnBoarding shown && shown != onBoarding);
        }

        [Fact]
        public async Task SideMenuOpensPagesAndSignOutClearsCredentials()
        {
            await StartAsync();
            await OnMain(() => Named<Switch>("chkBio").IsToggled = true);
            await LoginAsync(Alice);
            var main = Chain().OfType<MainPage>().First();

            // Each menu item is opened, then menuRoom is tapped to return to HomePage before the
            // next item.
            foreach (var (item, page) in new[] { ("menuProfile", typeof(SettingPage)), ("menuChat", typeof(MessagePage)), ("menuHelp", typeof(HelpPage)), ("menuAssistant", typeof(QuickAssistantPage)) })
            {
                await Tap(Named<StackLayout>(item, main));
                await Until(() => page.IsInstanceOfType(Chain().Last()));
                await Tap(Named<StackLayout>("menuRoom", main));
                await Until(() => Chain().Last() is HomePage);
            }

            // The Sign Out tap handler sits on the label's parent.
            await Tap((View)LabelWith("Sign Out", main).Parent);
            await WaitForPage<LoginPage>();
            // Signing out must remove the email that the biometric login saved in secure storage.
            Assert.Null(await Xamarin.Essentials.SecureStorage.GetAsync("EmailTordeRix"));
        }

        [Fact]
        public async Task ProfileAutoPunctuationRebuildsTheRecognizerAndIsKeptAfterLeavingTheApp()
        {
            await StartAsync();
            await LoginAsync(Alice);
            await Tap(Named<StackLayout>("menuProfile", Chain().OfType<MainPage>().First()));
            var page = await WaitForPage<SettingPage>();
            Assert.Equal("Alice Morgan", Named<Entry>("FullName", page).Text);
            await Until(() => App.TordeRixSpeechService.Recognizer != null);
            var before = App.TordeRixSpeechService.Recognizer;

            // Toggling auto-punctuation must build a new recognizer object, which is checked by
            // reference against the earlier one.
            await OnMain(() => Named<CheckBox>("autopunctuation", page).IsChecked = true);

            await Until(() => App.TordeRixSpeechService.Recognizer != before);
            Assert.Equal(true, Application.Current.Properties["AutoPunctuation"]);

            var app = Application.Current;
            // Stopping and starting the launcher builds a new Application, so the setting must
            // come back from persisted Properties.
            await Launcher.Program.Stop();
            await Launcher.Program.Start();
            await WaitForPage<SplashPage>();
            Assert.NotSame(app, Application.Current);
            Assert.Equal(true, Application.Current.Properties["AutoPunctuation"]);
        }

        [Fact]
        public async Task ExpiredTokenSendsTheUserBackToSignIn()
        {
            await StartAsync();
            await LoginAsync(Alice);
            // The token is replaced with one that expired five minutes ago, so the next server
            // call carries a stale token.
            Constant.Token = Store.IssueToken(Store.Users.First(u => u.userId == 1), TimeSpan.FromMinutes(-5));

            // Opening chat uses the expired token, and the app must send the user back to login
            // with a toast.
            await Tap(Named<StackLayout>("menuChat", Chain().OfType<MainPage>().First()));

            var login = await WaitForPage<LoginPage>();
            Assert.Contains(UserDialogs.Shown, d => d.Kind == "Toast");
        }
    }
}
