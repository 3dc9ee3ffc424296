// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.UI.Onboarding {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.ui.onboarding']/class[@name='WelcomeMessage']"
	[global::Android.Runtime.Register ("com/dravavex/library/ui/onboarding/WelcomeMessage", DoNotGenerateAcw=true)]
	public sealed partial class WelcomeMessage : global::Java.Lang.Object {
		/// <summary>
		/// Peer members for the outer WelcomeMessage Java class; the nested State below declares
		/// its own _members, which hides this one inside State.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/ui/onboarding/WelcomeMessage", typeof (WelcomeMessage));

		/// <summary>
		/// JNI class handle of WelcomeMessage, looked up through _members; new hides the class_ref
		/// inherited from Java.Lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited Java.Lang.Object calls on a WelcomeMessage go through this table and so
			// act on its Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this binding level's Java class and managed
			// type to the runtime, both from the same _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal because the class is sealed; the runtime uses it to wrap a Java WelcomeMessage,
		/// and transfer decides who frees the reference.
		/// </summary>
		internal WelcomeMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.ui.onboarding']/class[@name='WelcomeMessage.State']"
		[global::Android.Runtime.Register ("com/dravavex/library/ui/onboarding/WelcomeMessage$State", DoNotGenerateAcw=true)]
		public sealed partial class State : global::Java.Lang.Object {
			/// <summary>
			/// State's own peer members for WelcomeMessage$State, the JNI name of the nested Java
			/// class. Because it shadows the outer field, every member of State resolves here;
			/// without it those members would bind to WelcomeMessage._members and point at the
			/// outer Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/ui/onboarding/WelcomeMessage$State", typeof (State));

			internal static new IntPtr class_ref {
				// Yields the handle of WelcomeMessage$State, not of WelcomeMessage, because
				// _members here is State's own field.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Routes State's inherited Java.Lang.Object calls through State's table.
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
			/// Wraps an existing Java State; internal like the outer constructor, since State is
			/// sealed too.
			/// </summary>
			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
