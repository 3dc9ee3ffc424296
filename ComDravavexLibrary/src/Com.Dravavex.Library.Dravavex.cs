// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library']/class[@name='Dravavex']"
	[global::Android.Runtime.Register ("com/dravavex/library/Dravavex", DoNotGenerateAcw=true)]
	public sealed partial class Dravavex : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all members: ties the slash-separated JNI name of the Java class to this
		/// managed type and does their lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/Dravavex", typeof (Dravavex));

		/// <summary>
		/// JNI handle of the Java class held by _members; new hides any inherited member of that
		/// name.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's _members, so calls it makes reach the Java
		/// Dravavex class.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the passed
		/// reference or makes its own.
		/// </summary>
		internal Dravavex (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/class[@name='Dravavex']/method[@name='show' and count(parameter)=0]"
		[Register ("show", "()V", "")]
		public static unsafe void Show ()
		{
			// Key is the Java name plus JNI signature; "()V" means no parameters and a void
			// return.
			const string __id = "show.()V";
			try {
				// Null because there are no arguments to marshal.
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}
	}
}
