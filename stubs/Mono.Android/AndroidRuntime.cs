// Stand-in for Android.Runtime (JNIEnv, JNINativeWrapper, JValue, RegisterAttribute, XAPeerMembers, JavaList/
// JavaDictionary/JavaCollection, ResourceIdManager): the members the bindings and the head call. Values that
// managed code hands to "Java" are kept under their handle by JniStandIn; JNI calls are recorded there.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName) { JavaName = javaName; }
		public string JavaName { get; }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public struct JValue
	{
		readonly IntPtr l;
		public JValue (IntPtr value) { l = value; }
		public JValue (IJavaObject value) { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>On Android this wraps a callback so managed exceptions reach Java; here it is the delegate itself.</summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class ResourceIdManager
	{
		/// <summary>On Android this rewrites library resource ids at start; here the ids stay as generated.</summary>
		public static void UpdateIdValues () { }
	}

	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, (string Name, string Signature)> methodIds = new Dictionary<IntPtr, (string, string)> ();

		static void Done (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteLocalRef (handle);
		}

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : JniStandIn.NewHandle ("java/lang/String", text);

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			var s = JniStandIn.Get (value) as string;
			Done (value, transfer);
			return s;
		}

		/// <summary>Frees a handle that held a value (string, array, collection); peers stay bound to their objects.</summary>
		public static void DeleteLocalRef (IntPtr handle)
		{
			if (!(JniStandIn.Get (handle) is IJavaObject))
				JniStandIn.Release (handle);
		}

		/// <summary>
		/// In this stub a global reference is the same handle, and deleting it does nothing; real
		/// JNI creates a separate reference that must be freed.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray (byte[] array) => NewArray<byte> (array);
		public static IntPtr NewArray (string[] array) => NewArray<string> (array);
		public static IntPtr NewArray<T> (T[] array) => array == null ? IntPtr.Zero : JniStandIn.NewHandle ("[" + typeof (T).Name, array.Clone ());

		public static Array GetArray (IntPtr array, JniHandleOwnership transfer, Type elementType)
		{
			var a = JniStandIn.Get (array) as Array;
			Done (array, transfer);
			return (Array) a?.Clone ();
		}

		public static void CopyArray (IntPtr src, byte[] dest) => CopyArray<byte> (src, dest);
		public static void CopyArray (byte[] src, IntPtr dest) => CopyArray<byte> (src, dest);
		public static void CopyArray (IntPtr src, string[] dest) => CopyArray<string> (src, dest);
		public static void CopyArray (string[] src, IntPtr dest) => CopyArray<string> (src, dest);

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (JniStandIn.Get (src) is T[] a && dest != null)
				Array.Copy (a, dest, Math.Min (a.Length, dest.Length));
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			if (JniStandIn.Get (dest) is T[] a && src != null)
				Array.Copy (src, a, Math.Min (a.Length, src.Length));
		}

		/// <summary>Allocates an instance of a Java class by name (listener implementors): recorded as "&lt;init&gt;".</summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] args)
		{
			var h = JniStandIn.NewHandle (jniClassName);
			JniStandIn.Record (jniClassName, "<init>", signature, h);
			return h;
		}

		/// <summary>
		/// This stub does nothing here, unlike Xamarin.Android, where this call runs the Java
		/// constructor on the allocated instance.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] args) { }

		/// <summary>No class information exists without a JVM: every object passes.</summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr classHandle) => handle != IntPtr.Zero;

		public static string GetClassNameFromInstance (IntPtr handle) => JniStandIn.ClassOf (handle).Replace ('/', '.');

		public static IntPtr GetObjectClass (IntPtr handle) => JniStandIn.NewHandle ("java/lang/Class", JniStandIn.ClassOf (handle));

		public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
		{
			// The class handle is not checked, so any name and signature gets a fresh id;
			// Xamarin.Android throws NoSuchMethodError for a method the class lacks.
			var id = JniStandIn.NewHandle ("jmethodID");
			lock (methodIds) methodIds [id] = (name, signature);
			return id;
		}

		public static void CallVoidMethod (IntPtr handle, IntPtr method)
		{
			(string Name, string Signature) m;
			lock (methodIds) methodIds.TryGetValue (method, out m);
			JniStandIn.Record (JniStandIn.ClassOf (handle), m.Name, m.Signature, handle);
		}

		/// <summary>
		/// The arguments are ignored: only the class, method name, signature and handle are
		/// recorded, while a real JNI call passes them to the Java method.
		/// </summary>
		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr method, JValue* args) => CallVoidMethod (handle, method);
	}

	public class JavaList<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var list = JniStandIn.Get (handle) as IList<T>;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (handle);
			return list;
		}

		public static IntPtr ToLocalJniHandle (IList<T> items) => items == null ? IntPtr.Zero : JniStandIn.NewHandle ("java/util/ArrayList", items.ToList ());
	}

	public class JavaDictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var map = JniStandIn.Get (handle) as IDictionary<K, V>;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (handle);
			return map;
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> items) => items == null ? IntPtr.Zero : JniStandIn.NewHandle ("java/util/HashMap", new Dictionary<K, V> (items));
	}

	public class JavaCollection<T>
	{
		public static ICollection<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var items = JniStandIn.Get (handle) as ICollection<T>;
			if (transfer != JniHandleOwnership.DoNotTransfer)
				JNIEnv.DeleteLocalRef (handle);
			return items;
		}

		public static IntPtr ToLocalJniHandle (ICollection<T> items) => items == null ? IntPtr.Zero : JniStandIn.NewHandle ("java/util/ArrayList", items.ToList ());
	}
}
