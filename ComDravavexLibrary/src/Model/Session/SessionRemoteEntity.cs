/*
 * Managed peer of the Java class SessionRemoteEntity, exposing its read-only getId and getMap
 * results to C#. Each property getter calls the Java method through the shared _members table and
 * wraps the local reference it gets back. Each n_ callback runs the other way: it lets Java reach
 * the managed property once the runtime binds the native method through the Get...Handler named in
 * the Register attribute. The only constructor is protected and takes a handle, so instances come
 * from wrapping an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dravavex.Library.Model.Session
{
	/// <summary>
	/// <para>Class contains the required sessions parameters need to be synced on the server side</para>
	/// </summary>
	/// <java-name>com/dravavex/library/model/session/SessionRemoteEntity</java-name>
	[global::Android.Runtime.Register ("com/dravavex/library/model/session/SessionRemoteEntity", DoNotGenerateAcw=true)]
	public class SessionRemoteEntity : global::Java.Lang.Object
	{
		/// <summary>
		/// Cached callback delegate for getId, built on the first request and handed out again for
		/// later registrations.
		/// </summary>
		static Delegate cb_getId;
#pragma warning disable 0169
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null)
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			return cb_getId;
		}

		/// <summary>
		/// Resolves the managed peer of the Java caller without taking ownership of its reference,
		/// then returns a new Java string whose local reference passes to the JNI caller.
		/// </summary>
		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Id);
		}
#pragma warning restore 0169

		static Delegate cb_getMap;
#pragma warning disable 0169
		static Delegate GetGetMapHandler ()
		{
			if (cb_getMap == null)
				cb_getMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMap);
			return cb_getMap;
		}

		static IntPtr n_GetMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same shape as n_GetId, except the managed dictionary goes back to Java as a local
			// java.util.Map reference.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.Map);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds the JNI class name to this managed type; the Java calls, class_ref and the
		/// threshold overrides below all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/model/session/SessionRemoteEntity", typeof (SessionRemoteEntity));

		/// <summary>
		/// <para>Getter of request params json string</para>
		/// </summary>
		/// <java-name>getId</java-name>
		public unsafe virtual string? Id {
			[global::Android.Runtime.Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
			get {
				// TransferLocalRef lets GetString release the returned local reference after
				// reading it, so repeated reads do not pile up references.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Getter of request params map</para>
		/// </summary>
		/// <java-name>getMap</java-name>
		public unsafe virtual global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? Map {
			[global::Android.Runtime.Register ("getMap", "()Ljava/util/Map;", "GetGetMapHandler")]
			get {
				// The returned java.util.Map reference is handed to a JavaDictionary wrapper,
				// which takes it over through TransferLocalRef.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMap.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java class object, open to other binding code in this assembly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// declares to the base Java.Lang.Object.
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
		/// Wraps an existing Java instance; transfer decides whether the wrapper takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		protected SessionRemoteEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
