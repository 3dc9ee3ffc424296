/*
 * Gives managed code access to two static Java routines on one class: one returns a byte array and
 * the other a string. Both take no arguments and look up their Java method in the shared _members
 * table by "name.signature" key. Each then converts the Java result to a managed value, releasing
 * the Java local reference afterwards. No object is needed to use either one.
 */
using System;
using Android.Runtime;

namespace Com.Dravavex.Library.Encryption.IV {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.encryption.iv']/class[@name='StaticIVProvider']"
	[global::Android.Runtime.Register ("com/dravavex/library/encryption/iv/StaticIVProvider", DoNotGenerateAcw=true)]
	public sealed class StaticIVProvider : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java reference; since both members are static, callers never need an
		/// object of this type.
		/// </summary>
		internal StaticIVProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Peer member table for the Java class; its class handle also backs class_ref and
		/// ThresholdClass.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/encryption/iv/StaticIVProvider", typeof (StaticIVProvider));

		[Register ("a", "()[B", "")]
		public static unsafe byte [] A ()
		{
			const string __id = "a.()[B";
			// Passes null as the argument array because the Java method takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		public static unsafe string IVString {
			[Register ("getIVString", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getIVString.()Ljava/lang/String;";
				// Every read of IVString makes a fresh JNI call, and the result is not cached on
				// the managed side.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
