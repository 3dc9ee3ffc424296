/*
 * Exposes a Java-side service locator to .NET through JNI, giving access to a singleton instance,
 * database objects, a single-thread executor and named shared preferences. Every member goes
 * through the cached peer-member table in _members to reach the Java class. Static getters call
 * Java methods by their JNI name and signature. The local reference they return is then wrapped,
 * or matched to an existing managed peer, with GetObject.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Internal.Servicelocator
{
	[global::Android.Runtime.Register ("com/dravavex/library/internal/servicelocator/CoreServiceLocator", DoNotGenerateAcw=true)]
	public sealed class CoreServiceLocator : global::Java.Lang.Object {

		[Register ("INSTANCE")]
		public static global::Com.Dravavex.Library.Internal.Servicelocator.CoreServiceLocator Instance {
			get {
				// Reads the static INSTANCE field on each access and hands ownership of the
				// returned local reference to the wrapper, which frees it.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Internal.Servicelocator.CoreServiceLocator> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/dravavex/library/internal/servicelocator/CoreServiceLocator;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the JNI class handle and the method and field lookups for the Java class, keyed
		/// by name plus signature strings; the keys must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/internal/servicelocator/CoreServiceLocator", typeof (CoreServiceLocator));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer says whether the managed peer takes
		/// over or copies the given reference.
		/// </summary>
		internal CoreServiceLocator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public static unsafe global::Com.Dravavex.Library.Internal.Storage.Cache.DB.DatabaseManager DatabaseManager {
			[global::Android.Runtime.Register ("getDatabaseManager", "()Lcom/dravavex/library/internal/storage/cache/db/DatabaseManager;", "")]
			get {
				// Calls the Java static getter again on every access, so nothing is cached on the
				// managed side.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Internal.Storage.Cache.DB.DatabaseManager> (_members.StaticMethods.InvokeObjectMethod ("getDatabaseManager.()Lcom/dravavex/library/internal/storage/cache/db/DatabaseManager;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Dravavex.Library.Internal.Storage.Cache.DB.SQLiteDatabaseWrapper DatabaseWrapper {
			[global::Android.Runtime.Register ("getDatabaseWrapper", "()Lcom/dravavex/library/internal/storage/cache/db/SQLiteDatabaseWrapper;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Internal.Storage.Cache.DB.SQLiteDatabaseWrapper> (_members.StaticMethods.InvokeObjectMethod ("getDatabaseWrapper.()Lcom/dravavex/library/internal/storage/cache/db/SQLiteDatabaseWrapper;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor SharedPreferencesExecutor {
			[global::Android.Runtime.Register ("getSharedPreferencesExecutor", "()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
			get {
				// The wrapper type is resolved from the declared generic argument, not from the
				// runtime Java class.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (_members.StaticMethods.InvokeObjectMethod ("getSharedPreferencesExecutor.()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("getDravavexSharedPreferences", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/SharedPreferences;", "")]
		public static unsafe global::Android.Content.ISharedPreferences GetDravavexSharedPreferences (global::Android.Content.Context context, string name)
		{
			// The managed string becomes a JNI local reference, so it must be deleted in the
			// finally block even if the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is passed to Java as a null handle rather than rejected here.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDravavexSharedPreferences.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/SharedPreferences;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Content.ISharedPreferences> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// Keeps context reachable until the native call has returned, so its handle cannot
				// be released while Java is still using it.
				GC.KeepAlive (context);
			}
		}
	}
}
