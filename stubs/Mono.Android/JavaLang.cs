// Stand-in for Java.Lang (Object, Throwable, boxed primitives, Thread, StackTraceElement, IRunnable), Java.Lang.Annotation,
// Java.Util, Java.Util.Concurrent, Java.IO and Org.Json: the members and types the bindings use.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		/// <summary>A managed-made object: it gets a Java object (a new handle) of its registered class.</summary>
		public Object ()
		{
			var register = GetType ().GetCustomAttribute<RegisterAttribute> (true);
			SetHandle (JniStandIn.NewHandle (register?.Name ?? "java/lang/Object"), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public virtual JniPeerMembers JniPeerMembers => _members;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			// The ownership argument is ignored and the handle is stored as given, whereas
			// Xamarin.Android turns it into a global reference and frees the local one as the
			// argument says.
			handle = value;
			JniStandIn.Bind (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JniStandIn.Release (handle);
			handle = IntPtr.Zero;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		/// <summary>The managed peer bound to the handle; for a handle with none, a peer made through the
		/// (IntPtr, JniHandleOwnership) constructor of T or, for an interface or abstract class, of its Invoker.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JniStandIn.Get (handle) is T peer)
				return peer;
			// Chooses the type from T alone, never from the handle's Java class, unlike
			// Xamarin.Android, which makes the most derived bound type. A missing type or
			// constructor gives null here instead of an exception.
			var type = typeof (T).IsInterface || typeof (T).IsAbstract ? typeof (T).Assembly.GetType (typeof (T).FullName + "Invoker") : typeof (T);
			var ctor = type?.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return (T) ctor?.Invoke (new object [] { handle, transfer });
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable () { handle = JniStandIn.NewHandle ("java/lang/Throwable", this); }
		public Throwable (string message) : base (message) { handle = JniStandIn.NewHandle ("java/lang/Throwable", this); }
		protected Throwable (IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; JniStandIn.Bind (handle, this); }

		public IntPtr Handle => handle;
		public virtual JniPeerMembers JniPeerMembers => _members;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		/// <summary>
		/// Does nothing here, and the handle stays bound.
		/// </summary>
		public void Dispose () { }
	}

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object { public Boolean (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Byte", DoNotGenerateAcw = true)]
	public sealed class Byte : Object { public Byte (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Object { public Double (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Object { public Float (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object { public Integer (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object { public Long (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed class Short : Object { public Short (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/StackTraceElement", DoNotGenerateAcw = true)]
	public sealed class StackTraceElement : Object { public StackTraceElement (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public class Thread : Object { protected Thread (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Java.Lang.Annotation
{
	[Register ("java/lang/annotation/Annotation", "", "")]
	public interface IAnnotation : IJavaObject { }
}

namespace Java.Util
{
	[Register ("java/util/Locale", DoNotGenerateAcw = true)]
	public sealed class Locale : Java.Lang.Object { public Locale (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Executor", "", "")]
	public interface IExecutor : IJavaObject
	{
		void Execute (Java.Lang.IRunnable command);
	}

	[Register ("java/util/concurrent/ThreadPoolExecutor", DoNotGenerateAcw = true)]
	public class ThreadPoolExecutor : Java.Lang.Object { protected ThreadPoolExecutor (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Java.IO
{
	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object { protected File (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object { protected JSONObject (IntPtr h, JniHandleOwnership t) : base (h, t) { } }

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object { protected JSONArray (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}
