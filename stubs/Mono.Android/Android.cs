// Stand-in for the Android framework part of Mono.Android (Android.App, .Content, .OS, .Util, .Views, .Graphics, .Net ...):
// the members the head and the bindings use, as plain C#. Activity.StartActivity(Type) creates the activity and calls its
// OnCreate; Finish() ends it; NotificationManager keeps the notifications it was given.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		/// <summary>Runtime permissions the device user has granted to the app.</summary>
		internal static readonly HashSet<string> Granted = new HashSet<string> ();

		public Android.Content.PM.Permission CheckSelfPermission (string permission)
		{
			lock (Granted)
				return Granted.Contains (permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
		}

		public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources ();

		/// <summary>Creates the activity and calls its OnCreate (no saved state), as Android does for a started activity.</summary>
		public void StartActivity (Type type)
		{
			// In this stub the activity is created and its OnCreate runs at once on the calling
			// thread, before StartActivity returns; Android instead asks the system to start it
			// and runs OnCreate later on the main thread.
			var activity = (Android.App.Activity) Activator.CreateInstance (type);
			activity.PerformCreate (null);
		}
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 0x4000000,
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public Intent (Context packageContext, Type type)
		{
			Context = packageContext;
			Component = type;
		}
		public Context Context { get; }
		public Type Component { get; }
		public ActivityFlags Flags { get; private set; }
		public IDictionary<string, string> Extras { get; } = new Dictionary<string, string> ();

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			Extras [name] = value;
			return this;
		}
	}

	[Register ("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed class ContentValues : Java.Lang.Object { public ContentValues (IntPtr h, JniHandleOwnership t) : base (h, t) { } }

	[Register ("android/content/SharedPreferences", "", "")]
	public interface ISharedPreferences : IJavaObject { }
}

namespace Android.Content.Res
{
	public class Resources
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract class Uri : Java.Lang.Object { protected Uri (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		protected View (IntPtr h, JniHandleOwnership t) : base (h, t) { }
		public Context Context { get; }
		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public virtual void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int argb) { ToArgb = argb; }
		public int ToArgb { get; }
		public static Color Transparent => new Color (0);
	}
}

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
	public abstract class Drawable : Java.Lang.Object { }

	[Register ("android/graphics/drawable/ColorDrawable", DoNotGenerateAcw = true)]
	public class ColorDrawable : Drawable
	{
		public ColorDrawable (Android.Graphics.Color color) { Color = color; }
		public Android.Graphics.Color Color { get; }
	}
}

namespace Android.OS
{
	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, string> strings = new Dictionary<string, string> ();

		public void PutString (string key, string value) => strings [key] = value;
		public string GetString (string key) => strings.TryGetValue (key, out var v) ? v : null;
		public ICollection<string> KeySet () => strings.Keys;
	}

	public enum BuildVersionCodes
	{
		O = 26,
		R = 30,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>The stand-in device runs Android 11.</summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
		}
	}
}

namespace Android.Util
{
	public sealed class DisplayMetrics
	{
		/// <summary>The stand-in screen's density (mdpi: 1 dp = 1 px).</summary>
		public float Density { get; set; } = 1f;
	}

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
	}

	public static class TypedValue
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
			=> unit == ComplexUnitType.Dip ? value * metrics.Density : value;
	}

	public static class Log
	{
		public static int Error (string tag, string msg)
		{
			// Unlike Android's Log.Error, which writes to logcat and returns the number of bytes
			// written, this stub writes "E/tag: msg" to standard error and always returns 0.
			Console.Error.WriteLine ($"E/{tag}: {msg}");
			return 0;
		}
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
		}
	}
}

namespace Android.Webkit
{
	/// <summary>The app's web cookies (url → "name=value; ..." as Android's CookieManager holds them).</summary>
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public sealed class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, string> cookies = new Dictionary<string, string> ();

		public static CookieManager Instance { get; } = new CookieManager ();

		public void SetCookie (string url, string value)
		{
			// In this stub, cookies are kept per exact url string and each new value is appended
			// after "; ". Android's CookieManager parses the cookie and replaces an earlier one
			// with the same name, domain and path.
			lock (cookies) cookies [url] = cookies.TryGetValue (url, out var old) ? old + "; " + value : value;
		}

		public string GetCookie (string url)
		{
			lock (cookies) return cookies.TryGetValue (url, out var v) ? v : null;
		}

		public bool HasCookies ()
		{
			lock (cookies) return cookies.Count > 0;
		}

		public void RemoveAllCookies (IValueCallback callback)
		{
			// The callback is ignored here, unlike Android, which reports through it whether any
			// cookies were removed.
			lock (cookies) cookies.Clear ();
		}

		public void Flush () { }
	}

	[Register ("android/webkit/ValueCallback", "", "")]
	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}
}

namespace Android.Telephony
{
	public enum CallState { Idle = 0 }
}

namespace Android.Media
{
	public enum Stream { Notification = 5 }
}

namespace Android.Gms.Tasks
{
	public interface IOnCompleteListener : IJavaObject { }
}
