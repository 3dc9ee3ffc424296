/*
 * Exposes a Java class's static state to C# through JNI: an Android Intent, an int result code, a
 * static release call and a no-argument constructor. Every accessor builds a method id from the
 * Java method name plus its JNI signature and invokes it through the shared _members table. Object
 * values are passed and returned as JNI handles, and ints as plain values. The setters and getters
 * act on the Java class itself, not on an instance.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Android.Content;
using Java.Interop;
namespace Com.Dravavex.Library.Internal
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.internal']/class[@name='DravavexMediaProjectionIntent']"
	[global::Android.Runtime.Register("com/dravavex/library/internal/DravavexMediaProjectionIntent", DoNotGenerateAcw=true)]
	public class DravavexMediaProjectionIntent : global::Java.Lang.Object
	{
		/// <summary>
		/// Resolves to the JNI class handle held by _members, so every wrapper instance shares one
		/// class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get {
				return DravavexMediaProjectionIntent._members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return DravavexMediaProjectionIntent._members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return DravavexMediaProjectionIntent._members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
			get { return DravavexMediaProjectionIntent._members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected DravavexMediaProjectionIntent (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class name to this managed type; every property, method and the
		/// constructor find their Java methods through this one table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/dravavex/library/internal/DravavexMediaProjectionIntent", typeof (DravavexMediaProjectionIntent));
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal']/class[@name='DravavexMediaProjectionIntent']/method[@name='getMediaProjectionIntent' and count(parameter)=0]"
		public static unsafe global::Android.Content.Intent MediaProjectionIntent
		{
			[global::Android.Runtime.Register ("getMediaProjectionIntent", "()Landroid/content/Intent;", "")]
			get {
				// The id joins the name and signature: "()Landroid/content/Intent;" means no
				// arguments and an Intent result.
				const string __id = "getMediaProjectionIntent.()Landroid/content/Intent;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the managed Intent
				// wrapper, so the caller does not release it separately.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMediaProjectionIntent", "(Landroid/content/Intent;)V", "")]
			set {
				const string __id = "setMediaProjectionIntent.(Landroid/content/Intent;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the managed Intent reachable until the Java call has returned, so its
					// handle stays valid during the call; finally runs this even when the call
					// throws.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal']/class[@name='DravavexMediaProjectionIntent']/method[@name='getStaticResultCode' and count(parameter)=0]"
		public static unsafe int StaticResultCode
		{
			[global::Android.Runtime.Register ("getStaticResultCode", "()I", "")]
			get {
				const string __id = "getStaticResultCode.()I";
				int __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setStaticResultCode", "(I)V", "")]
			set {
				const string __id = "setStaticResultCode.(I)V";

				// A single int argument is placed on the stack, and no object handle needs to be
				// kept alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal']/class[@name='DravavexMediaProjectionIntent']/method[@name='<init>' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DravavexMediaProjectionIntent () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle is already set, the wrapper is already bound to a Java object and no
			// new one is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Allocates the Java object for the runtime type, so a subclass gets its own Java
			// peer.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be bound before FinishCreateInstance runs the Java constructor, so
			// that constructor work already targets this wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal']/class[@name='DravavexMediaProjectionIntent']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "")]
		public static unsafe void Release ()
		{
			// Called statically with no arguments, so it acts on the class rather than on any
			// instance.
			const string __id = "release.()V";
			_members.StaticMethods.InvokeVoidMethod (__id, null);
		}
	}
}
