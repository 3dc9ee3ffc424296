// Stand-in for the JVM behind JNI (there is none here): hands out handles for created objects, keeps
// what managed code handed to "Java" (strings, arrays, lists), answers Java defaults, and records every call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Java.Interop
{
	/// <summary>One call that reached the JNI stand-in: JNI class, method name ("&lt;init&gt;" for constructors) and signature.</summary>
	public sealed class JniCall
	{
		public JniCall (string jniClass, string name, string signature, IntPtr instance)
		{
			JniClass = jniClass; Name = name; Signature = signature; Instance = instance;
		}
		public string JniClass { get; }
		public string Name { get; }
		public string Signature { get; }
		/// <summary>The Java object called on; IntPtr.Zero for static calls and constructors.</summary>
		public IntPtr Instance { get; }
		public override string ToString () => $"{JniClass}.{Name}{Signature}";
	}

	/// <summary>The JNI stand-in: handle table and call record.</summary>
	public static class JniStandIn
	{
		static readonly object gate = new object ();
		static readonly List<JniCall> calls = new List<JniCall> ();
		static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<IntPtr, string> classes = new Dictionary<IntPtr, string> ();
		static long next = 0x1000;

		/// <summary>Every call received so far, oldest first (a copy).</summary>
		public static IReadOnlyList<JniCall> Calls {
			get { lock (gate) return calls.ToList (); }
		}

		public static void ClearCalls ()
		{
			lock (gate) calls.Clear ();
		}

		internal static void Record (string jniClass, string name, string signature, IntPtr instance)
		{
			lock (gate) calls.Add (new JniCall (jniClass, name, signature, instance));
		}

		/// <summary>Records a call given as "name.signature" (how the bindings encode members).</summary>
		internal static void Record (string jniClass, string encodedMember, IntPtr instance)
		{
			int dot = encodedMember.IndexOf ('.');
			Record (jniClass, dot < 0 ? encodedMember : encodedMember.Substring (0, dot), dot < 0 ? "" : encodedMember.Substring (dot + 1), instance);
		}

		/// <summary>A new handle for an object of the given JNI class, optionally bound to a managed value or peer.</summary>
		internal static IntPtr NewHandle (string jniClass, object value = null)
		{
			var h = new IntPtr (Interlocked.Increment (ref next));
			lock (gate) {
				classes [h] = jniClass;
				if (value != null)
					values [h] = value;
			}
			return h;
		}

		internal static void Bind (IntPtr handle, object value)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) values [handle] = value;
		}

		internal static object Get (IntPtr handle)
		{
			lock (gate) return values.TryGetValue (handle, out var v) ? v : null;
		}

		internal static string ClassOf (IntPtr handle)
		{
			lock (gate) return classes.TryGetValue (handle, out var c) ? c : "java/lang/Object";
		}

		internal static void Release (IntPtr handle)
		{
			lock (gate) {
				values.Remove (handle);
				classes.Remove (handle);
			}
		}
	}
}
