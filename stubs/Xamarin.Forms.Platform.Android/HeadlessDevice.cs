// Stand-in for the Android device under Xamarin.Forms.Platform.Android: a dedicated main thread with a message loop and a
// SynchronizationContext, timers on that thread, the page the user sees (with Appearing/Disappearing sent as the platform
// sends them, its elements given their renderers first), DisplayAlert/DisplayActionSheet answered with a settable answer
// and recorded, and Device.OpenUri recorded.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public sealed class HeadlessDevice
	{
		static readonly Lazy<HeadlessDevice> current = new Lazy<HeadlessDevice> (() => new HeadlessDevice ());

		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		readonly Thread thread;
		readonly object gate = new object ();
		readonly List<AlertArguments> alerts = new List<AlertArguments> ();
		readonly List<ActionSheetArguments> actionSheets = new List<ActionSheetArguments> ();
		readonly List<Uri> openedUris = new List<Uri> ();
		readonly List<Exception> unhandled = new List<Exception> ();
		readonly ConditionalWeakTable<Page, object> hooked = new ConditionalWeakTable<Page, object> ();
		List<Page> shown = new List<Page> ();
		Page shownPage;
		Application application;
		int pending;

		/// <summary>The device; its main thread starts on first use.</summary>
		public static HeadlessDevice Current => current.Value;

		HeadlessDevice ()
		{
			thread = new Thread (Loop) { Name = "main", IsBackground = true };
			thread.Start ();
			MessagingCenter.Subscribe<Page, AlertArguments> (this, "Xamarin.SendAlert", (page, args) => {
				bool answer = AlertAnswer && args.Accept != null;
				lock (gate) alerts.Add (args);
				BeginInvokeOnMainThread (() => args.SetResult (answer));
			});
			MessagingCenter.Subscribe<Page, ActionSheetArguments> (this, "Xamarin.ShowActionSheet", (page, args) => {
				string answer = ActionSheetAnswer;
				lock (gate) actionSheets.Add (args);
				BeginInvokeOnMainThread (() => args.SetResult (answer));
			});
		}

		void Loop ()
		{
			SynchronizationContext.SetSynchronizationContext (new MainThreadSynchronizationContext (this));
			foreach (var action in queue.GetConsumingEnumerable ()) {
				try {
					action ();
				} catch (Exception e) {
					// On a phone an exception escaping the main loop ends the app; here it is kept and reported.
					lock (gate) unhandled.Add (e);
					Console.Error.WriteLine ("Unhandled exception on the main thread: " + e);
				} finally {
					Interlocked.Decrement (ref pending);
				}
			}
		}

		public bool IsMainThread => Thread.CurrentThread == thread;

		/// <summary>Answer to DisplayAlert with an accept button: true taps accept; default false taps cancel.</summary>
		public bool AlertAnswer { get; set; }

		/// <summary>Button text DisplayActionSheet answers with; default null (dismissed without choosing).</summary>
		public string ActionSheetAnswer { get; set; }

		/// <summary>DisplayAlert requests so far (title, message, buttons), oldest first.</summary>
		public IReadOnlyList<AlertArguments> Alerts { get { lock (gate) return alerts.ToList (); } }

		/// <summary>DisplayActionSheet requests so far, oldest first.</summary>
		public IReadOnlyList<ActionSheetArguments> ActionSheets { get { lock (gate) return actionSheets.ToList (); } }

		/// <summary>URIs given to Device.OpenUri, oldest first.</summary>
		public IReadOnlyList<Uri> OpenedUris { get { lock (gate) return openedUris.ToList (); } }

		/// <summary>Exceptions that escaped work on the main thread.</summary>
		public IReadOnlyList<Exception> UnhandledExceptions { get { lock (gate) return unhandled.ToList (); } }

		/// <summary>Raised on the main thread when the page the user sees changes.</summary>
		public event Action<Page> PageShown;

		/// <summary>The page the user sees: the top modal page or the main page, then down through
		/// NavigationPage.CurrentPage, FlyoutPage (MasterDetailPage).Detail and TabbedPage.CurrentPage.</summary>
		public Page CurrentPage => Chain (Application.Current).LastOrDefault ();

		internal void OpenUri (Uri uri)
		{
			lock (gate) openedUris.Add (uri);
		}

		public void BeginInvokeOnMainThread (Action action)
		{
			Interlocked.Increment (ref pending);
			queue.Add (action);
		}

		public Task InvokeAsync (Action action) => Invoke<object> (() => { action (); return null; });

		public Task<T> InvokeAsync<T> (Func<T> func) => Invoke (func);

		public Task InvokeAsync (Func<Task> func) => Invoke (func).Unwrap ();

		public Task<T> InvokeAsync<T> (Func<Task<T>> func) => Invoke (func).Unwrap ();

		Task<T> Invoke<T> (Func<T> func)
		{
			var tcs = new TaskCompletionSource<T> (TaskCreationOptions.RunContinuationsAsynchronously);
			void Run ()
			{
				try {
					tcs.SetResult (func ());
				} catch (Exception e) {
					tcs.SetException (e);
				}
			}
			if (IsMainThread)
				Run ();
			else
				BeginInvokeOnMainThread (Run);
			return tcs.Task;
		}

		/// <summary>Completes when the main thread has no queued work left (timers not yet due don't count).</summary>
		public async Task WaitIdleAsync ()
		{
			while (true) {
				await InvokeAsync (() => { });
				await Task.Delay (20);
				if (Volatile.Read (ref pending) == 0)
					return;
			}
		}

		/// <summary>Runs callback on the main thread every interval while it returns true.</summary>
		internal void StartTimer (TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer (_ => BeginInvokeOnMainThread (() => {
				if (callback ())
					timer.Change (interval, Timeout.InfiniteTimeSpan);
				else
					timer.Dispose ();
			}), null, interval, Timeout.InfiniteTimeSpan);
		}

		/// <summary>Shows the application: its pages now appear and disappear as they would on the screen.</summary>
		internal void Show (Application app)
		{
			if (application != null)
				application.PropertyChanged -= OnApplicationPropertyChanged;
			application = app;
			app.PropertyChanged += OnApplicationPropertyChanged;
			app.NavigationProxy.Inner = new HeadlessNavigation (this);
			BeginInvokeOnMainThread (Refresh);
		}

		void OnApplicationPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName != nameof (Application.MainPage))
				return;
			// A new main page replaces what the screen showed, modal pages included.
			if (application.NavigationProxy.Inner is HeadlessNavigation navigation)
				navigation.Clear ();
			Changed ();
		}

		internal void Changed ()
		{
			if (IsMainThread)
				Refresh ();
			else
				BeginInvokeOnMainThread (Refresh);
		}

		static IEnumerable<Page> Chain (Application app)
		{
			if (app == null)
				yield break;
			var modals = app.NavigationProxy.ModalStack;
			Page page = modals.Count > 0 ? modals [modals.Count - 1] : app.MainPage;
			while (page != null) {
				yield return page;
				page = page is FlyoutPage flyout ? flyout.Detail
					: page is IPageContainer<Page> container ? container.CurrentPage
					: null;
			}
		}

		/// <summary>Sends Disappearing to pages that left the screen and Appearing to pages that came on it.</summary>
		void Refresh ()
		{
			var before = shown;
			var chain = Chain (application).ToList ();
			// A flyout page's menu page is on screen with it (in the drawer).
			shown = chain.Concat (chain.OfType<FlyoutPage> ().Select (f => f.Flyout).Where (p => p != null)).ToList ();
			// The platform gives the main page the whole screen (pages read their Height from it).
			var root = application?.MainPage;
			if (root != null && root.Bounds.Size != Device.Info.ScaledScreenSize)
				root.Layout (new Rectangle (Point.Zero, Device.Info.ScaledScreenSize));
			foreach (var page in before.Where (p => !shown.Contains (p)))
				page.SendDisappearing ();
			foreach (var page in shown.Where (p => !before.Contains (p))) {
				Hook (page);
				Platform.CreateRenderers (page);
				// The page now has its native view: what it asked of the platform (alerts) goes out.
				page.IsPlatformEnabled = true;
				page.SendAppearing ();
			}
			if (chain.Count > 0 && chain [chain.Count - 1] != shownPage)
				PageShown?.Invoke (shownPage = chain [chain.Count - 1]);
		}

		void Hook (Page page)
		{
			if (hooked.TryGetValue (page, out _))
				return;
			hooked.Add (page, null);
			switch (page) {
			case NavigationPage navigation:
				navigation.Pushed += (s, e) => Changed ();
				navigation.Popped += (s, e) => Changed ();
				navigation.PoppedToRoot += (s, e) => Changed ();
				break;
			case FlyoutPage flyout:
				flyout.PropertyChanged += (s, e) => { if (e.PropertyName == nameof (FlyoutPage.Detail)) Changed (); };
				break;
			case TabbedPage tabbed:
				tabbed.CurrentPageChanged += (s, e) => Changed ();
				break;
			}
		}

		sealed class MainThreadSynchronizationContext : SynchronizationContext
		{
			readonly HeadlessDevice device;
			public MainThreadSynchronizationContext (HeadlessDevice device) { this.device = device; }
			public override void Post (SendOrPostCallback d, object state) => device.BeginInvokeOnMainThread (() => d (state));
			public override void Send (SendOrPostCallback d, object state) => device.InvokeAsync (() => d (state)).Wait ();
			public override SynchronizationContext CreateCopy () => this;
		}
	}
}
