/*
 * Declares the managed form of the Java interface com.dravavex.library.util.memory.Action, with
 * its two no-argument callbacks onAffirmed and onDenied, and the IActionInvoker class that stands
 * in for Java objects implementing it. When Java hands over an Action with no managed peer,
 * IActionInvoker wraps it. Its constructor checks the object's type and keeps a global reference
 * to the object's class, and each method call looks up and caches its method ID against that class
 * before calling through JNI. When a managed class implements IAction, Java reaches it through the
 * handler methods named in the interface's Register attributes, which turn the receiver handle
 * back into the managed object and call its method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Util.Memory {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.util.memory']/interface[@name='Action']"
	[Register ("com/dravavex/library/util/memory/Action", "", "Com.Dravavex.Library.Util.Memory.IActionInvoker")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1716:Identifiers should not match keywords", Justification = "Interface name is API surface.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Naming", "CA1711:Identifiers should not have incorrect suffix", Justification = "C# prefixes interface names with 'I'.")]
	public partial interface IAction : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/interface[@name='Action']/method[@name='onAffirmed' and count(parameter)=0]"
		[Register ("onAffirmed", "()V", "GetOnAffirmedHandler:Com.Dravavex.Library.Util.Memory.IActionInvoker, WelvaDex")]
		void OnAffirmed ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/interface[@name='Action']/method[@name='onDenied' and count(parameter)=0]"
		[Register ("onDenied", "()V", "GetOnDeniedHandler:Com.Dravavex.Library.Util.Memory.IActionInvoker, WelvaDex")]
		void OnDenied ();

	}

	[global::Android.Runtime.Register ("com/dravavex/library/util/memory/Action", DoNotGenerateAcw=true)]
	internal class IActionInvoker : global::Java.Lang.Object, IAction {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/util/memory/Action", typeof (IActionInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's concrete class taken in the constructor, rather than
			// the interface class held by _members.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class; method IDs are resolved
		/// against it, and this instance owns it until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already bound to the handle or creates one; transfer decides
		/// who owns the handle afterwards.
		/// </summary>
		public static IAction? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor initializer, so a handle to an object that is not an Action
		/// is refused with InvalidCastException before the base class takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.dravavex.library.util.memory.Action'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference once and zeroes it, so a second Dispose does not delete
			// it again; the base Dispose then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only in the current JNI frame;
			// promoting it to a global one lets later calls use it, and the local one is deleted
			// right after.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		static Delegate? cb_onAffirmed;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of OnAffirmed with this type and assembly; the runtime
		/// calls it when binding a managed IAction implementation, and the delegate is built once
		/// and cached.
		/// </summary>
		static Delegate GetOnAffirmedHandler ()
		{
			if (cb_onAffirmed == null)
				cb_onAffirmed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAffirmed);
			return cb_onAffirmed;
		}

		/// <summary>
		/// Java calls this on a managed implementation; the receiver reference belongs to the
		/// caller's frame, hence DoNotTransfer.
		/// </summary>
		static void n_OnAffirmed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Util.Memory.IAction __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnAffirmed ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per invoker instance after the first call; zero means it has not been
		/// looked up yet.
		/// </summary>
		IntPtr id_onAffirmed;
		public void OnAffirmed ()
		{
			if (id_onAffirmed == IntPtr.Zero)
				id_onAffirmed = JNIEnv.GetMethodID (class_ref, "onAffirmed", "()V");
				// Runs on every call; CallVoidMethod dispatches virtually, so the Java object's
				// own onAffirmed runs.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onAffirmed);
		}

		static Delegate? cb_onDenied;
#pragma warning disable 0169
		static Delegate GetOnDeniedHandler ()
		{
			if (cb_onDenied == null)
				cb_onDenied = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDenied);
			return cb_onDenied;
		}

		/// <summary>
		/// Same pattern as n_OnAffirmed, forwarding to OnDenied on the managed object.
		/// </summary>
		static void n_OnDenied (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Util.Memory.IAction __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDenied ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance like id_onAffirmed, resolved against the concrete class on first
		/// use.
		/// </summary>
		IntPtr id_onDenied;
		public void OnDenied ()
		{
			if (id_onDenied == IntPtr.Zero)
				id_onDenied = JNIEnv.GetMethodID (class_ref, "onDenied", "()V");
				// Runs on every call, whether or not the lookup above just happened.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onDenied);
		}

	}
}
