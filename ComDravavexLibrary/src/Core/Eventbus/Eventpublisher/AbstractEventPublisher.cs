/*
 * Exposes a Java publisher class to managed code through JNI. Each managed call (Post, PostError,
 * Subscribe) packs its one argument into a JniArgumentValue and invokes the Java method with the
 * matching signature on the peer object. The static n_ methods run the other way: when Java calls
 * one of these methods on a managed subclass, they wrap the raw handles and dispatch to the
 * managed virtual method, so overrides run. The Get…Handler methods, named in the Register
 * attributes, build those callback delegates on first request and cache them. Every member
 * resolves methods and the class handle through one static _members table bound to the Java class
 * name.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dravavex.Library.Core.Eventbus.Eventpublisher {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/class[@name='AbstractEventPublisher']"
	[global::Android.Runtime.Register ("com/dravavex/library/core/eventbus/eventpublisher/AbstractEventPublisher", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public abstract class AbstractEventPublisher : global::Java.Lang.Object, global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.IEventPublisher {
		// Returns the JNI class handle held by _members; "new" hides the inherited member of the
		// same name.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is added automatically to the bottom of the current run of constructors.
		protected AbstractEventPublisher (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/class[@name='AbstractEventPublisher']/constructor[@name='AbstractEventPublisher' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractEventPublisher () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer) {
			// A non-zero handle means a Java peer was already bound while the base constructor
			// ran, so a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// The three steps must stay in this order: create the Java instance for the runtime
			// type, so a subclass gets its own Java type; take ownership of its local reference
			// through SetHandle; then run the "()V" constructor on the now-bound object.
			global::Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Cached callback delegate; stays null until GetPost_Ljava_lang_Object_Handler is first
		// called.
		static Delegate cb_post_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetPost_Ljava_lang_Object_Handler ()
		{
			// Built on first request and reused on later requests.
			if (cb_post_Ljava_lang_Object_ == null)
				cb_post_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Post_Ljava_lang_Object_);
			return cb_post_Ljava_lang_Object_;
		}

		// Entry point from Java; both handles are wrapped with DoNotTransfer because the
		// references belong to the Java caller, and the virtual Post call lets a managed override
		// run.
		static void n_Post_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
		{
			global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object e = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_e, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Post (e);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/class[@name='AbstractEventPublisher']/method[@name='post' and count(parameter)=1 and parameter[1][@type='T']]"
		[global::Android.Runtime.Register ("post", "(Ljava/lang/Object;)V", "GetPost_Ljava_lang_Object_Handler")]
		public unsafe virtual void Post (global::Java.Lang.Object e)
		{
			// A local reference is created here, so the finally block must delete it even if the
			// Java call throws.
			IntPtr native_e = global::Android.Runtime.JNIEnv.ToLocalJniHandle (e);
			try {
				// One stack slot, matching the single parameter in the "(Ljava/lang/Object;)V"
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_e);
				// A virtual invoke, so Java picks the implementation from the peer's actual
				// runtime class.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("post.(Ljava/lang/Object;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_e);
				// Keeps e reachable until the Java call returns, so its peer is not collected
				// while the native handle is in use.
				global::System.GC.KeepAlive (e);
			}
		}

		// Cached callback delegate for postError, filled lazily like the one for post.
		static Delegate cb_postError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetPostError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_postError_Ljava_lang_Throwable_ == null)
				cb_postError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PostError_Ljava_lang_Throwable_);
			return cb_postError_Ljava_lang_Throwable_;
		}

		// Same pattern as n_Post_Ljava_lang_Object_: wrap the handles without taking ownership,
		// then dispatch to the virtual PostError.
		static void n_PostError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_throwable)
		{
			global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable throwable = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_throwable, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PostError (throwable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/class[@name='AbstractEventPublisher']/method[@name='postError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("postError", "(Ljava/lang/Throwable;)V", "GetPostError_Ljava_lang_Throwable_Handler")]
		public unsafe virtual void PostError (global::Java.Lang.Throwable throwable)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Unlike Post, the existing handle is passed directly and no local reference is
				// made, so there is nothing to delete afterwards; a null throwable becomes
				// IntPtr.Zero.
				__args [0] = new JniArgumentValue (throwable == null ? IntPtr.Zero : throwable.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("postError.(Ljava/lang/Throwable;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (throwable);
			}
		}

		// Cached callback delegate for subscribe; its marshal type (_JniMarshal_PPL_L) returns a
		// handle, because subscribe returns an object.
		static Delegate cb_subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_;
#pragma warning disable 0169
		static Delegate GetSubscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_Handler ()
		{
			if (cb_subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_ == null)
				cb_subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_);
			return cb_subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_;
		}

		// The managed result is turned into a new local reference, which is handed back to the
		// Java caller as the return value.
		static IntPtr n_Subscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subscriber)
		{
			global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.AbstractEventPublisher> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.ISubscriber subscriber = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.ISubscriber> (native_subscriber, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Subscribe (subscriber));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/class[@name='AbstractEventPublisher']/method[@name='subscribe' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.core.eventbus.eventpublisher.Subscriber']]"
		[global::Android.Runtime.Register ("subscribe", "(Lcom/dravavex/library/core/eventbus/eventpublisher/Subscriber;)Lcom/dravavex/library/core/eventbus/eventpublisher/Unsubscribable;", "GetSubscribe_Lcom_dravavex_library_core_eventbus_eventpublisher_Subscriber_Handler")]
		public unsafe virtual global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.IUnsubscribable Subscribe (global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.ISubscriber subscriber)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// ISubscriber is an interface, so the cast to Java.Lang.Object is needed to read
				// its Handle; a null subscriber is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue (subscriber == null ? IntPtr.Zero : ((global::Java.Lang.Object) subscriber).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("subscribe.(Lcom/dravavex/library/core/eventbus/eventpublisher/Subscriber;)Lcom/dravavex/library/core/eventbus/eventpublisher/Unsubscribable;", this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.IUnsubscribable> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (subscriber);
			}
		}

		// Shared by every instance and by all of the members above; it resolves method IDs by
		// their "name.signature" strings against this Java class.
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dravavex/library/core/eventbus/eventpublisher/AbstractEventPublisher", typeof (AbstractEventPublisher));

	}

	/// <summary>
	/// Concrete subclass that lets the abstract type be instantiated from an existing Java handle,
	/// using the (IntPtr, JniHandleOwnership) constructor.
	/// </summary>
	[global::Android.Runtime.Register ("com/dravavex/library/core/eventbus/eventpublisher/AbstractEventPublisher", DoNotGenerateAcw=true)]
	internal class AbstractEventPublisherInvoker : AbstractEventPublisher {

		public AbstractEventPublisherInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A separate table bound to the same Java class, so ThresholdType reports the invoker type
		/// rather than the abstract base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/dravavex/library/core/eventbus/eventpublisher/AbstractEventPublisher", typeof (AbstractEventPublisherInvoker));
	}
}
#pragma warning restore 1591
