using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Backend;
using Microsoft.AspNetCore.Builder;
using Rg.Plugins.Popup.Services;
using TordeRix.Global;
using TordeRix.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TordeRix.Tests
{
    /// <summary>
    /// Runs the program as its user meets it: the backend replacement with fresh data, a freshly installed
    /// device, the start through the launcher; then finds controls on the page shown and taps, types and reads.
    /// </summary>
    public static class Driver
    {
        public static readonly (string Email, string Password) Alice = ("alice.morgan@torderix.test", "Alice#2026");
        public static readonly (string Email, string Password) Noah = ("noah.reed@torderix.test", "Noah#2026");
        public static readonly (string Email, string Password) Olivia = ("olivia.grant@torderix.test", "Olivia#2026");
        public static readonly (string Email, string Password) Ben = ("ben.carter@torderix.test", "Ben#2026");

        static readonly string server;
        static WebApplication backend;

        static Driver()
        {
            backend = BackendServer.Start("http://127.0.0.1:0/");
            server = BackendServer.Address(backend);
            Environment.SetEnvironmentVariable("TORDERIX_SERVER", server);
        }

        public static string Server => server;
        public static Store Store => BackendServer.StoreOf(backend);
        public static HeadlessDevice Headless => HeadlessDevice.Current;

        /// <summary>
        /// Starts the program on a new device against fresh backend data and passes the splash with a tap.
        /// helpSeen: the device ran this version before, so log-in skips the first-run help.
        /// </summary>
        public static async Task StartAsync(bool helpSeen = true)
        {
            await backend.StopAsync();
            await backend.DisposeAsync();
            backend = BackendServer.Start(server);

            var data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "torderix-device-" + Guid.NewGuid().ToString("N")));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data.FullName);
            App.database = null;
            // The speech service outlives the App in this process; a new process would build its recognizer from the new device's setting.
            if (Forms.IsInitialized)
                App.TordeRixSpeechService.Recognizer = null;
            Xamarin.Essentials.SecureStorage.RemoveAll();
            Plugin.Connectivity.CrossConnectivity.Current.IsConnected = true;
            UserDialogs.ConfirmAnswer = false;
            Headless.AlertAnswer = false;
            if (PopupNavigation.Instance.PopupStack.Count > 0)
                await OnMain(() => PopupNavigation.Instance.PopAllAsync(false));

            await Launcher.Program.Start();
            var splash = await WaitForPage<SplashPage>();
            if (helpSeen)
                await OnMain(() => Application.Current.Properties["CurrentFeature"] = Constant.LatestFeature);
            await Tap(All<Grid>(splash).First(g => g.GestureRecognizers.Count > 0));
            await WaitForPage<LoginPage>();
        }

        /// <summary>Logs in from the sign-in page with e-mail and password and waits for the main page.</summary>
        public static async Task LoginAsync((string Email, string Password) user)
        {
            await Type(EntryWith("Enter Mail ID"), user.Email);
            await Type(EntryWith("Enter Password"), user.Password);
            await Click(ButtonWith("Sign In"));
            await Until(() => Chain().OfType<MainPage>().Any(), 20);
            await Idle();
        }

        /// <summary>Waits until the main thread has no work queued, or at most a few seconds when a page keeps it busy.</summary>
        public static Task Idle() => Task.WhenAny(Headless.WaitIdleAsync(), Task.Delay(TimeSpan.FromSeconds(5)));

        /// <summary>The pages from the main page down to the one shown, popups on top.</summary>
        public static List<Page> Chain()
        {
            var chain = new List<Page>();
            for (Page page = Application.Current?.MainPage; page != null;)
            {
                chain.Add(page);
                page = page is FlyoutPage flyout ? flyout.Detail
                    : page is IPageContainer<Page> container ? container.CurrentPage : null;
            }
            chain.AddRange(PopupNavigation.Instance.PopupStack);
            return chain;
        }

        /// <summary>What the user sees: the top popup, else the page shown.</summary>
        public static Page Shown => (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Headless.CurrentPage;

        public static Task OnMain(Action action) => Headless.InvokeAsync(action);
        public static Task<T> OnMain<T>(Func<T> func) => Headless.InvokeAsync(func);
        public static Task OnMain(Func<Task> func) => Headless.InvokeAsync(func);

        public static async Task Until(Func<bool> condition, int seconds = 15)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!await OnMain(condition))
            {
                if (DateTime.UtcNow > end)
                    throw new TimeoutException($"Waited {seconds} s; the page shown is {Shown?.GetType().Name}; dialogs: "
                        + string.Join(" | ", UserDialogs.Shown.Select(d => d.Kind + ": " + d.Message))
                        + "; errors: " + string.Join(" | ", Headless.UnhandledExceptions.Select(e => e.Message)));
                await Task.Delay(50);
            }
        }

        public static async Task<T> WaitForPage<T>(int seconds = 15) where T : Page
        {
            await Until(() => Shown is T, seconds);
            await Idle();
            return (T)Shown;
        }

        /// <summary>Every element under root (the page shown by default), depth first.</summary>
        public static IEnumerable<T> All<T>(Element root = null)
        {
            var stack = new Stack<Element>(new[] { root ?? Shown });
            while (stack.Count > 0)
            {
                var element = stack.Pop();
                if (element is T match)
                    yield return match;
                foreach (var child in ((IElementController)element).LogicalChildren.Reverse())
                    stack.Push(child);
            }
        }

        /// <summary>The element with that x:Name on the page shown (or under root).</summary>
        public static T Named<T>(string name, Element root = null) where T : Element =>
            (root ?? Shown).FindByName<T>(name) ?? All<T>(root).FirstOrDefault(e => e.StyleId == name)
            ?? throw new InvalidOperationException($"No {typeof(T).Name} named {name} on {(root ?? Shown).GetType().Name}");

        public static Button ButtonWith(string text, Element root = null) => All<Button>(root).First(b => b.Text == text);
        public static Entry EntryWith(string placeholder, Element root = null) => All<Entry>(root).First(e => e.Placeholder == placeholder);
        public static Label LabelWith(string text, Element root = null) =>
            All<Label>(root).First(l => l.Text == text || (l.FormattedText?.Spans.Any(s => s.Text == text) ?? false));

        public static Task Type(InputView input, string text) => OnMain(() => input.Text = text);
        public static Task Click(Button button) => OnMain(() => ((IButtonController)button).SendClicked());

        /// <summary>Taps the view as a finger would: runs its tap gestures (command or handler).</summary>
        public static async Task Tap(View view)
        {
            await OnMain(() =>
            {
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    tap.SendTapped(view);
            });
            await Idle();
        }
    }
}
