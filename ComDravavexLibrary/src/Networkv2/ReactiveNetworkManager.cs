/*
 * Wraps a Java class as a managed object. A static member table, keyed on the Java class name,
 * supplies the Java class handle and managed type that the overrides report. The parameterless
 * constructor uses that table to create a new Java object and attach its handle. The (IntPtr,
 * JniHandleOwnership) constructor wraps an existing Java object instead. Beyond construction, no
 * members of the Java class are exposed.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;
using System.ComponentModel;
using Android.Telephony;
using Java.Lang.Annotation;

namespace Com.Dravavex.Library.Networkv2 {
	[Register ("com/dravavex/library/networkv2/ReactiveNetworkManager", DoNotGenerateAcw=true)]
	public class ReactiveNetworkManager : global::Java.Lang.Object {
		/// <summary>
		/// Returns the same Java class handle as ThresholdClass, taken from the shared member
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is not currently aware of base type references. This has been reported to the runtime team and will be addressed in the future.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is not currently aware of base type references. This has been reported to the runtime team and will be addressed in the future.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimming is not currently aware of base type references. This has been reported to the runtime team and will be addressed in the future.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this object takes ownership
		/// of that handle.
		/// </summary>
		protected ReactiveNetworkManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This static field is set before any instance exists, and every JNI lookup in this class
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dravavex/library/networkv2/ReactiveNetworkManager", typeof (ReactiveNetworkManager));

		[Register (".ctor", "()V", "")]
		public unsafe ReactiveNetworkManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java object is already attached, so a second one is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Creation happens in two steps with the "()V" signature: the Java object is
				// allocated, its local reference is handed to this object, and then construction
				// is finished.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
