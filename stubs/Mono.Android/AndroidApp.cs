// Stand-in for Android.App (Activity, Application, Service, the manifest attributes, NotificationManager, Notification,
// PendingIntent): the members the head uses. StartActivity(Type) creates the activity and calls OnCreate; Finish() ends it;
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

		public static NotificationManager FromContext (Context context) => instance;

		public void Notify (int id, Notification notification)
		{
			lock (posted) posted.Add ((id, notification));
		}
	}
}
