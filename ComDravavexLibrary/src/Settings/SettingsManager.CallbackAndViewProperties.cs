/*
 * Exposes a set of settings held by a Java SettingsManager object as C# properties, and lets Java
 * call back into managed overrides of those same properties. Each property getter or setter
 * invokes the Java method through _members, using an id made of the Java name and JNI signature,
 * with any argument passed in a one-slot stack buffer. In the other direction, each Get...Handler
 * lazily wraps a static n_ method in a delegate and caches it in a static cb_ field; the
 * property's Register attribute names that handler. Each n_ method finds the managed peer from the
 * raw this handle and forwards to the virtual property. Strings, callbacks, a long, an int,
 * booleans and a view collection each follow their own marshaling rule for JNI local references.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Settings {
	public partial class SettingsManager : global::Java.Lang.Object {

#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java's setMD5Uuid reaches, because the MD5Uuid setter's
		/// Register attribute names this method. The cb_ field caches the wrapper so it is built
		/// once. There is no lock, so two first calls at the same moment could each build one, and
		/// the last write is kept.
		/// </summary>
		static Delegate GetSetMD5Uuid_Ljava_lang_String_Handler ()
		{
			if (cb_setMD5Uuid_Ljava_lang_String_ == null)
				cb_setMD5Uuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMD5Uuid_Ljava_lang_String_);
			return cb_setMD5Uuid_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point when Java calls setMD5Uuid on an object whose managed side may override
		/// MD5Uuid. jnienv and native__this identify the call, and native_uuid is the Java string
		/// argument.
		/// </summary>
		static void n_SetMD5Uuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid)
		{
			// DoNotTransfer is used because native__this is a local reference owned by the JNI
			// caller, so the peer lookup must not delete it.
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string. The caller keeps ownership of
			// native_uuid, which is again why DoNotTransfer is used.
			string uuid = JNIEnv.GetString (native_uuid, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override runs instead of the base
			// setter.
			__this.MD5Uuid = uuid;
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to the Java getMD5Uuid/setMD5Uuid pair. It is virtual so that managed subclasses
		/// can override it and be reached through the n_ handlers above.
		/// </summary>
		public virtual unsafe string MD5Uuid {
			[global::Android.Runtime.Register ("getMD5Uuid", "()Ljava/lang/String;", "GetGetMD5UuidHandler")] get {
				// The id is the Java method name, a dot, then its JNI signature; _members uses it
				// to find the Java method to call.
				const string __id = "getMD5Uuid.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which frees it
				// after reading. Without this, the JNI local reference table would grow with each
				// read.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMD5Uuid", "(Ljava/lang/String;)V", "GetSetMD5Uuid_Ljava_lang_String_Handler")] set {
				const string __id = "setMD5Uuid.(Ljava/lang/String;)V";
				// NewString allocates a new JNI local reference that holds a Java string for
				// value; the finally block below has to free it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// stackalloc gives a one-argument buffer with no heap allocation. The pointer
					// is valid only until the setter returns, which is enough because the Java
					// call completes before then.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even if the Java setter throws, so each set releases its own local
					// reference. Without it, repeated sets in a long loop could overflow the local
					// reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getNonFatalsFeatureSettings. It uses the same lazy caching, but the
		/// delegate is a Func because the Java method returns a handle.
		/// </summary>
		static Delegate GetGetNonFatalsFeatureSettingsHandler ()
		{
			if (cb_getNonFatalsFeatureSettings == null)
				cb_getNonFatalsFeatureSettings = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNonFatalsFeatureSettings);
			return cb_getNonFatalsFeatureSettings;
		}

		/// <summary>
		/// Hands Java a string built from the managed property value, so an override's result is
		/// what Java receives.
		/// </summary>
		static IntPtr n_GetNonFatalsFeatureSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a fresh local reference that is returned to the JNI caller, so
			// nothing here deletes it.
			return JNIEnv.NewString (__this.NonFatalsFeatureSettings);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setNonFatalsFeatureSettings. Its Action delegate takes the env, this and
		/// the string handle, and returns nothing.
		/// </summary>
		static Delegate GetSetNonFatalsFeatureSettings_Ljava_lang_String_Handler ()
		{
			if (cb_setNonFatalsFeatureSettings_Ljava_lang_String_ == null)
				cb_setNonFatalsFeatureSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNonFatalsFeatureSettings_Ljava_lang_String_);
			return cb_setNonFatalsFeatureSettings_Ljava_lang_String_;
		}

		static void n_SetNonFatalsFeatureSettings_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nonFatalsFeatureSettings)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string before the virtual setter runs, so the
			// override never sees a raw handle.
			string nonFatalsFeatureSettings = JNIEnv.GetString (native_nonFatalsFeatureSettings, JniHandleOwnership.DoNotTransfer);
			__this.NonFatalsFeatureSettings = nonFatalsFeatureSettings;
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses the same string marshaling as MD5Uuid: get takes over the returned local reference,
		/// and set creates one and frees it in finally.
		/// </summary>
		public virtual unsafe string NonFatalsFeatureSettings {
			[global::Android.Runtime.Register ("getNonFatalsFeatureSettings", "()Ljava/lang/String;", "GetGetNonFatalsFeatureSettingsHandler")] get {
				const string __id = "getNonFatalsFeatureSettings.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setNonFatalsFeatureSettings", "(Ljava/lang/String;)V", "GetSetNonFatalsFeatureSettings_Ljava_lang_String_Handler")] set {
				const string __id = "setNonFatalsFeatureSettings.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for a primitive long getter. The delegate returns long directly, so no handle
		/// conversion is needed.
		/// </summary>
		static Delegate GetGetNonFatalsLastSyncTimeHandler ()
		{
			if (cb_getNonFatalsLastSyncTime == null)
				cb_getNonFatalsLastSyncTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNonFatalsLastSyncTime);
			return cb_getNonFatalsLastSyncTime;
		}

		static long n_GetNonFatalsLastSyncTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A long crosses JNI by value, so the override's result is returned as is.
			return __this.NonFatalsLastSyncTime;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetNonFatalsLastSyncTime_JHandler ()
		{
			if (cb_setNonFatalsLastSyncTime_J == null)
				cb_setNonFatalsLastSyncTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetNonFatalsLastSyncTime_J);
			return cb_setNonFatalsLastSyncTime_J;
		}

		/// <summary>
		/// timeMillis arrives as a JNI jlong and is stored through the virtual property unchanged.
		/// </summary>
		static void n_SetNonFatalsLastSyncTime_J (IntPtr jnienv, IntPtr native__this, long timeMillis)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NonFatalsLastSyncTime = timeMillis;
		}
#pragma warning restore 0169

		/// <summary>
		/// J is JNI's code for long. The value is passed by value with no reference to free, which
		/// is why this setter has no try/finally.
		/// </summary>
		public virtual unsafe long NonFatalsLastSyncTime {
			[global::Android.Runtime.Register ("getNonFatalsLastSyncTime", "()J", "GetGetNonFatalsLastSyncTimeHandler")] get {
				const string __id = "getNonFatalsLastSyncTime.()J";
				// InvokeVirtualInt64Method returns the jlong itself, not a handle.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setNonFatalsLastSyncTime", "(J)V", "GetSetNonFatalsLastSyncTime_JHandler")] set {
				const string __id = "setNonFatalsLastSyncTime.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue has a long constructor, so the 64-bit value is stored in the
				// slot without conversion.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getOnInvokeCallback, which returns an object handle to Java.
		/// </summary>
		static Delegate GetGetOnInvokeCallbackHandler ()
		{
			if (cb_getOnInvokeCallback == null)
				cb_getOnInvokeCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnInvokeCallback);
			return cb_getOnInvokeCallback;
		}

		static IntPtr n_GetOnInvokeCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives a new local reference to the Java object behind the managed
			// callback; the JNI caller takes ownership of it on return.
			return JNIEnv.ToLocalJniHandle (__this.OnInvokeCallback);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnInvokeCallback. The long field name repeats the JNI signature so it
		/// cannot clash with another overload's cache.
		/// </summary>
		static Delegate GetSetOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_Handler ()
		{
			if (cb_setOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_ == null)
				cb_setOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_);
			return cb_setOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_;
		}

		static void n_SetOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onInvokeCallback)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the incoming callback handle into a managed IOnInvokeCallback without taking
			// ownership of the reference Java passed in.
			global::Com.Dravavex.Library.Invocation.IOnInvokeCallback onInvokeCallback = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Invocation.IOnInvokeCallback> (native_onInvokeCallback, JniHandleOwnership.DoNotTransfer);
			__this.OnInvokeCallback = onInvokeCallback;
		}
#pragma warning restore 0169

		/// <summary>
		/// An interface-typed property. Values cross JNI as object handles, not copies of data.
		/// </summary>
		public virtual unsafe global::Com.Dravavex.Library.Invocation.IOnInvokeCallback OnInvokeCallback {
			[global::Android.Runtime.Register ("getOnInvokeCallback", "()Lcom/dravavex/library/invocation/OnInvokeCallback;", "GetGetOnInvokeCallbackHandler")] get {
				const string __id = "getOnInvokeCallback.()Lcom/dravavex/library/invocation/OnInvokeCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and yields the managed
				// IOnInvokeCallback peer for it.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Invocation.IOnInvokeCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnInvokeCallback", "(Lcom/dravavex/library/invocation/OnInvokeCallback;)V", "GetSetOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_Handler")] set {
				const string __id = "setOnInvokeCallback.(Lcom/dravavex/library/invocation/OnInvokeCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null callback is passed as IntPtr.Zero, which Java receives as null. Any
					// other value must derive from Java.Lang.Object, because the cast throws
					// InvalidCastException otherwise. Its existing Handle is passed without
					// creating a new reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so the GC cannot
					// collect the managed wrapper and release its handle mid-call. No local
					// reference was created, so there is nothing to delete.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getOnReportCreatedListener, which returns the listener's Java handle.
		/// </summary>
		static Delegate GetGetOnReportCreatedListenerHandler ()
		{
			if (cb_getOnReportCreatedListener == null)
				cb_getOnReportCreatedListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnReportCreatedListener);
			return cb_getOnReportCreatedListener;
		}

		static IntPtr n_GetOnReportCreatedListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same return rule as the invoke callback: a fresh local reference that the caller
			// then owns.
			return JNIEnv.ToLocalJniHandle (__this.OnReportCreatedListener);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnReportCreatedListener. The cb_ name encodes the nested Java type,
		/// with $ written as an underscore.
		/// </summary>
		static Delegate GetSetOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_Handler ()
		{
			if (cb_setOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_ == null)
				cb_setOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_);
			return cb_setOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_;
		}

		static void n_SetOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is a nested Java interface, Report$OnReportCreatedListener, which maps
			// to the managed Report.IOnReportCreatedListener type.
			global::Com.Dravavex.Library.Model.Report.IOnReportCreatedListener listener = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Report.IOnReportCreatedListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.OnReportCreatedListener = listener;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Dravavex.Library.Model.Report.IOnReportCreatedListener OnReportCreatedListener {
			// In the JNI signature, $ separates a nested class from its outer class Report.
			[global::Android.Runtime.Register ("getOnReportCreatedListener", "()Lcom/dravavex/library/model/Report$OnReportCreatedListener;", "GetGetOnReportCreatedListenerHandler")] get {
				const string __id = "getOnReportCreatedListener.()Lcom/dravavex/library/model/Report$OnReportCreatedListener;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Report.IOnReportCreatedListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnReportCreatedListener", "(Lcom/dravavex/library/model/Report$OnReportCreatedListener;)V", "GetSetOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_Handler")] set {
				const string __id = "setOnReportCreatedListener.(Lcom/dravavex/library/model/Report$OnReportCreatedListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Same null-to-IntPtr.Zero rule and Java.Lang.Object cast as the other
					// callback setters.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive ties the wrapper's lifetime to the end of the Java call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getOnSdkDismissCallback.
		/// </summary>
		static Delegate GetGetOnSdkDismissCallbackHandler ()
		{
			if (cb_getOnSdkDismissCallback == null)
				cb_getOnSdkDismissCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnSdkDismissCallback);
			return cb_getOnSdkDismissCallback;
		}

		static IntPtr n_GetOnSdkDismissCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference for the dismiss callback held by the managed property.
			return JNIEnv.ToLocalJniHandle (__this.OnSdkDismissCallback);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnSdkDismissCallback. Its delegate is cached separately from the
		/// getter's.
		/// </summary>
		static Delegate GetSetOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_Handler ()
		{
			if (cb_setOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_ == null)
				cb_setOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_);
			return cb_setOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_;
		}

		static void n_SetOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSdkDismissedCallback)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The parameter is named onSdkDismissedCallback, but it is converted like the other
			// callbacks, with no ownership taken.
			global::Com.Dravavex.Library.IOnSdkDismissCallback onSdkDismissedCallback = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.IOnSdkDismissCallback> (native_onSdkDismissedCallback, JniHandleOwnership.DoNotTransfer);
			__this.OnSdkDismissCallback = onSdkDismissedCallback;
		}
#pragma warning restore 0169

		/// <summary>
		/// A callback property for the IOnSdkDismissCallback interface, marshaled by handle in both
		/// directions.
		/// </summary>
		public virtual unsafe global::Com.Dravavex.Library.IOnSdkDismissCallback OnSdkDismissCallback {
			[global::Android.Runtime.Register ("getOnSdkDismissCallback", "()Lcom/dravavex/library/OnSdkDismissCallback;", "GetGetOnSdkDismissCallbackHandler")] get {
				const string __id = "getOnSdkDismissCallback.()Lcom/dravavex/library/OnSdkDismissCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.IOnSdkDismissCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnSdkDismissCallback", "(Lcom/dravavex/library/OnSdkDismissCallback;)V", "GetSetOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_Handler")] set {
				const string __id = "setOnSdkDismissCallback.(Lcom/dravavex/library/OnSdkDismissCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null value must be a Java.Lang.Object subclass; that Handle is what
					// Java stores.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getOnSdkInvokedCallback.
		/// </summary>
		static Delegate GetGetOnSdkInvokedCallbackHandler ()
		{
			if (cb_getOnSdkInvokedCallback == null)
				cb_getOnSdkInvokedCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnSdkInvokedCallback);
			return cb_getOnSdkInvokedCallback;
		}

		static IntPtr n_GetOnSdkInvokedCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed callback back into a local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.OnSdkInvokedCallback);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnSdkInvokedCallback.
		/// </summary>
		static Delegate GetSetOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_Handler ()
		{
			if (cb_setOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_ == null)
				cb_setOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_);
			return cb_setOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_;
		}

		static void n_SetOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onSdkInvokedCallback)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle is wrapped without taking ownership before the virtual setter
			// runs.
			global::Com.Dravavex.Library.IOnSdkInvokedCallback onSdkInvokedCallback = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.IOnSdkInvokedCallback> (native_onSdkInvokedCallback, JniHandleOwnership.DoNotTransfer);
			__this.OnSdkInvokedCallback = onSdkInvokedCallback;
		}
#pragma warning restore 0169

		/// <summary>
		/// A callback property for IOnSdkInvokedCallback, with the same marshaling and KeepAlive
		/// rule as the other interface properties.
		/// </summary>
		public virtual unsafe global::Com.Dravavex.Library.IOnSdkInvokedCallback OnSdkInvokedCallback {
			[global::Android.Runtime.Register ("getOnSdkInvokedCallback", "()Lcom/dravavex/library/OnSdkInvokedCallback;", "GetGetOnSdkInvokedCallbackHandler")] get {
				const string __id = "getOnSdkInvokedCallback.()Lcom/dravavex/library/OnSdkInvokedCallback;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.IOnSdkInvokedCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setOnSdkInvokedCallback", "(Lcom/dravavex/library/OnSdkInvokedCallback;)V", "GetSetOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_Handler")] set {
				const string __id = "setOnSdkInvokedCallback.(Lcom/dravavex/library/OnSdkInvokedCallback;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Boolean connector. Z is JNI's code for boolean, and the delegate returns bool directly.
		/// </summary>
		static Delegate GetIsOnboardingShowingHandler ()
		{
			if (cb_isOnboardingShowing == null)
				cb_isOnboardingShowing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOnboardingShowing);
			return cb_isOnboardingShowing;
		}

		static bool n_IsOnboardingShowing (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The override's bool is returned to Java as a jboolean with no handle involved.
			return __this.OnboardingShowing;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setOnboardingShowing. The trailing Z in the names marks the boolean
		/// parameter.
		/// </summary>
		static Delegate GetSetOnboardingShowing_ZHandler ()
		{
			if (cb_setOnboardingShowing_Z == null)
				cb_setOnboardingShowing_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetOnboardingShowing_Z);
			return cb_setOnboardingShowing_Z;
		}

		static void n_SetOnboardingShowing_Z (IntPtr jnienv, IntPtr native__this, bool onboardingShowing)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The flag is forwarded by value to the virtual property.
			__this.OnboardingShowing = onboardingShowing;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java getter is named isOnboardingShowing while the managed property drops the
		/// prefix; the Register attributes tie the two names together.
		/// </summary>
		public virtual unsafe bool OnboardingShowing {
			[global::Android.Runtime.Register ("isOnboardingShowing", "()Z", "GetIsOnboardingShowingHandler")] get {
				const string __id = "isOnboardingShowing.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setOnboardingShowing", "(Z)V", "GetSetOnboardingShowing_ZHandler")] set {
				const string __id = "setOnboardingShowing.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// JniArgumentValue has a bool constructor, so the flag is stored as a jboolean.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPrimaryColor, an int-returning Java method.
		/// </summary>
		static Delegate GetGetPrimaryColorHandler ()
		{
			if (cb_getPrimaryColor == null)
				cb_getPrimaryColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPrimaryColor);
			return cb_getPrimaryColor;
		}

		static int n_GetPrimaryColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int is returned to Java unchanged.
			return __this.PrimaryColor;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetPrimaryColor_IHandler ()
		{
			if (cb_setPrimaryColor_I == null)
				cb_setPrimaryColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPrimaryColor_I);
			return cb_setPrimaryColor_I;
		}

		static void n_SetPrimaryColor_I (IntPtr jnienv, IntPtr native__this, int primaryColorValue)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// primaryColorValue is stored as received; this handler does no range or format check.
			__this.PrimaryColor = primaryColorValue;
		}
#pragma warning restore 0169

		/// <summary>
		/// A plain int property with JNI code I. Any int value is passed through in both directions
		/// without validation.
		/// </summary>
		public virtual unsafe int PrimaryColor {
			[global::Android.Runtime.Register ("getPrimaryColor", "()I", "GetGetPrimaryColorHandler")] get {
				const string __id = "getPrimaryColor.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setPrimaryColor", "(I)V", "GetSetPrimaryColor_IHandler")] set {
				const string __id = "setPrimaryColor.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for getPrivateViews, which hands Java a collection handle.
		/// </summary>
		static Delegate GetGetPrivateViewsHandler ()
		{
			if (cb_getPrivateViews == null)
				cb_getPrivateViews = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPrivateViews);
			return cb_getPrivateViews;
		}

		static IntPtr n_GetPrivateViews (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed ICollection<View> into a Java collection and returns it as a
			// local reference for the caller.
			return global::Android.Runtime.JavaCollection<global::Android.Views.View>.ToLocalJniHandle (__this.PrivateViews);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only a getter is declared. Java can read the collection through the n_ handler, but this
		/// property offers no way to replace it.
		/// </summary>
		public virtual unsafe ICollection<global::Android.Views.View> PrivateViews {
			[global::Android.Runtime.Register ("getPrivateViews", "()Ljava/util/Collection;", "GetGetPrivateViewsHandler")] get {
				const string __id = "getPrivateViews.()Ljava/util/Collection;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the returned local reference and exposes it as an
				// ICollection<View>.
				return global::Android.Runtime.JavaCollection<global::Android.Views.View>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isProcessingForeground, a boolean getter.
		/// </summary>
		static Delegate GetIsProcessingForegroundHandler ()
		{
			if (cb_isProcessingForeground == null)
				cb_isProcessingForeground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsProcessingForeground);
			return cb_isProcessingForeground;
		}

		static bool n_IsProcessingForeground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed flag, or an override's result, to Java.
			return __this.ProcessingForeground;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setProcessingForeground.
		/// </summary>
		static Delegate GetSetProcessingForeground_ZHandler ()
		{
			if (cb_setProcessingForeground_Z == null)
				cb_setProcessingForeground_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetProcessingForeground_Z);
			return cb_setProcessingForeground_Z;
		}

		static void n_SetProcessingForeground_Z (IntPtr jnienv, IntPtr native__this, bool isProcessingForeground)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// isProcessingForeground is forwarded to the virtual setter.
			__this.ProcessingForeground = isProcessingForeground;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boolean property backed by Java's isProcessingForeground/setProcessingForeground pair.
		/// Like the other primitives, it needs no reference cleanup.
		/// </summary>
		public virtual unsafe bool ProcessingForeground {
			[global::Android.Runtime.Register ("isProcessingForeground", "()Z", "GetIsProcessingForegroundHandler")] get {
				const string __id = "isProcessingForeground.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setProcessingForeground", "(Z)V", "GetSetProcessingForeground_ZHandler")] set {
				const string __id = "setProcessingForeground.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector for isPromptOptionsScreenShown. It builds a bool-returning delegate once and
		/// caches it.
		/// </summary>
		static Delegate GetIsPromptOptionsScreenShownHandler ()
		{
			if (cb_isPromptOptionsScreenShown == null)
				cb_isPromptOptionsScreenShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPromptOptionsScreenShown);
			return cb_isPromptOptionsScreenShown;
		}

		static bool n_IsPromptOptionsScreenShown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads PromptOptionsScreenShown through the virtual property, so an override decides
			// what Java sees.
			return __this.PromptOptionsScreenShown;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Connector for setPromptOptionsScreenShown. The trailing Z marks its boolean parameter.
		/// </summary>
		static Delegate GetSetPromptOptionsScreenShown_ZHandler ()
		{
			if (cb_setPromptOptionsScreenShown_Z == null)
				cb_setPromptOptionsScreenShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPromptOptionsScreenShown_Z);
			return cb_setPromptOptionsScreenShown_Z;
		}

		static void n_SetPromptOptionsScreenShown_Z (IntPtr jnienv, IntPtr native__this, bool promptOptionsShown)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// promptOptionsShown is passed by value into the virtual setter, following the same
			// rule as the other boolean handlers.
			__this.PromptOptionsScreenShown = promptOptionsShown;
		}
#pragma warning restore 0169

	}
}
