/*
 * Binds the Java class com.dravavex.library.DravavexStateProvider to managed code. The static
 * Instance property returns the object from Java getInstance, and State reads and writes through
 * getState and setState. The static n_GetState and n_SetState callbacks let Java calls on a
 * managed subclass reach an overridden State. All members use the shared _members table to find
 * Java methods by name and signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexStateProvider']"
	[global::Android.Runtime.Register ("com/dravavex/library/DravavexStateProvider", DoNotGenerateAcw=true)]
	public class DravavexStateProvider : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and method IDs for the signatures used below, shared across all
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/DravavexStateProvider", typeof (DravavexStateProvider));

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
		/// The only constructor wraps an existing Java reference, so managed code obtains instances
		/// through Instance or from Java rather than with new.
		/// </summary>
		protected DravavexStateProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily built delegate for the getState callback, created once and reused.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Java calls this for getState on a managed peer. ToLocalJniHandle turns the managed State
		/// result into a local reference that the Java caller receives.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.DravavexStateProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexStateProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		static Delegate cb_setState_Lcom_dravavex_library_DravavexState_;
#pragma warning disable 0169
		static Delegate GetSetState_Lcom_dravavex_library_DravavexState_Handler ()
		{
			if (cb_setState_Lcom_dravavex_library_DravavexState_ == null)
				cb_setState_Lcom_dravavex_library_DravavexState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetState_Lcom_dravavex_library_DravavexState_);
			return cb_setState_Lcom_dravavex_library_DravavexState_;
		}

		/// <summary>
		/// Java calls this for setState; the incoming references stay owned by the caller, hence
		/// DoNotTransfer, before the value is assigned to the managed State.
		/// </summary>
		static void n_SetState_Lcom_dravavex_library_DravavexState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
		{
			global::Com.Dravavex.Library.DravavexStateProvider __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexStateProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dravavex.Library.DravavexState state = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexState> (native_state, JniHandleOwnership.DoNotTransfer);
			__this.State = state;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexStateProvider']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Dravavex.Library.DravavexStateProvider Instance {
			[Register ("getInstance", "()Lcom/dravavex/library/DravavexStateProvider;", "")]
			get {
				// The id pairs the method name with its JNI signature, and that pair selects the
				// Java static method.
				const string __id = "getInstance.()Lcom/dravavex/library/DravavexStateProvider;";
			try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// TransferLocalRef gives the returned wrapper ownership of the local reference
					// produced by the call.
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexStateProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='DravavexStateProvider']/method[@name='getState' and count(parameter)=0]"
		public virtual unsafe global::Com.Dravavex.Library.DravavexState State {
			[Register ("getState", "()Lcom/dravavex/library/DravavexState;", "GetGetStateHandler")]
			get {
				const string __id = "getState.()Lcom/dravavex/library/DravavexState;";
			try {
					// Virtual dispatch through Java, so a Java override of getState is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
			[Register ("setState", "(Lcom/dravavex/library/DravavexState;)V", "GetSetState_Lcom_dravavex_library_DravavexState_Handler")]
			set {
				const string __id = "setState.(Lcom/dravavex/library/DravavexState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the value's wrapper alive until setState returns, so its Java
					// reference stays valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

	}
}
