// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Core.Eventbus.Coreeventbus {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.core.eventbus.coreeventbus']/class[@name='SDKCoreEvent']"
	[global::Android.Runtime.Register ("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEvent", DoNotGenerateAcw=true)]
	public partial class SDKCoreEvent : global::Java.Lang.Object {
		/// <summary>
		/// One static XAPeerMembers for the class, built from the JNI name of the Java class and
		/// typeof(SDKCoreEvent); the members below read their handles and types from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEvent", typeof (SDKCoreEvent));

		/// <summary>
		/// Returns the JNI class handle from _members, hiding any inherited class_ref for code in
		/// this assembly.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overridden so the base object uses this class's JNI lookups rather than those of
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Handle and type the base compares an instance against; since the class is not sealed, a
		/// managed subclass can differ from them.
		/// </summary>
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
		/// Protected, so managed subclasses can also wrap an existing Java reference; transfer
		/// decides who owns it.
		/// </summary>
		protected SDKCoreEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
