// Stand-in for Android.App (Activity, Application, Service, the manifest attributes, NotificationManager, Notification,
// PendingIntent): the members the head uses. StartActivity(Type) creates the activity and calls OnCreate; PerformPause() and
// PerformStop() call OnPause and OnStop as Android does when the user leaves the activity; Finish() ends it;
// NotificationManager.Notify keeps the notifications (NotificationManager.Posted).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : Context
	{
		/// <summary>True once Finish() was called.</summary>
		public bool IsFinishing { get; private set; }

		internal void PerformCreate (Bundle savedInstanceState) => OnCreate (savedInstanceState);

		protected virtual void OnCreate (Bundle savedInstanceState) { }

		protected virtual void OnDestroy () { }

		protected virtual void OnPause () { }

		protected virtual void OnStop () { }

		/// <summary>The activity leaves the front (the user goes home or to another app): Android calls OnPause.</summary>
		public void PerformPause () => OnPause ();

		/// <summary>The activity is no longer visible: Android calls OnStop after OnPause.</summary>
		public void PerformStop () => OnStop ();

		/// <summary>The device user's answer to a runtime permission request: true grants; default false (the user
		/// dismisses the request, which Android reports as denied).</summary>
		public static bool UserGrantsPermissions { get; set; }

		/// <summary>Asks the user; the answer comes back later through OnRequestPermissionsResult.</summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			bool grant = UserGrantsPermissions;
			if (grant)
				lock (Granted)
					Granted.UnionWith (permissions);
			var results = permissions.Select (_ => grant ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray ();
			var context = System.Threading.SynchronizationContext.Current;
			if (context != null)
				context.Post (_ => OnRequestPermissionsResult (requestCode, permissions, results), null);
			else
				System.Threading.ThreadPool.QueueUserWorkItem (_ => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			OnDestroy ();
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract class Service : Context { }

	/// <summary>The application object; Application.Context is the application context.</summary>
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : Context
	{
		static readonly Lazy<Application> context = new Lazy<Application> (() => new Application ());
		public static Context Context => context.Value;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Theme { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class ServiceAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
	}

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public sealed class Notification : Java.Lang.Object
	{
		internal Notification () { }
		public string ChannelId { get; internal set; }
		public string ContentText { get; internal set; }
		public string BigText { get; internal set; }
		public int SmallIcon { get; internal set; }
		public bool AutoCancel { get; internal set; }
		public bool Colorized { get; internal set; }
		public PendingIntent ContentIntent { get; internal set; }
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		UpdateCurrent = 0x08000000,
	}

	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		PendingIntent (Intent intent, int requestCode, PendingIntentFlags flags)
		{
			Intent = intent; RequestCode = requestCode; Flags = flags;
		}
		public Intent Intent { get; }
		public int RequestCode { get; }
		public PendingIntentFlags Flags { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
			=> new PendingIntent (intent, requestCode, flags);
	}

	public enum NotificationImportance
	{
		Default = 3,
		High = 4,
	}

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance)
		{
			Id = id; Name = name; Importance = importance;
		}
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; }
	}

	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public sealed class NotificationManager : Java.Lang.Object
	{
		static readonly NotificationManager instance = new NotificationManager ();
		static readonly List<(int Id, Notification Notification)> posted = new List<(int, Notification)> ();

		/// <summary>Every notification posted so far with its id, oldest first (a copy).</summary>
		public static IReadOnlyList<(int Id, Notification Notification)> Posted {
			get { lock (posted) return posted.ToList (); }
		}

		public static void ClearPosted ()
		{
			lock (posted) posted.Clear ();
		}

		static readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

		public static NotificationManager FromContext (Context context) => instance;

		public void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels) channels [channel.Id] = channel;
		}

		public NotificationChannel GetNotificationChannel (string channelId)
		{
			lock (channels) return channels.TryGetValue (channelId, out var c) ? c : null;
		}

		public void Notify (int id, Notification notification)
		{
			lock (posted) posted.Add ((id, notification));
		}
	}
}
