/*
 * Managed peer of the Java class SessionsBatchDTO, which pairs a map of common keys with a list of
 * SessionRemoteEntity peers and a read-write production-usage string. Getters and the setter call
 * Java through the shared _members table. The n_ callbacks carry calls from Java back to the
 * managed properties once the runtime binds them through the Get...Handler methods named in each
 * Register attribute. The public constructor builds a new Java instance: it turns both collections
 * into JNI references, creates the object, and then releases those references.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Dravavex.Library.Model.Session
{
	/// <summary>
	/// <para>Class contains the common keys for a batch of session with the list of all sessions need to be synced</para>
	/// </summary>
	/// <java-name>com/dravavex/library/model/session/SessionsBatchDTO</java-name>
	[global::Android.Runtime.Register ("com/dravavex/library/model/session/SessionsBatchDTO", DoNotGenerateAcw=true)]
	public class SessionsBatchDTO : global::Java.Lang.Object
	{
		/// <summary>
		/// Delegate for getCommonKeys, built on first request; after that the same instance is
		/// returned for each registration.
		/// </summary>
		static Delegate cb_getCommonKeys;
#pragma warning disable 0169
		static Delegate GetGetCommonKeysHandler ()
		{
			if (cb_getCommonKeys == null)
				cb_getCommonKeys = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommonKeys);
			return cb_getCommonKeys;
		}

		/// <summary>
		/// Looks up the managed peer without owning the incoming reference and returns CommonKeys
		/// to the Java caller as a fresh local java.util.Map reference.
		/// </summary>
		static IntPtr n_GetCommonKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (__this.CommonKeys);
		}
#pragma warning restore 0169

		static Delegate cb_getProductionUsage;
#pragma warning disable 0169
		static Delegate GetGetProductionUsageHandler ()
		{
			if (cb_getProductionUsage == null)
				cb_getProductionUsage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProductionUsage);
			return cb_getProductionUsage;
		}

		static IntPtr n_GetProductionUsage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates the local reference that the JNI caller receives for the
			// managed ProductionUsage value.
			return JNIEnv.NewString (__this.ProductionUsage);
		}
#pragma warning restore 0169

		static Delegate cb_setProductionUsage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProductionUsage_Ljava_lang_String_Handler ()
		{
			if (cb_setProductionUsage_Ljava_lang_String_ == null)
				cb_setProductionUsage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProductionUsage_Ljava_lang_String_);
			return cb_setProductionUsage_Ljava_lang_String_;
		}

		static void n_SetProductionUsage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productionUsage)
		{
			global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string argument belongs to the Java caller, so it is read with DoNotTransfer and
			// left for that caller to release.
			string? productionUsage = JNIEnv.GetString (native_productionUsage, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operator only silences the nullable warning; a null Java string
			// is still passed on to the setter.
			__this.ProductionUsage = productionUsage!;
		}
#pragma warning restore 0169

		static Delegate cb_getSessions;
#pragma warning disable 0169
		static Delegate GetGetSessionsHandler ()
		{
			if (cb_getSessions == null)
				cb_getSessions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessions);
			return cb_getSessions;
		}

		static IntPtr n_GetSessions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.SessionsBatchDTO> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Sessions list goes back to Java as a local java.util.List reference built from
			// the managed list of peers.
			return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity>.ToLocalJniHandle (__this.Sessions);
		}
#pragma warning restore 0169

		/// <summary>
		/// Single member table for this class; the Java calls, class_ref and both threshold
		/// overrides go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/model/session/SessionsBatchDTO", typeof (SessionsBatchDTO));

		/// <summary>
		/// <para>Getter of common request keys client_uuid, os, release_version, platform, device,...</para>
		/// </summary>
		/// <java-name>getCommonKeys</java-name>
		public unsafe virtual global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? CommonKeys {
			[global::Android.Runtime.Register ("getCommonKeys", "()Ljava/util/Map;", "GetGetCommonKeysHandler")]
			get {
				// Wraps the returned java.util.Map in a JavaDictionary, which takes ownership of
				// the local reference.
				return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCommonKeys.()Ljava/util/Map;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <java-name>getProductionUsage</java-name>
		public unsafe virtual string? ProductionUsage {
			[global::Android.Runtime.Register ("getProductionUsage", "()Ljava/lang/String;", "GetGetProductionUsageHandler")]
			get {
				// Reads the Java string, and TransferLocalRef frees the returned local reference
				// afterwards.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getProductionUsage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setProductionUsage", "(Ljava/lang/String;)V", "GetSetProductionUsage_Ljava_lang_String_Handler")]
			set {
				// The managed value becomes a new local Java string, which must be deleted once
				// the call returns.
				IntPtr native_productionUsage = JNIEnv.NewString (value);
				try {
					// One stack slot holds the single String argument of setProductionUsage.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_productionUsage);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setProductionUsage.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleting in finally frees the local reference even when the Java call
					// throws, so a failed set does not leak it.
					JNIEnv.DeleteLocalRef (native_productionUsage);
				}
			}
		}

		/// <summary>
		/// <para>Getter of sessions list</para>
		/// </summary>
		/// <java-name>getSessions</java-name>
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity>? Sessions {
			[global::Android.Runtime.Register ("getSessions", "()Ljava/util/List;", "GetGetSessionsHandler")]
			get {
				// Each read wraps the returned java.util.List in a new JavaList of
				// SessionRemoteEntity peers, which takes over its local reference.
				return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSessions.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Java class handle of this type, open to other bindings in the assembly.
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
		/// The threshold overrides name this binding's declared Java class and managed type to the
		/// base Java.Lang.Object.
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
		/// Wraps an existing Java SessionsBatchDTO; transfer says whether the wrapper takes over
		/// javaReference.
		/// </summary>
		protected SessionsBatchDTO (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <java-name>com/dravavex/library/model/session/SessionsBatchDTO</java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Map;Ljava/util/List;)V", "")]
		public unsafe SessionsBatchDTO (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object>? commonKeys, global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity>? sessions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no handle. A nonzero Handle here means a Java instance is
			// already bound, so the constructor stops rather than creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// Both collections become local JNI references for the Map and List constructor
			// arguments; the finally block releases them.
			IntPtr native_commonKeys = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (commonKeys);
			IntPtr native_sessions = global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Model.Session.SessionRemoteEntity>.ToLocalJniHandle (sessions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_commonKeys);
				__args [1] = new JniArgumentValue (native_sessions);
				// StartCreateInstance allocates the Java object for the runtime type from GetType,
				// so a managed subclass is created as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Map;Ljava/util/List;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// Java code that calls back into virtual methods during construction finds this
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Map;Ljava/util/List;)V", this, __args);
			} finally {
				// Freeing the argument references in finally keeps them from leaking when creation
				// fails.
				JNIEnv.DeleteLocalRef (native_commonKeys);
				JNIEnv.DeleteLocalRef (native_sessions);
				// KeepAlive holds the managed collections until the Java constructor has returned,
				// so they are not collected while the native arguments built from them are still
				// in use.
				GC.KeepAlive (commonKeys);
				GC.KeepAlive (sessions);
			}
		}
	}
}
