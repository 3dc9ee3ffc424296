/*
 * Lets managed code call the Java class com.dravavex.library.DravavexNetworkJob through JNI, and
 * lets managed subclasses override its Java methods. Outbound calls such as EnqueueJob pack their
 * arguments and invoke the Java method by its name and signature. Inbound calls from Java reach
 * the static n_ callbacks, which the Register attributes find through the Get...Handler methods;
 * each callback resolves the managed peer and calls its override. DravavexNetworkJobInvoker
 * supplies a concrete type for Java instances, because DravavexNetworkJob is abstract. All of this
 * shares one static _members table keyed by the Java class name.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexNetworkJob']"
	[global::Android.Runtime.Register ("com/dravavex/library/DravavexNetworkJob", DoNotGenerateAcw=true)]
	public abstract class DravavexNetworkJob : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class reference and the method IDs looked up by the "name.signature"
		/// strings below. It is shared by every instance, so each method is resolved once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/DravavexNetworkJob", typeof (DravavexNetworkJob));

		/// <summary>
		/// Returns the JNI handle of the Java class. ThresholdClass hands it to the base Object.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given JNI reference or leaves it with the caller.
		/// </summary>
		protected DravavexNetworkJob (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexNetworkJob']/constructor[@name='DravavexNetworkJob' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DravavexNetworkJob () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object came first and this peer is being
			// attached to it; building a second Java object would orphan the first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass be created through its own Java
			// counterpart, not the bare base class, using the no-argument "()V" constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes this wrapper own the new local reference, so nothing else
			// releases it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);

			// Completes construction only after SetHandle, so the Java side already sees a live
			// peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the marshaling delegate so it is built at most once, the first time the runtime
		/// asks for this handler.
		/// </summary>
		static Delegate cb_enqueueJob_Ljava_lang_String_Ljava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetEnqueueJob_Ljava_lang_String_Ljava_lang_Runnable_Handler ()
		{
			if (cb_enqueueJob_Ljava_lang_String_Ljava_lang_Runnable_ == null)
				cb_enqueueJob_Ljava_lang_String_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_EnqueueJob_Ljava_lang_String_Ljava_lang_Runnable_);
			return cb_enqueueJob_Ljava_lang_String_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Java calls this when enqueueJob runs on an object with a managed peer. DoNotTransfer is
		/// used because the incoming references belong to the Java caller and must not be freed
		/// here.
		/// </summary>
		static void n_EnqueueJob_Ljava_lang_String_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_identifier, IntPtr native_runnable)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexNetworkJob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var identifier = Android.Runtime.JNIEnv.GetString (native_identifier, JniHandleOwnership.DoNotTransfer);
			var runnable = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_runnable, JniHandleOwnership.DoNotTransfer);
			__this.EnqueueJob (identifier, runnable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexNetworkJob']/method[@name='enqueueJob' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Runnable']]"
		[Register ("enqueueJob", "(Ljava/lang/String;Ljava/lang/Runnable;)V", "GetEnqueueJob_Ljava_lang_String_Ljava_lang_Runnable_Handler")]
		protected virtual unsafe void EnqueueJob (string identifier, global::Java.Lang.IRunnable runnable)
		{
			// NewString creates a JNI local reference that must be deleted in the finally block;
			// repeated calls would otherwise fill the local reference table.
			IntPtr native_identifier = JNIEnv.NewString (identifier);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_identifier);
				// A null runnable is sent as a null Java reference rather than throwing.
				__args [1] = new JniArgumentValue ((runnable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) runnable).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("enqueueJob.(Ljava/lang/String;Ljava/lang/Runnable;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_identifier);
				// Keeps the runnable's wrapper reachable until the Java call returns, so its Java
				// reference is not released mid-call.
				global::System.GC.KeepAlive (runnable);
			}
		}

		/// <summary>
		/// Lazily created delegate for the start callback, built once and reused.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Routes a Java call to start into the managed Start override of the peer object.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexNetworkJob> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexNetworkJob']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public abstract void Start ();

	}

	/// <summary>
	/// Registered under the same Java class name, so Java instances lacking a more specific managed
	/// type can be wrapped by this concrete class.
	/// </summary>
	[global::Android.Runtime.Register ("com/dravavex/library/DravavexNetworkJob", DoNotGenerateAcw=true)]
	internal class DravavexNetworkJobInvoker : DravavexNetworkJob {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/DravavexNetworkJob", typeof (DravavexNetworkJobInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		public DravavexNetworkJobInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexNetworkJob']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public override unsafe void Start ()
		{
			// Dispatches start through the Java method table, reaching the Java object's own
			// implementation.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("start.()V", this, null);
		}

	}
}
