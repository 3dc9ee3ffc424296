/*
 * Exposes a Java network-manager class to managed code and lets managed code extend it. Calls from
 * C# are forwarded to the Java object through cached JNI method IDs held in _members. Calls from
 * Java reach managed overrides through the n_ callbacks, which look up the managed peer and call
 * the virtual member. The Java listener interface is wrapped two ways: the invoker wraps a
 * Java-side listener object for C#, and the implementor is a Java-visible object that turns
 * listener calls into the Complete, RequestStarted and Start events. All three events share the
 * single listener slot behind OnDoRequestListener.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Networkv2 {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']"
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/NetworkManager", DoNotGenerateAcw=true)]
	public class NetworkManager : global::Java.Lang.Object, global::Com.Dravavex.Library.Networkv2.INetworkManager {
		/// <summary>
		/// JNI class handle for the Java NetworkManager class, read from the peer-member table
		/// rather than looked up again on each use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static member table makes inherited Java.Lang.Object calls resolve their
		/// method IDs against the Java NetworkManager class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the incoming reference or copies it.
		/// </summary>
		protected NetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every instance; it caches the JNI method IDs keyed by the "name.signature"
		/// strings passed to each Invoke call, so each lookup happens once per process.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/networkv2/NetworkManager", typeof (NetworkManager));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = "NetworkManager";

		/// <summary>
		/// The base class compares this class and ThresholdType with the object's real type, so
		/// calls on a managed subclass do not loop back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; it is NetworkManager itself, not whatever
		/// subclass is running.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/constructor[@name='NetworkManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NetworkManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass constructor or the runtime may already have attached a Java object, and
			// creating a second one would orphan the first.
			if (Handle != IntPtr.Zero)
				return;
		try {
			// Passing GetType() lets a managed subclass be created as its own Java wrapper class
			// instead of plain NetworkManager, so Java calls to overridden methods reach the
			// subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Takes over the local reference returned by allocation, so this wrapper now owns the
			// Java object's lifetime.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
	// Runs the Java no-argument constructor on the object allocated above; allocation and
	// construction are split so the handle is set before any Java constructor code can call back
	// into managed overrides.
	_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/constructor[@name='NetworkManager' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.NetworkManager.OnDoRequestListener']]"
		[Register (".ctor", "(Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;)V", "")]
		public unsafe NetworkManager (global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener onDoRequestListener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the default constructor: an already-attached Java object is kept.
			if (Handle != IntPtr.Zero)
				return;
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((onDoRequestListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onDoRequestListener).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
	_members.InstanceMethods.FinishCreateInstance ("(Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;)V", this, __args);
		} finally {
			// Keeps the managed listener reachable until the Java constructor returns; otherwise
			// the collector could finalize it and free the handle that was passed in.
			global::System.GC.KeepAlive (onDoRequestListener);
		}
		}

		/// <summary>
		/// Lazily created delegate that Java calls when a managed subclass overrides the listener
		/// getter; the Register attribute on the getter names the method that supplies it.
		/// </summary>
		static Delegate cb_getOnDoRequestListener;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only on first request and reuses it afterward; JNINativeWrapper
		/// wraps it so managed exceptions are handled before they cross back into Java.
		/// </summary>
		static Delegate GetGetOnDoRequestListenerHandler ()
		{
			if (cb_getOnDoRequestListener == null)
				cb_getOnDoRequestListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOnDoRequestListener);
			return cb_getOnDoRequestListener;
		}

		/// <summary>
		/// Entry point for Java calls to getOnDoRequestListener on a managed subclass: it finds the
		/// managed peer for the Java this and reads the virtual property, so the override runs.
		/// </summary>
		static IntPtr n_GetOnDoRequestListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.NetworkManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a reference it can use after return, so the managed listener is turned
			// into a new local JNI reference; a null listener gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.OnDoRequestListener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setOnDoRequestListener on a managed subclass, created
		/// the same lazy way as the getter's.
		/// </summary>
		static Delegate cb_setOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_;
#pragma warning disable 0169
		static Delegate GetSetOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_Handler ()
		{
			if (cb_setOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_ == null)
				cb_setOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_);
			return cb_setOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_;
		}

		/// <summary>
		/// Java-to-managed bridge for the setter: both the target and the argument are mapped back
		/// to their managed peers without taking ownership of Java's references.
		/// </summary>
		static void n_SetOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onDoRequestListener)
		{
			global::Com.Dravavex.Library.Networkv2.NetworkManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java listener with no managed peer is wrapped in IOnDoRequestListenerInvoker, the
			// type named in the interface's Register attribute.
			global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener p0 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener> (native_onDoRequestListener, JniHandleOwnership.DoNotTransfer);
			__this.OnDoRequestListener = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/method[@name='getOnDoRequestListener' and count(parameter)=0]"
		public virtual unsafe global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener OnDoRequestListener {
			// The third Register argument names the handler method above; it is used only when a
			// managed subclass overrides this property.
			[Register ("getOnDoRequestListener", "()Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;", "GetGetOnDoRequestListenerHandler")]
			get {
				const string __id = "getOnDoRequestListener.()Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;";
			try {
				// A virtual invoke, so a Java subclass's override of getOnDoRequestListener also
				// applies.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetObject, which frees or
				// keeps it; it yields an existing managed peer if there is one, otherwise a new
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			[Register ("setOnDoRequestListener", "(Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;)V", "GetSetOnDoRequestListener_Lcom_dravavex_library_networkv2_NetworkManager_OnDoRequestListener_Handler")]
			set {
				const string __id = "setOnDoRequestListener.(Lcom/dravavex/library/networkv2/NetworkManager$OnDoRequestListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the listener's Java handle; null clears the Java field.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener alive across the JNI call so its handle stays valid.
				global::System.GC.KeepAlive (value);
			}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to doRequest on a managed subclass; the long name encodes
		/// the Java parameter types.
		/// </summary>
		static Delegate cb_doRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_;
#pragma warning disable 0169
		static Delegate GetDoRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_Handler ()
		{
			if (cb_doRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ == null)
				cb_doRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLILL_V) n_DoRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_);
			return cb_doRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_;
		}

		/// <summary>
		/// Java-to-managed bridge for doRequest: the Java string is copied into a managed string,
		/// and the request and callback are mapped to their managed peers before the virtual
		/// DoRequest runs.
		/// </summary>
		static void n_DoRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ibgNetworkWorker, int requestType, IntPtr native_request, IntPtr native__callback)
		{
			global::Com.Dravavex.Library.Networkv2.NetworkManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java string reference owned by the caller; only its
			// characters are copied.
			string p0 = JNIEnv.GetString (native_ibgNetworkWorker, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.Networkv2.Request.Request p2 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks p3 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.DoRequest (p0, requestType, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/method[@name='doRequest' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='com.dravavex.library.networkv2.request.Request'] and parameter[4][@type='com.dravavex.library.networkv2.request.Request.Callbacks']]"
		[Register ("doRequest", "(Ljava/lang/String;ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V", "GetDoRequest_Ljava_lang_String_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_Handler")]
		public virtual unsafe void DoRequest (string ibgNetworkWorker, int requestType, global::Com.Dravavex.Library.Networkv2.Request.Request request, global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks callback)
		{
			const string __id = "doRequest.(Ljava/lang/String;ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V";
			// A new Java string is made for every call; it is a local reference, so it must be
			// freed before returning or long call chains could exhaust the local reference table.
			IntPtr native_ibgNetworkWorker = JNIEnv.NewString (ibgNetworkWorker);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_ibgNetworkWorker);
				// The int goes through unchanged; its meaning is set on the Java side.
				__args [1] = new JniArgumentValue (requestType);
				__args [2] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Four arguments in Java order: string, int, request, callback; their order must
				// match the signature in __id.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			// Frees the string in finally so it is released even if the Java method throws; the
			// other two arguments are borrowed handles and need only KeepAlive.
			JNIEnv.DeleteLocalRef (native_ibgNetworkWorker);
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to doRequestOnSameThread on a managed subclass.
		/// </summary>
		static Delegate cb_doRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_;
#pragma warning disable 0169
		static Delegate GetDoRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_Handler ()
		{
			if (cb_doRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ == null)
				cb_doRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_DoRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_);
			return cb_doRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_;
		}

		/// <summary>
		/// Java-to-managed bridge for doRequestOnSameThread; it maps the request and callback to
		/// managed peers and passes the int through.
		/// </summary>
		static void n_DoRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_ (IntPtr jnienv, IntPtr native__this, int requestType, IntPtr native_request, IntPtr native__callback)
		{
			global::Com.Dravavex.Library.Networkv2.NetworkManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.Networkv2.Request.Request p1 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (native_request, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks p2 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.DoRequestOnSameThread (requestType, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/method[@name='doRequestOnSameThread' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='com.dravavex.library.networkv2.request.Request'] and parameter[3][@type='com.dravavex.library.networkv2.request.Request.Callbacks']]"
		[Register ("doRequestOnSameThread", "(ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V", "GetDoRequestOnSameThread_ILcom_dravavex_library_networkv2_request_Request_Lcom_dravavex_library_networkv2_request_Request_Callbacks_Handler")]
		public virtual unsafe void DoRequestOnSameThread (int requestType, global::Com.Dravavex.Library.Networkv2.Request.Request request, global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks callback)
		{
			// Like DoRequest but without the string argument, so no local reference has to be
			// created or freed here.
			const string __id = "doRequestOnSameThread.(ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (requestType);
			__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (request);
			global::System.GC.KeepAlive (callback);
		}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/method[@name='isOnline' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isOnline", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsOnline (global::Android.Content.Context context)
		{
			// Static method, so it is called on the class itself with no instance handle; a null
			// context is sent as Java null.
			const string __id = "isOnline.(Landroid/content/Context;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The Java boolean result comes back as a managed bool with no further conversion.
			var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			return __rm;
		} finally {
			global::System.GC.KeepAlive (context);
		}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/interface[@name='NetworkManager.OnDoRequestListener']"
		[Register ("com/dravavex/library/networkv2/NetworkManager$OnDoRequestListener", "", "Com.Dravavex.Library.Networkv2.NetworkManager/IOnDoRequestListenerInvoker")]
		public interface IOnDoRequestListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/interface[@name='NetworkManager.OnDoRequestListener']/method[@name='onComplete' and count(parameter)=0]"
			[Register ("onComplete", "()V", "GetOnCompleteHandler:Com.Dravavex.Library.Networkv2.NetworkManager/IOnDoRequestListenerInvoker, WelvaDex")]
			void OnComplete ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/interface[@name='NetworkManager.OnDoRequestListener']/method[@name='onRequestStarted' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.request.Request']]"
			[Register ("onRequestStarted", "(Lcom/dravavex/library/networkv2/request/Request;)V", "GetOnRequestStarted_Lcom_dravavex_library_networkv2_request_Request_Handler:Com.Dravavex.Library.Networkv2.NetworkManager/IOnDoRequestListenerInvoker, WelvaDex")]
			void OnRequestStarted (global::Com.Dravavex.Library.Networkv2.Request.Request p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']/interface[@name='NetworkManager.OnDoRequestListener']/method[@name='onStart' and count(parameter)=0]"
			[Register ("onStart", "()V", "GetOnStartHandler:Com.Dravavex.Library.Networkv2.NetworkManager/IOnDoRequestListenerInvoker, WelvaDex")]
			void OnStart ();
 		}

		/// <summary>
		/// Managed wrapper for a Java object that implements the listener interface but has no
		/// managed peer; DoNotGenerateAcw means no Java class is produced for it.
		/// </summary>
		[Register ("com/dravavex/library/networkv2/NetworkManager$OnDoRequestListener", DoNotGenerateAcw=true)]
		internal class IOnDoRequestListenerInvoker : global::Java.Lang.Object, IOnDoRequestListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/networkv2/NetworkManager$OnDoRequestListener", typeof (IOnDoRequestListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's own runtime class; each instance keeps one
			/// and hides the outer class's static class_ref inside this type.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for a Java listener handle, reusing an existing wrapper
			/// when there is one.
			/// </summary>
			public static IOnDoRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDoRequestListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that does not implement the listener
			/// interface is rejected with InvalidCastException before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dravavex.library.networkv2.NetworkManager.OnDoRequestListener"));
				return handle;
			}

			/// <summary>
			/// Frees the per-instance class reference; zeroing it afterward makes a second Dispose
			/// skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base constructor call, so an invalid handle throws before
			/// this body executes.
			/// </summary>
			public IOnDoRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one so it outlives this call,
				// then the local is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onComplete;
#pragma warning disable 0169
			static Delegate GetOnCompleteHandler ()
			{
				if (cb_onComplete == null)
					cb_onComplete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnComplete);
				return cb_onComplete;
			}

			static void n_OnComplete (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onComplete method ID; zero means not looked up yet.
			/// </summary>
			IntPtr id_onComplete;
			public unsafe void OnComplete ()
			{
				// The ID is resolved against the object's actual class, so it is found even when
				// the implementation is a subclass of the interface.
				if (id_onComplete == IntPtr.Zero)
					id_onComplete = JNIEnv.GetMethodID (class_ref, "onComplete", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onComplete);
			}

			static Delegate cb_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_;
#pragma warning disable 0169
			static Delegate GetOnRequestStarted_Lcom_dravavex_library_networkv2_request_Request_Handler ()
			{
				if (cb_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_ == null)
					cb_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRequestStarted_Lcom_dravavex_library_networkv2_request_Request_);
				return cb_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_;
			}

			static void n_OnRequestStarted_Lcom_dravavex_library_networkv2_request_Request_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Dravavex.Library.Networkv2.Request.Request p0 = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRequestStarted (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method ID for onRequestStarted, resolved on first call.
			/// </summary>
			IntPtr id_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_;
			public unsafe void OnRequestStarted (global::Com.Dravavex.Library.Networkv2.Request.Request p0)
			{
				if (id_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_ == IntPtr.Zero)
					id_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_ = JNIEnv.GetMethodID (class_ref, "onRequestStarted", "(Lcom/dravavex/library/networkv2/request/Request;)V");
				// One JValue slot holds the request's Java reference for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onRequestStarted_Lcom_dravavex_library_networkv2_request_Request_, __args);
			}

			static Delegate cb_onStart;
#pragma warning disable 0169
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStart);
				return cb_onStart;
			}

			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}
#pragma warning restore 0169

			IntPtr id_onStart;
			public unsafe void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onStart);
			}
		}

		/// <summary>
		/// Event data for RequestStarted; it carries the request received from Java as P0.
		/// </summary>
		public class RequestStartedEventArgs : global::System.EventArgs
		{
			public RequestStartedEventArgs (global::Com.Dravavex.Library.Networkv2.Request.Request p0)
			{
				this.p0 = p0;
			}
			global::Com.Dravavex.Library.Networkv2.Request.Request p0;
			public global::Com.Dravavex.Library.Networkv2.Request.Request P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Registered under its own Java class name, so Java sees a real class that implements the
		/// listener interface and forwards each call to this managed object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/dravavex/library/networkv2/NetworkManager_OnDoRequestListenerImplementor")]
		internal sealed class IOnDoRequestListenerImplementor : global::Java.Lang.Object, IOnDoRequestListener {

			/// <summary>
			/// Object given as sender to every event handler; it is the NetworkManager that created
			/// this implementor.
			/// </summary>
			object sender;
			public global::System.EventHandler OnCompleteHandler;
			public global::System.EventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.RequestStartedEventArgs> OnRequestStartedHandler;
			public global::System.EventHandler OnStartHandler;

			/// <summary>
			/// The Java instance is allocated before the base constructor runs and is owned by this
			/// wrapper through TransferLocalRef.
			/// </summary>
			public IOnDoRequestListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dravavex/library/networkv2/NetworkManager_OnDoRequestListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor only after the managed peer exists, so Java calls made
				// during construction already have a target.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnComplete ()
			{
				// Copying the delegate to a local first means a handler removed on another thread
				// between the null check and the call cannot cause a null dereference; the same
				// pattern is used in the next two methods.
				global::System.EventHandler handler = OnCompleteHandler;
				if (handler != null)
					handler (this.sender, new global::System.EventArgs ());
			}

			public void OnRequestStarted (global::Com.Dravavex.Library.Networkv2.Request.Request p0)
			{
				global::System.EventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.RequestStartedEventArgs> handler = OnRequestStartedHandler;
				if (handler != null)
					handler (this.sender, new global::Com.Dravavex.Library.Networkv2.NetworkManager.RequestStartedEventArgs (p0));
			}

			public void OnStart ()
			{
				global::System.EventHandler handler = OnStartHandler;
				if (handler != null)
					handler (this.sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Used when an event handler is removed: true only when all three handler fields are
			/// null, which tells the event code it can clear the Java listener.
			/// </summary>
			internal static bool __IsEmpty (IOnDoRequestListenerImplementor value)
			{
				return value.OnCompleteHandler == null && value.OnRequestStartedHandler == null && value.OnStartHandler == null;
			}
		}


		// Metadata.xml XPath event reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']"
		public event global::System.EventHandler Complete {
			// On the first subscription to any of the three events an implementor is created and
			// set as OnDoRequestListener; later subscriptions reuse it while the weak reference
			// still points to it, and the handler is added to its OnCompleteHandler field.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						__CreateIOnDoRequestListenerImplementor,
						(w) => OnDoRequestListener = w,
						(h) => h.OnCompleteHandler += value);
			}
			// Removes the handler from the implementor; once __IsEmpty reports that no handlers
			// remain for any of the three events, the Java listener is set to null.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor.__IsEmpty,
						(w) => OnDoRequestListener = null,
						(h) => h.OnCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Weak reference to the one implementor shared by Complete, RequestStarted and Start; this
		/// class keeps no strong reference to it.
		/// </summary>
		WeakReference weak_implementor___SetOnDoRequestListener;
		// Metadata.xml XPath event reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']"
		public event global::System.EventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.RequestStartedEventArgs> RequestStarted {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						__CreateIOnDoRequestListenerImplementor,
						(w) => OnDoRequestListener = w,
						(h) => h.OnRequestStartedHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor.__IsEmpty,
						(w) => OnDoRequestListener = null,
						(h) => h.OnRequestStartedHandler -= value);
			}
		}

		// Metadata.xml XPath event reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']"
		public event global::System.EventHandler Start {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						__CreateIOnDoRequestListenerImplementor,
						(w) => OnDoRequestListener = w,
						(h) => h.OnStartHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListener, global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor>(
						ref weak_implementor___SetOnDoRequestListener,
						global::Com.Dravavex.Library.Networkv2.NetworkManager.IOnDoRequestListenerImplementor.__IsEmpty,
						(w) => OnDoRequestListener = null,
						(h) => h.OnStartHandler -= value);
			}
		}

		// Metadata.xml XPath event manager reference: path="/api/package[@name='com.dravavex.library.networkv2']/class[@name='NetworkManager']"
		IOnDoRequestListenerImplementor __CreateIOnDoRequestListenerImplementor ()
		{
			// Factory passed to the event helper; the implementor uses this manager as the sender
			// for every event it raises.
			return new IOnDoRequestListenerImplementor (this);
		}

	}
}
