// Stands in for the Android launcher: it starts the activity marked MainLauncher = true in the app's head (TordeRixDroid)
// the way Android does (create it, call OnCreate, on the main thread), then keeps the program running and prints each page
// the app shows, since the headless device has no screen. When it stops, the user leaves the app: the activity in front is
// paused and stopped, as Android does; the next start is a fresh start, as after Android has ended the app.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Xamarin.Forms.Platform.Android;

namespace Launcher
{
	public static class Program
	{
		/// <summary>The activity Android starts first: the one marked [Activity(MainLauncher = true)] in TordeRixDroid.</summary>
		public static Type MainLauncher =>
			Assembly.Load ("TordeRixDroid").GetTypes ()
				.Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);

		/// <summary>Starts the program: creates the MainLauncher activity on the main thread and calls its OnCreate.
		/// The task completes when OnCreate has run.</summary>
		public static Task Start () => HeadlessDevice.Current.InvokeAsync (() => Application.Context.StartActivity (MainLauncher));

		/// <summary>Leaves the app as the user does: the Forms activity is paused and stopped on the main thread.</summary>
		public static Task Stop () => HeadlessDevice.Current.InvokeAsync (() => {
			var activity = (Activity) Xamarin.Forms.Forms.Context;
			activity.PerformPause ();
			activity.PerformStop ();
		});

		static async Task Main ()
		{
			var stop = new TaskCompletionSource ();
			Console.CancelKeyPress += (s, e) => {
				e.Cancel = true;
				stop.TrySetResult ();
			};
			HeadlessDevice.Current.PageShown += page =>
				Console.WriteLine ($"Page shown: {page.GetType ().FullName}" + (string.IsNullOrEmpty (page.Title) ? "" : $" \"{page.Title}\""));
			await Start ();
			Console.WriteLine ("Running; Ctrl-C or end of input stops.");
			_ = Task.Run (() => {
				while (Console.In.ReadLine () != null) { }
				stop.TrySetResult ();
			});
			await stop.Task;
			await Stop ();
		}
	}
}
