// Stand-in for the Android-only packages the head uses: Xamarin.Firebase.Messaging (FirebaseMessagingService, RemoteMessage),
// Xamarin.Firebase.Analytics (FirebaseAnalytics: LogEvent kept in FirebaseAnalytics.Logged), Xamarin.AndroidX.Core
// (NotificationCompat.Builder / BigTextStyle), Xamarin.Azure.NotificationHubs.Android (NotificationHub: Register answers
// a registration for the token; kept in NotificationHub.Registrations) and Plugin.CurrentActivity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Firebase.Messaging
{
	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Service
	{
		public virtual void OnMessageReceived (RemoteMessage message) { }
		public virtual void OnNewToken (string token) { }
	}

	/// <summary>A push message as Firebase hands it over: an optional notification part and the data pairs.</summary>
	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public sealed class RemoteMessage : Java.Lang.Object
	{
		readonly Notification notification;

		/// <summary>
		/// Firebase builds a RemoteMessage from a Bundle, while this stub takes the data pairs
		/// directly, and null data gives an empty dictionary.
		/// </summary>
		public RemoteMessage (IDictionary<string, string> data, Notification notification = null)
		{
			Data = data ?? new Dictionary<string, string> ();
			this.notification = notification;
		}

		public IDictionary<string, string> Data { get; }

		public Notification GetNotification () => notification;

		public sealed class Notification : Java.Lang.Object
		{
			public Notification (string body) { Body = body; }
			public string Body { get; }
		}
	}
}

namespace Firebase.Analytics
{
	[Register ("com/google/firebase/analytics/FirebaseAnalytics", DoNotGenerateAcw = true)]
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();
		static readonly List<(string Name, Bundle Parameters)> logged = new List<(string, Bundle)> ();

		/// <summary>Every event logged so far with its parameters (null: none), oldest first (a copy).</summary>
		public static IReadOnlyList<(string Name, Bundle Parameters)> Logged {
			get { lock (logged) return logged.ToList (); }
		}

		public static void ClearLogged ()
		{
			lock (logged) logged.Clear ();
		}

		public static FirebaseAnalytics GetInstance (Context context) => instance;

		public void LogEvent (string name, Bundle parameters)
		{
			lock (logged) logged.Add ((name, parameters));
		}
	}
}

namespace AndroidX.Core.App
{
	public class NotificationCompat
	{
		public abstract class Style : Java.Lang.Object
		{
			internal abstract void Apply (Notification notification);
		}

		public class BigTextStyle : Style
		{
			string text;

			public BigTextStyle BigText (string cs)
			{
				text = cs;
				return this;
			}

			internal override void Apply (Notification notification) => notification.BigText = text;
		}

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification ();
			Style style;

			public Builder (Context context, string channelId) { notification.ChannelId = channelId; }

			public Builder SetContentText (string text) { notification.ContentText = text; return this; }
			public Builder SetStyle (Style style) { this.style = style; return this; }
			public Builder SetAutoCancel (bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Builder SetContentIntent (PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetColorized (bool colorize) { notification.Colorized = colorize; return this; }
			public Builder SetSmallIcon (int icon) { notification.SmallIcon = icon; return this; }
			public Builder SetChannelId (string channelId) { notification.ChannelId = channelId; return this; }

			public Notification Build ()
			{
				// Returns the same Notification object on every call, so a later setter and Build
				// change an earlier result, whereas the AndroidX builder makes a new notification
				// each time.
				style?.Apply (notification);
				return notification;
			}
		}
	}
}

namespace WindowsAzure.Messaging
{
	[Register ("com/microsoft/windowsazure/messaging/Registration", DoNotGenerateAcw = true)]
	public class Registration : Java.Lang.Object
	{
		internal Registration (string pnsHandle, string[] tags, string templateName = null, string template = null)
		{
			PNSHandle = pnsHandle; Tags = tags; TemplateName = templateName; Template = template;
		}
		public string PNSHandle { get; }
		public string[] Tags { get; }
		public string TemplateName { get; }
		public string Template { get; }
	}

	[Register ("com/microsoft/windowsazure/messaging/NotificationHub", DoNotGenerateAcw = true)]
	public class NotificationHub : Java.Lang.Object
	{
		static readonly List<(string HubPath, Registration Registration)> registrations = new List<(string, Registration)> ();

		public NotificationHub (string notificationHubPath, string connectionString, Context context)
		{
			HubPath = notificationHubPath;
		}

		public string HubPath { get; }

		/// <summary>Every registration made so far with the hub it was made on, oldest first (a copy).</summary>
		public static IReadOnlyList<(string HubPath, Registration Registration)> Registrations {
			get { lock (registrations) return registrations.ToList (); }
		}

		/// <summary>
		/// No service is contacted, so this never fails and the connection string passed to the
		/// constructor is never read.
		/// </summary>
		public Registration Register (string pnsHandle, params string[] tags) => Add (new Registration (pnsHandle, tags));

		public Registration RegisterTemplate (string pnsHandle, string templateName, string template, params string[] tags)
			=> Add (new Registration (pnsHandle, tags, templateName, template));

		Registration Add (Registration registration)
		{
			lock (registrations) registrations.Add ((HubPath, registration));
			return registration;
		}
	}
}

namespace Plugin.CurrentActivity
{
	public interface ICurrentActivity
	{
		Activity Activity { get; set; }
		Context AppContext { get; }
		void Init (Activity activity, Bundle bundle);
	}

	public static class CrossCurrentActivity
	{
		static readonly Lazy<ICurrentActivity> current = new Lazy<ICurrentActivity> (() => new CurrentActivityImplementation ());
		public static ICurrentActivity Current => current.Value;
	}

	class CurrentActivityImplementation : ICurrentActivity
	{
		public Activity Activity { get; set; }
		public Context AppContext => Android.App.Application.Context;
		/// <summary>
		/// Only stores the activity, whereas Plugin.CurrentActivity's Init also registers lifecycle
		/// callbacks so Activity follows later activities. Here it changes only through the setter.
		/// </summary>
		public void Init (Activity activity, Bundle bundle) => Activity = activity;
	}
}
