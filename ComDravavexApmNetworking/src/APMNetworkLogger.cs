/*
 * Exposes a Java class to managed code over JNI: managed calls to the two stack-trace checks
 * become Java virtual calls, and Java calls to those methods on managed subclasses come back
 * through registered static callbacks. All members share the static _members table, which resolves
 * the Java class and its method IDs by JNI signature. Each check copies a managed
 * StackTraceElement array into a local Java array, invokes the Java method, then copies the
 * elements back and frees the local reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Apm.Networking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.apm.networking']/class[@name='APMNetworkLogger']"
	[global::Android.Runtime.Register ("com/dravavex/apm/networking/APMNetworkLogger", DoNotGenerateAcw=true)]
	public class APMNetworkLogger : global::Java.Lang.Object {


		/// <summary>
		/// Raw JNI handle of the Java class held by _members.
		/// </summary>
		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// it.
		/// </summary>
		protected APMNetworkLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type; every lookup and invocation below goes through it, keyed by name
		/// plus JNI signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dravavex/apm/networking/APMNetworkLogger", typeof (APMNetworkLogger));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.apm.networking']/class[@name='APMNetworkLogger']/constructor[@name='APMNetworkLogger' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe APMNetworkLogger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The Java object is created for the actual runtime type, so a subclass gets its own
			// Java peer; SetHandle then owns the returned local reference, and
			// FinishCreateInstance completes construction with this wrapper attached.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate handed to the Java side so calls reach the managed method.
		/// </summary>
		static Delegate cb_isCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_;
#pragma warning disable 0169
		static Delegate GetIsCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_Handler ()
		{
			// Built lazily without a lock; concurrent first calls may each build one, and the last
			// assignment wins.
			if (cb_isCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_ == null)
				cb_isCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_);
			return cb_isCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_;
		}

		/// <summary>
		/// Wraps the Java receiver and array without taking ownership, runs the managed method
		/// (overrides included), then writes elements back into the Java array.
		/// </summary>
		static bool n_IsCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Apm.Networking.APMNetworkLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (global::Java.Lang.StackTraceElement[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.StackTraceElement));
			var __ret = __this.IsCalledFromFlutterSdk (p0);
			// A null Java array maps to null, so nothing is copied back.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.apm.networking']/class[@name='APMNetworkLogger']/method[@name='isCalledFromFlutterSdk' and count(parameter)=1 and parameter[1][@type='java.lang.StackTraceElement[]']]"
		[Register ("isCalledFromFlutterSdk", "([Ljava/lang/StackTraceElement;)Z", "GetIsCalledFromFlutterSdk_arrayLjava_lang_StackTraceElement_Handler")]
		public virtual unsafe bool IsCalledFromFlutterSdk (global::Java.Lang.StackTraceElement[] p0)
		{
			// NewArray copies the managed elements into a new local Java array, which the finally
			// block deletes because local references are limited.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual invocation lets a Java-side override run.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCalledFromFlutterSdk.([Ljava/lang/StackTraceElement;)Z", this, __args);
				return __rm;
			} finally {
				// Copy-back mirrors any element changes made on the Java side into p0.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the native call and copy-back finish.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the second check, built the same way as the first.
		/// </summary>
		static Delegate cb_isCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_;
#pragma warning disable 0169
		static Delegate GetIsCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_Handler ()
		{
			if (cb_isCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_ == null)
				cb_isCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_);
			return cb_isCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_;
		}

		/// <summary>
		/// Same flow as the first callback: wrap, run the managed method, copy elements back.
		/// </summary>
		static bool n_IsCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Apm.Networking.APMNetworkLogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = (global::Java.Lang.StackTraceElement[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.StackTraceElement));
			var __ret = __this.IsCalledFromReactNativeSdk (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.apm.networking']/class[@name='APMNetworkLogger']/method[@name='isCalledFromReactNativeSdk' and count(parameter)=1 and parameter[1][@type='java.lang.StackTraceElement[]']]"
		[Register ("isCalledFromReactNativeSdk", "([Ljava/lang/StackTraceElement;)Z", "GetIsCalledFromReactNativeSdk_arrayLjava_lang_StackTraceElement_Handler")]
		public virtual unsafe bool IsCalledFromReactNativeSdk (global::Java.Lang.StackTraceElement[] p0)
		{
			// Local Java array that the finally block deletes when p0 is not null.
			var native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Only the method name and signature differ from the first check.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCalledFromReactNativeSdk.([Ljava/lang/StackTraceElement;)Z", this, __args);
				return __rm;
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable through the call and copy-back.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
