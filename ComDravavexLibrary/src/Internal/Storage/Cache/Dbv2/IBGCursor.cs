// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Internal.Storage.Cache.Dbv2 {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGCursor']"
	[global::Android.Runtime.Register ("com/dravavex/library/internal/storage/cache/dbv2/IBGCursor", DoNotGenerateAcw=true)]
	public partial class IBGCursor : global::Java.Lang.Object {
		/// <summary>
		/// Static peer members for the Java IBGCursor class, shared by all members here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/internal/storage/cache/dbv2/IBGCursor", typeof (IBGCursor));

		/// <summary>
		/// Returns the JNI class handle kept by _members, hiding any inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base this class's peer members so lookups it makes go to IBGCursor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the base which Java class and managed type count as this exact
		/// binding when it checks an instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// typeof(IBGCursor), from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected constructor for wrapping an existing Java object; subclasses chain to it,
		/// passing the reference and how it is owned.
		/// </summary>
		protected IBGCursor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
