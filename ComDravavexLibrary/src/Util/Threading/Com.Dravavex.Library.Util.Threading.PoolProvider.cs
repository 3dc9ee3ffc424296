/*
 * Exposes a Java thread-pool provider class to C# by forwarding each property and method over JNI
 * to a Java method or field of the same name. All lookups go through the shared `_members` table,
 * keyed by strings that pair the Java name with its JNI signature. Returned Java references become
 * managed wrappers that take ownership of the local reference. Arguments that C# creates are
 * released in `finally` blocks. The two virtual executor properties also have connector delegates,
 * so Java can call back into a managed override.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Util.Threading
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']"
	[global::Android.Runtime.Register ("com/dravavex/library/util/threading/PoolProvider", DoNotGenerateAcw=true)]
	public class PoolProvider : global::Java.Lang.Object {
		/// <summary>
		/// Holds the connector delegate for `getBackgroundExecutor`. It stays null until
		/// `GetGetBackgroundExecutorHandler` first runs, and after that the same delegate is handed
		/// out on every request.
		/// </summary>
		static Delegate? cb_getBackgroundExecutor;
		/// <summary>
		/// Holds the connector delegate for `getIOExecutor`, created the first time
		/// `GetGetIOExecutorHandler` runs and reused after that.
		/// </summary>
		static Delegate? cb_getIOExecutor;
		[global::Android.Runtime.Register ("NUMBER_OF_CORES")]
		public static int NumberOfCores {
			get {
				// The key is the Java field name, a dot, then the JNI type code; `I` means `int`.
				// The lookup depends on both parts matching the Java field.
				const string __id = "NUMBER_OF_CORES.I";

				// The static field is read through JNI on every access and nothing is cached here,
				// so each read returns whatever the Java field holds at that moment.
				var __v = _members.StaticFields.GetInt32Value (__id);
				return __v;
			}
		}

		/// <summary>
		/// Returns the JNI class handle that `_members` resolved for the Java class. `new` hides
		/// the inherited member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` this class's member table, so inherited behaviour
		/// resolves against the Java class registered above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the JNI class handle used to decide how calls on this peer are
		/// dispatched.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type paired with `ThresholdClass`, taken from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance, for example the object returned
		/// by `Instance`. `transfer` decides whether this wrapper takes over the passed reference.
		/// </summary>
		protected PoolProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Each read calls the static Java `getApiExecutor`. Whether repeated reads yield the same
		/// Java executor is decided on the Java side.
		/// </summary>
		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor ApiExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getApiExecutor' and count(parameter)=0]"
			[Register ("getApiExecutor", "()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
			get {
				const string __id = "getApiExecutor.()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;";
				// A null argument pointer is passed because the Java method takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// `TransferLocalRef` makes the wrapper own the local reference returned by the
				// call, so it is released rather than left behind. The `!` asserts that the result
				// is not null.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Connector named in the `Register` attribute of `BackgroundExecutor`. When a managed
		/// subclass is registered with Java, this supplies the native callback for
		/// `getBackgroundExecutor`.
		/// </summary>
		static Delegate GetGetBackgroundExecutorHandler ()
		{
			// Builds the wrapper delegate lazily, on the first request only.
			// `JNINativeWrapper.CreateDelegate` wraps `n_GetBackgroundExecutor` so that managed
			// exceptions are handled at the JNI boundary.
			if (cb_getBackgroundExecutor == null)
				cb_getBackgroundExecutor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundExecutor);
			return cb_getBackgroundExecutor;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass instance. It finds the managed peer for
		/// `native__this` and returns that peer's `BackgroundExecutor`, including any override.
		/// </summary>
		static IntPtr n_GetBackgroundExecutor (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` is used because the `this` reference belongs to the Java caller's
			// frame. Taking ownership would release a reference the caller still holds.
			global::Com.Dravavex.Library.Util.Threading.PoolProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.PoolProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `ToLocalJniHandle` returns a fresh local reference to the executor's Java object,
			// which becomes the value the Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.BackgroundExecutor);
		}

		/// <summary>
		/// Virtual so a managed subclass can override it. The `Register` connector routes Java-side
		/// calls to such an override through `n_GetBackgroundExecutor`.
		/// </summary>
		public virtual unsafe global::Java.Util.Concurrent.ThreadPoolExecutor BackgroundExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getBackgroundExecutor' and count(parameter)=0]"
			[Register ("getBackgroundExecutor", "()Ljava/util/concurrent/ThreadPoolExecutor;", "GetGetBackgroundExecutorHandler")]
			get {
				const string __id = "getBackgroundExecutor.()Ljava/util/concurrent/ThreadPoolExecutor;";
				// `InvokeVirtualObjectMethod` dispatches virtually when this object is exactly the
				// bound type. For a managed subclass it calls the Java implementation
				// non-virtually, so a base call from an override does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ThreadPoolExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Same pattern as `ApiExecutor`: a static JNI call on every read, with ownership of the
		/// result taken by the wrapper.
		/// </summary>
		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor ChatsCacheExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getChatsCacheExecutor' and count(parameter)=0]"
			[Register ("getChatsCacheExecutor", "()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
			get {
				const string __id = "getChatsCacheExecutor.()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Returns the Android `Context` the Java class exposes through `getContext`, wrapped as a
		/// managed `Context`. A fresh JNI call is made on each read.
		/// </summary>
		public static unsafe global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				const string __id = "getContext.()Landroid/content/Context;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Static JNI call to `getFilesEncryptionExecutor` on each read. The returned reference is
		/// owned by the wrapper, and `!` asserts it is not null.
		/// </summary>
		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor FilesEncryptionExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getFilesEncryptionExecutor' and count(parameter)=0]"
			[Register ("getFilesEncryptionExecutor", "()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
			get {
				const string __id = "getFilesEncryptionExecutor.()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Mirrors `GetGetBackgroundExecutorHandler` for `IOExecutor`: it builds the connector
		/// delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetIOExecutorHandler ()
		{
			if (cb_getIOExecutor == null)
				cb_getIOExecutor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIOExecutor);
			return cb_getIOExecutor;
		}

		static IntPtr n_GetIOExecutor (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of `native__this`, so the lookup must not release
			// it.
			global::Com.Dravavex.Library.Util.Threading.PoolProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.PoolProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to whatever `IOExecutor` yields on the managed peer,
			// which may be a subclass override.
			return JNIEnv.ToLocalJniHandle (__this.IOExecutor);
		}

		/// <summary>
		/// Overridable like `BackgroundExecutor`. Calls from Java reach a managed override through
		/// `GetGetIOExecutorHandler`.
		/// </summary>
		public virtual unsafe global::Java.Util.Concurrent.ThreadPoolExecutor IOExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getIOExecutor' and count(parameter)=0]"
			[Register ("getIOExecutor", "()Ljava/util/concurrent/ThreadPoolExecutor;", "GetGetIOExecutorHandler")]
			get {
				const string __id = "getIOExecutor.()Ljava/util/concurrent/ThreadPoolExecutor;";
				// Virtual-or-non-virtual dispatch follows the same rule as in
				// `BackgroundExecutor`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ThreadPoolExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Calls the static `getInstance`. `GetObject` returns an existing managed peer for that
		/// Java object when there is one, and otherwise builds one through the protected handle
		/// constructor.
		/// </summary>
		public static unsafe global::Com.Dravavex.Library.Util.Threading.PoolProvider Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getInstance' and count(parameter)=0]"
			[Register ("getInstance", "()Lcom/dravavex/library/util/threading/PoolProvider;", "")]
			get {
				const string __id = "getInstance.()Lcom/dravavex/library/util/threading/PoolProvider;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The `!` asserts that `getInstance` does not return null. Instance members such
				// as `IOExecutor` are reached through the object returned here.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.PoolProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Static JNI call to `getSurveysDBExecutor` on each read, with the same ownership handling
		/// as the other executor getters.
		/// </summary>
		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor SurveysDBExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getSurveysDBExecutor' and count(parameter)=0]"
			[Register ("getSurveysDBExecutor", "()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
			get {
				const string __id = "getSurveysDBExecutor.()Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// The Java result is typed only as `Executor`, so the concrete Java class is reached
		/// through the `IExecutor` interface.
		/// </summary>
		public static unsafe global::Java.Util.Concurrent.IExecutor SyncExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getSyncExecutor' and count(parameter)=0]"
			[Register ("getSyncExecutor", "()Ljava/util/concurrent/Executor;", "")]
			get {
				const string __id = "getSyncExecutor.()Ljava/util/concurrent/Executor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// There is no `!` on this return. A null from Java arrives as handle zero, and
				// `GetObject` then returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Same shape as `SyncExecutor`, calling `getUserActionsExecutor`. A null Java result comes
		/// back as null here.
		/// </summary>
		public static unsafe global::Java.Util.Concurrent.IExecutor UserActionsExecutor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getUserActionsExecutor' and count(parameter)=0]"
			[Register ("getUserActionsExecutor", "()Ljava/util/concurrent/Executor;", "")]
			get {
				const string __id = "getUserActionsExecutor.()Ljava/util/concurrent/Executor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getNetworkingSingleThreadExecutor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getNetworkingSingleThreadExecutor", "(Ljava/lang/String;)Ljava/util/concurrent/Executor;", "")]
		public static unsafe global::Java.Util.Concurrent.IExecutor GetNetworkingSingleThreadExecutor (string identifier)
		{
			// `NewString` creates a Java string local reference. It is created before the `try`,
			// so the `finally` always has a value to release.
			var native_identifier = JNIEnv.NewString (identifier);
			// The signature `(Ljava/lang/String;)Ljava/util/concurrent/Executor;` means one
			// `String` argument and an `Executor` result. It must match the Java method exactly
			// for the lookup to succeed.
			const string __id = "getNetworkingSingleThreadExecutor.(Ljava/lang/String;)Ljava/util/concurrent/Executor;";
			try {
				// The one-slot argument buffer lives on the stack, which needs `unsafe`. It is
				// freed automatically when the method returns.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identifier);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// As with the other `IExecutor` returns, no non-null assertion is made here.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the string's local reference whether the call returns or throws, so
				// repeated calls do not use up the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_identifier);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getReturnableSingleThreadExecutor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getReturnableSingleThreadExecutor", "(Ljava/lang/String;)Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;", "")]
		public static unsafe global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor GetReturnableSingleThreadExecutor (string identifier)
		{
			// Same sequence as `GetNetworkingSingleThreadExecutor`: make a Java string, pass it as
			// the single argument, then release it in `finally`.
			var native_identifier = JNIEnv.NewString (identifier);
			const string __id = "getReturnableSingleThreadExecutor.(Ljava/lang/String;)Lcom/dravavex/library/util/threading/ReturnableSingleThreadExecutor;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identifier);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Unlike the `IExecutor` variants, this result is asserted non-null with `!`.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Util.Threading.ReturnableSingleThreadExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_identifier);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='getSingleThreadExecutor' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSingleThreadExecutor", "(Ljava/lang/String;)Ljava/util/concurrent/Executor;", "")]
		public static unsafe global::Java.Util.Concurrent.IExecutor GetSingleThreadExecutor (string identifier)
		{
			// Same argument handling as the two methods above, calling `getSingleThreadExecutor`
			// and returning an `Executor`.
			var native_identifier = JNIEnv.NewString (identifier);
			const string __id = "getSingleThreadExecutor.(Ljava/lang/String;)Ljava/util/concurrent/Executor;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_identifier);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_identifier);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='newBackgroundExecutor' and count(parameter)=0]"
		[Register ("newBackgroundExecutor", "()Ljava/util/concurrent/Executor;", "")]
		public static unsafe global::Java.Util.Concurrent.IExecutor NewBackgroundExecutor ()
		{
			// Calls the static `newBackgroundExecutor` with no arguments. Whether each call yields
			// a distinct Java executor is decided by that Java method.
			const string __id = "newBackgroundExecutor.()Ljava/util/concurrent/Executor;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postBitmapTask' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postBitmapTask", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostBitmapTask (global::Java.Lang.IRunnable runnable)
		{
			const string __id = "postBitmapTask.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null `runnable` is passed to Java as a zero handle. Any non-null value must be
				// a `Java.Lang.Object`, otherwise the cast throws `InvalidCastException` before
				// the call is made.
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps the managed peer reachable until the call returns, so its Java handle
				// cannot be collected while Java is still using it.
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postComputationTask' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postComputationTask", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostComputationTask (global::Java.Lang.IRunnable runnable)
		{
			// Same marshalling as `PostBitmapTask`; only the target Java method differs.
			const string __id = "postComputationTask.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Keeps `runnable` alive past the JNI call, as in the other `post` methods.
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postDelayedTask' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='long']]"
		[Register ("postDelayedTask", "(Ljava/lang/Runnable;J)V", "")]
		public static unsafe void PostDelayedTask (global::Java.Lang.IRunnable runnable, long delayMillis)
		{
			// The signature `(Ljava/lang/Runnable;J)V` means a `Runnable` and a 64-bit `long`,
			// with no return value.
			const string __id = "postDelayedTask.(Ljava/lang/Runnable;J)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				// `delayMillis` is passed to Java unchanged as a JNI `long`; for example, 1500
				// arrives as 1500.
				__args [1] = new JniArgumentValue (delayMillis);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postIOTask' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postIOTask", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostIOTask (global::Java.Lang.IRunnable runnable)
		{
			// Forwards to the static `postIOTask` using the same null-to-zero handle rule for
			// `runnable`.
			const string __id = "postIOTask.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postIOTaskWithCheck' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postIOTaskWithCheck", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostIOTaskWithCheck (global::Java.Lang.IRunnable runnable)
		{
			// Forwards to `postIOTaskWithCheck`. Whatever check it makes happens inside the Java
			// method.
			const string __id = "postIOTaskWithCheck.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postMainThreadTask' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postMainThreadTask", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostMainThreadTask (global::Java.Lang.IRunnable runnable)
		{
			// Forwards to the static `postMainThreadTask`. Where and when the task runs is decided
			// by the Java implementation.
			const string __id = "postMainThreadTask.(Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (runnable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='PoolProvider']/method[@name='postTask' and count(parameter)=2 and parameter[1][@type='java.util.concurrent.Executor'] and parameter[2][@type='java.lang.Runnable']]"
		[Register ("postTask", "(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostTask (global::Java.Util.Concurrent.IExecutor? executor, global::Java.Lang.IRunnable? runnable)
		{
			// Takes both the target executor and the task, so callers can pair any executor
			// obtained above with a task.
			const string __id = "postTask.(Ljava/util/concurrent/Executor;Ljava/lang/Runnable;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Both arguments are nullable here, and each null becomes a zero handle. A
				// non-null `executor` must also be a `Java.Lang.Object` for the cast to succeed.
				__args [0] = new JniArgumentValue (((object?) executor) is null ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
				__args [1] = new JniArgumentValue (((object?) runnable) is null ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Both managed peers are kept alive until after the Java call, so neither handle
				// is released while Java still uses it.
				GC.KeepAlive (executor);
				GC.KeepAlive (runnable);
			}
		}

		/// <summary>
		/// Shared member table for every call above. It binds the JNI class name to `PoolProvider`
		/// and caches the field and method lookups keyed by the `__id` strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/util/threading/PoolProvider", typeof (PoolProvider));
	}
}
