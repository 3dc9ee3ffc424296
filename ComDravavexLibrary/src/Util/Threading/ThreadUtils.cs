/*
 * Exposes the static helpers of the Java class com.dravavex.library.util.threading.ThreadUtils to
 * managed code: a main-thread check, stack trace retrieval and formatting, and thread details
 * returned as org.json objects or arrays. Each static member converts its arguments to JNI values
 * and calls the Java static method through the shared _members table by name and descriptor. It
 * then turns the returned local reference into a managed string, array or wrapper, taking over
 * that reference. Strings and arrays created for arguments are local references deleted in finally
 * blocks, and object arguments are kept alive until the call returns. The class can also be
 * instantiated, which creates a Java ThreadUtils object behind the wrapper.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Util.Threading {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']"
	[global::Android.Runtime.Register ("com/dravavex/library/util/threading/ThreadUtils", DoNotGenerateAcw=true)]
	public class ThreadUtils : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the Java class com/dravavex/library/util/threading/ThreadUtils. Each
		/// call below is looked up by its "name.signature" string, which must match the Java
		/// declaration exactly or the call fails at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/util/threading/ThreadUtils", typeof (ThreadUtils));

		/// <summary>
		/// JNI class handle of the Java ThreadUtils class; new hides the base member so code in
		/// this assembly gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java ThreadUtils object already exists and only a managed wrapper is needed;
		/// transfer says who owns javaReference.
		/// </summary>
		protected ThreadUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/constructor[@name='ThreadUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThreadUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is non-zero only when the wrapper was already attached to a Java object
			// before this body ran; then no second Java object is created.
			if (Handle == IntPtr.Zero) {
				// GetType() rather than typeof(ThreadUtils) lets a managed subclass get an
				// instance of its own Java counterpart; SetHandle takes over the returned local
				// reference and binds it to this wrapper before FinishCreateInstance completes the
				// Java construction.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='isCurrentThreadMain' and count(parameter)=0]"
		public static unsafe bool IsCurrentThreadMain {
			// Not cached: every read makes a fresh JNI call, so the answer is for the thread doing
			// the read.
			[Register ("isCurrentThreadMain", "()Z", "")] get {
				const string __id = "isCurrentThreadMain.()Z";
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='buildStackTraceFromElements' and count(parameter)=2 and parameter[1][@type='java.lang.StackTraceElement[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("buildStackTraceFromElements", "([Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? BuildStackTraceFromElements (global::Java.Lang.StackTraceElement[]? stackTraceElements, string? errorName)
		{
			const string __id = "buildStackTraceFromElements.([Ljava/lang/StackTraceElement;Ljava/lang/String;)Ljava/lang/String;";
			// NewArray copies the managed elements into a new Java array held by a local
			// reference.
			IntPtr native_stackTraceElements = JNIEnv.NewArray (stackTraceElements);
			IntPtr native_errorName = JNIEnv.NewString (errorName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_stackTraceElements);
				__args [1] = new JniArgumentValue (native_errorName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetString copies the Java result into a managed string, and TransferLocalRef
				// lets it delete the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null array was marshalled; CopyArray writes the Java array's elements
				// back into the caller's array before the local reference is deleted, so any
				// element Java replaced shows up on the managed side.
				if (stackTraceElements != null) {
					JNIEnv.CopyArray (native_stackTraceElements, stackTraceElements);
					JNIEnv.DeleteLocalRef (native_stackTraceElements);
				}
				JNIEnv.DeleteLocalRef (native_errorName);
				GC.KeepAlive (stackTraceElements);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getCurrentThreadStackTrace' and count(parameter)=0]"
		[Register ("getCurrentThreadStackTrace", "()[Ljava/lang/StackTraceElement;", "")]
		public static unsafe global::Java.Lang.StackTraceElement[]? GetCurrentThreadStackTrace ()
		{
			const string __id = "getCurrentThreadStackTrace.()[Ljava/lang/StackTraceElement;";
			// GetArray builds a managed StackTraceElement array from the returned Java array and,
			// through TransferLocalRef, releases the returned local reference.
			return (global::Java.Lang.StackTraceElement[]?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.StackTraceElement));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getMainThreadData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getMainThreadData", "(Ljava/lang/String;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetMainThreadData (string? errorName)
		{
			const string __id = "getMainThreadData.(Ljava/lang/String;)Lorg/json/JSONObject;";
			IntPtr native_errorName = JNIEnv.NewString (errorName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_errorName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java JSONObject in a managed peer that takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_errorName);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getStackTraceFromThread' and count(parameter)=1 and parameter[1][@type='java.lang.Thread']]"
		[Register ("getStackTraceFromThread", "(Ljava/lang/Thread;)Ljava/lang/String;", "")]
		public static unsafe string? GetStackTraceFromThread (global::Java.Lang.Thread? thread)
		{
			const string __id = "getStackTraceFromThread.(Ljava/lang/Thread;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null thread is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (thread);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getThreadData' and count(parameter)=1 and parameter[1][@type='java.lang.Thread']]"
		[Register ("getThreadData", "(Ljava/lang/Thread;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetThreadData (global::Java.Lang.Thread? thread)
		{
			const string __id = "getThreadData.(Ljava/lang/Thread;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				// The returned reference is handed over on the next line, so no delete is needed
				// in the finally block.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (thread);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getThreadDataAndStackTrace' and count(parameter)=2 and parameter[1][@type='java.lang.Thread'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("getThreadDataAndStackTrace", "(Ljava/lang/Thread;Ljava/lang/Throwable;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? GetThreadDataAndStackTrace (global::Java.Lang.Thread? thread, global::Java.Lang.Throwable? throwable)
		{
			const string __id = "getThreadDataAndStackTrace.(Ljava/lang/Thread;Ljava/lang/Throwable;)Lorg/json/JSONObject;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((thread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) thread).Handle);
				// Throwable already derives from Java.Lang.Object, so its Handle is read directly,
				// without the cast the thread argument needs.
				__args [1] = new JniArgumentValue ((throwable == null) ? IntPtr.Zero : throwable.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (thread);
				GC.KeepAlive (throwable);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.threading']/class[@name='ThreadUtils']/method[@name='getThreadsData' and count(parameter)=1 and parameter[1][@type='java.lang.Thread']]"
		[Register ("getThreadsData", "(Ljava/lang/Thread;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? GetThreadsData (global::Java.Lang.Thread? crashingThread)
		{
			const string __id = "getThreadsData.(Ljava/lang/Thread;)Lorg/json/JSONArray;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((crashingThread == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crashingThread).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is a JSONArray rather than a JSONObject, wrapped the same way and
				// taking over the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (crashingThread);
			}
		}

	}
}
