/*
 * Exposes the run-state, registration, version and logging settings of a Java settings object as
 * .NET properties, and lets Java code call back into managed overrides of them. Each property
 * getter or setter packs its argument, if any, into a JNI argument slot and invokes the Java
 * method named by an "name.signature" id string through _members. Each n_ method goes the other
 * way: it resolves the managed peer for the Java "this" and reads or writes the same property, so
 * a managed subclass override takes part. The Get…Handler methods build each of those n_ callbacks
 * as a delegate on first request, cache it in a static field and return it to the runtime named in
 * the Register attribute.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Java.Lang;

namespace Com.Dravavex.Library.Settings {

	/// <summary>
	/// <para>Dravavex Library use this java class to store internal settings locally.
	/// This java class will be used to store sdk settings which will be used as a preferences for launching the different built in features.</para>
	/// </summary>
	/// <java-name>
	/// com/dravavex/library/settings/SettingsManager
	/// </java-name>
	public partial class SettingsManager : global::Java.Lang.Object {

		/// <summary>
		/// Entry point Java uses to reach the InBackground setter of a managed object; jnienv and
		/// native__this come from the JNI call, and the boolean is passed through unchanged.
		/// </summary>
		static void n_SetInBackground_Z (IntPtr jnienv, IntPtr native__this, bool inBackground)
		{
			// DoNotTransfer leaves the native__this reference owned by the JNI caller, so wrapping
			// it here neither frees nor keeps it; the null-forgiving operator assumes a peer is
			// always found for a live object.
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the virtual property rather than calling Java directly is what
			// lets a managed override of InBackground receive the value.
			__this.InBackground = inBackground;
		}

		/// <summary>
		/// <para>Used in WebRTC integration to know if cal is maximizing or not.</para>
		/// </summary>
		/// <java-name>
		/// setInBackground
		/// </java-name>
		public unsafe virtual bool InBackground {
			// The Register attribute ties this getter to the Java method isInBackground with JNI
			// signature ()Z (no parameters, boolean result) and names GetIsInBackgroundHandler as
			// the method that supplies the callback for overrides.
			[Register ("isInBackground", "()Z", "GetIsInBackgroundHandler")]
			get {
				const string __id = "isInBackground.()Z";
				// The id "isInBackground.()Z" is the Java method name and JNI signature joined by
				// a dot, and it is the key used to look up the method; a passed argument pointer
				// of null means the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setInBackground", "(Z)V", "GetSetInBackground_ZHandler")]
			set {
				const string __id = "setInBackground.(Z)V";
				// One stack-allocated slot holds the single boolean argument; it needs no heap
				// allocation and lives only until this setter returns, which is long enough
				// because the Java call completes before then.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// <para>initial screenshot allow or not.</para>
		/// <para>@deprecated in 10.0.1</para>
		/// </summary>
		/// <java-name>
		/// isInitialScreenShotAllowed
		/// </java-name>
		public static unsafe bool InitialScreenShotAllowed {
			// The empty third argument registers no callback handler, since a static member cannot
			// be overridden from a managed subclass; the deprecation noted above appears only in
			// the doc comment, with no Obsolete attribute on the property.
			[Register ("isInitialScreenShotAllowed", "()Z", "")]
			get {
				const string __id = "isInitialScreenShotAllowed.()Z";
				// Static calls pass no instance, and the null argument pointer matches the empty
				// parameter list in ()Z.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}

			[Register ("setInitialScreenShotAllowed", "(Z)V", "")]
			set {
				const string __id = "setInitialScreenShotAllowed.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			}
		}

		/// <java-name>
		/// getInstance
		/// </java-name>
		public static unsafe global::Com.Dravavex.Library.Settings.SettingsManager Instance {
			// Reads the object returned by the static Java method getInstance, whose signature
			// ()Lcom/dravavex/library/settings/SettingsManager; declares no parameters and an
			// object result of this class.
			[Register ("getInstance", "()Lcom/dravavex/library/settings/SettingsManager;", "")]
			get {
				const string __id = "getInstance.()Lcom/dravavex/library/settings/SettingsManager;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the local reference returned by the call to GetObject,
				// which either reuses the existing managed peer for that Java object or creates
				// one, so the caller need not delete the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Creates the callback delegate the first time the runtime asks for it and returns the
		/// cached copy on later requests; the cast fixes the native shape as two pointers in and a
		/// boolean out, matching n_IsAppOnForeground.
		/// </summary>
		static Delegate GetIsAppOnForegroundHandler ()
		{
			if (cb_isAppOnForeground == null)
				cb_isAppOnForeground = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAppOnForeground);
			return cb_isAppOnForeground;
		}

		/// <summary>
		/// Called from Java when it invokes isAppOnForeground on an object whose class a managed
		/// type overrides; returns whatever the virtual property yields, including an override's
		/// value.
		/// </summary>
		static bool n_IsAppOnForeground (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsAppOnForeground;
		}

		/// <summary>
		/// Same lazy caching as the getter handler, but the delegate shape adds a boolean parameter
		/// and returns nothing, matching n_SetIsAppOnForeground_Z.
		/// </summary>
		static Delegate GetSetIsAppOnForeground_ZHandler ()
		{
			if (cb_setIsAppOnForeground_Z == null)
				cb_setIsAppOnForeground_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsAppOnForeground_Z);
			return cb_setIsAppOnForeground_Z;
		}

		static void n_SetIsAppOnForeground_Z (IntPtr jnienv, IntPtr native__this, bool isAppOnForeground)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsAppOnForeground = isAppOnForeground;
		}

		/// <summary>
		/// <para>Used to know if the app is runing in foreground or background</para>
		/// </summary>
		/// <java-name>
		/// setIsAppOnForeground
		/// </java-name>
		public unsafe virtual bool IsAppOnForeground {
			// Getter and setter each name their own handler method, so Java can reach an override
			// of either accessor independently.
			[Register ("isAppOnForeground", "()Z", "GetIsAppOnForegroundHandler")]
			get {
				const string __id = "isAppOnForeground.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Signature (Z)V means one boolean parameter and a void result; the setter below packs
			// that single boolean into the argument slot.
			[Register ("setIsAppOnForeground", "(Z)V", "GetSetIsAppOnForeground_ZHandler")]
			set {
				const string __id = "setIsAppOnForeground.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for n_IsDeviceRegistered, built lazily the same way as the other boolean
		/// getter handlers.
		/// </summary>
		static Delegate GetIsDeviceRegisteredHandler ()
		{
			if (cb_isDeviceRegistered == null)
				cb_isDeviceRegistered = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDeviceRegistered);
			return cb_isDeviceRegistered;
		}

		/// <summary>
		/// Routes a Java read of isDeviceRegistered to the managed property, so an override answers
		/// instead of the Java implementation.
		/// </summary>
		static bool n_IsDeviceRegistered (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDeviceRegistered;
		}

		static Delegate GetSetIsDeviceRegistered_ZHandler ()
		{
			if (cb_setIsDeviceRegistered_Z == null)
				cb_setIsDeviceRegistered_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsDeviceRegistered_Z);
			return cb_setIsDeviceRegistered_Z;
		}

		/// <summary>
		/// Routes a Java write of the registration flag to the managed setter; the registered
		/// argument arrives as a plain boolean needing no conversion.
		/// </summary>
		static void n_SetIsDeviceRegistered_Z (IntPtr jnienv, IntPtr native__this, bool registered)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsDeviceRegistered = registered;
		}

		/// <summary>
		/// <para>Used to know if the user device has been successfully registered through dravavex or not</para>
		/// </summary>
		/// <java-name>
		/// setIsDeviceRegistered
		/// </java-name>
		public unsafe virtual bool IsDeviceRegistered {
			// Boolean getter mapped to isDeviceRegistered; Z in the signature is the JNI code for
			// boolean.
			[Register ("isDeviceRegistered", "()Z", "GetIsDeviceRegisteredHandler")]
			get {
				const string __id = "isDeviceRegistered.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setIsDeviceRegistered", "(Z)V", "GetSetIsDeviceRegistered_ZHandler")]
			set {
				const string __id = "setIsDeviceRegistered.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the IsFirstDismiss getter callback.
		/// </summary>
		static Delegate GetIsFirstDismissHandler ()
		{
			if (cb_isFirstDismiss == null)
				cb_isFirstDismiss = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstDismiss);
			return cb_isFirstDismiss;
		}

		static bool n_IsFirstDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFirstDismiss;
		}

		static Delegate GetSetIsFirstDismiss_ZHandler ()
		{
			if (cb_setIsFirstDismiss_Z == null)
				cb_setIsFirstDismiss_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsFirstDismiss_Z);
			return cb_setIsFirstDismiss_Z;
		}

		static void n_SetIsFirstDismiss_Z (IntPtr jnienv, IntPtr native__this, bool firstDismiss)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsFirstDismiss = firstDismiss;
		}

		/// <summary>
		/// <para>Old logic for anything related to connecting app with dravavex</para>
		/// </summary>
		/// <java-name>
		/// setIsFirstDismiss
		/// </java-name>
		public unsafe virtual bool IsFirstDismiss {
			// Boolean flag read and written through isFirstDismiss and setIsFirstDismiss; both
			// accessors follow the same pattern as the other boolean properties in this class.
			[Register ("isFirstDismiss", "()Z", "GetIsFirstDismissHandler")]
			get {
				const string __id = "isFirstDismiss.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setIsFirstDismiss", "(Z)V", "GetSetIsFirstDismiss_ZHandler")]
			set {
				const string __id = "setIsFirstDismiss.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for n_IsFirstRun, created on first request.
		/// </summary>
		static Delegate GetIsFirstRunHandler ()
		{
			if (cb_isFirstRun == null)
				cb_isFirstRun = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstRun);
			return cb_isFirstRun;
		}

		static bool n_IsFirstRun (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFirstRun;
		}

		static Delegate GetSetIsFirstRun_ZHandler ()
		{
			if (cb_setIsFirstRun_Z == null)
				cb_setIsFirstRun_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsFirstRun_Z);
			return cb_setIsFirstRun_Z;
		}

		/// <summary>
		/// Java-to-managed path for setIsFirstRun; the boolean is forwarded to the virtual property
		/// so a managed override sees it.
		/// </summary>
		static void n_SetIsFirstRun_Z (IntPtr jnienv, IntPtr native__this, bool isFirstRun)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsFirstRun = isFirstRun;
		}

		/// <summary>
		/// <para>Used to represent if app running the sdk for the first time or not</para>
		/// </summary>
		/// <java-name>
		/// setIsFirstRun
		/// </java-name>
		public unsafe virtual bool IsFirstRun {
			// Worked id: "isFirstRun.()Z" splits into the method name isFirstRun and the signature
			// ()Z, a no-argument method returning boolean.
			[Register ("isFirstRun", "()Z", "GetIsFirstRunHandler")]
			get {
				const string __id = "isFirstRun.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Setter sends the flag to setIsFirstRun through one stack-allocated argument slot.
			[Register ("setIsFirstRun", "(Z)V", "GetSetIsFirstRun_ZHandler")]
			set {
				const string __id = "setIsFirstRun.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the IsFirstSession getter callback.
		/// </summary>
		static Delegate GetIsFirstSessionHandler ()
		{
			if (cb_isFirstSession == null)
				cb_isFirstSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstSession);
			return cb_isFirstSession;
		}

		static bool n_IsFirstSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFirstSession;
		}

		static Delegate GetSetIsFirstSession_ZHandler ()
		{
			if (cb_setIsFirstSession_Z == null)
				cb_setIsFirstSession_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsFirstSession_Z);
			return cb_setIsFirstSession_Z;
		}

		/// <summary>
		/// Forwards the firstSession value from Java to the managed property setter.
		/// </summary>
		static void n_SetIsFirstSession_Z (IntPtr jnienv, IntPtr native__this, bool firstSession)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsFirstSession = firstSession;
		}

		/// <java-name>
		/// setIsFirstSession
		/// </java-name>
		public unsafe virtual bool IsFirstSession {
			[Register ("isFirstSession", "()Z", "GetIsFirstSessionHandler")]
			get {
				const string __id = "isFirstSession.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			[Register ("setIsFirstSession", "(Z)V", "GetSetIsFirstSession_ZHandler")]
			set {
				const string __id = "setIsFirstSession.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter handler exists for this property because it has no setter.
		/// </summary>
		static Delegate GetIsSDKVersionSetHandler ()
		{
			if (cb_isSDKVersionSet == null)
				cb_isSDKVersionSet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSDKVersionSet);
			return cb_isSDKVersionSet;
		}

		static bool n_IsSDKVersionSet (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSDKVersionSet;
		}

		/// <java-name>
		/// isSDKVersionSet
		/// </java-name>
		public unsafe virtual bool IsSDKVersionSet {
			// Read-only: it maps just isSDKVersionSet and offers no setter, so this flag cannot be
			// changed through this property.
			[Register ("isSDKVersionSet", "()Z", "GetIsSDKVersionSetHandler")]
			get {
				const string __id = "isSDKVersionSet.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the IsSessionEnabled getter callback.
		/// </summary>
		static Delegate GetIsSessionEnabledHandler ()
		{
			if (cb_isSessionEnabled == null)
				cb_isSessionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSessionEnabled);
			return cb_isSessionEnabled;
		}

		static bool n_IsSessionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSessionEnabled;
		}

		static Delegate GetSetIsSessionEnabled_ZHandler ()
		{
			if (cb_setIsSessionEnabled_Z == null)
				cb_setIsSessionEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetIsSessionEnabled_Z);
			return cb_setIsSessionEnabled_Z;
		}

		/// <summary>
		/// Forwards the enabled flag from a Java call of setIsSessionEnabled to the managed setter.
		/// </summary>
		static void n_SetIsSessionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsSessionEnabled = enabled;
		}

		/// <java-name>
		/// setIsSessionEnabled
		/// </java-name>
		public unsafe virtual bool IsSessionEnabled {
			[Register ("isSessionEnabled", "()Z", "GetIsSessionEnabledHandler")]
			get {
				const string __id = "isSessionEnabled.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Setter maps to setIsSessionEnabled with signature (Z)V, one boolean in and nothing
			// returned.
			[Register ("setIsSessionEnabled", "(Z)V", "GetSetIsSessionEnabled_ZHandler")]
			set {
				const string __id = "setIsSessionEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The delegate shape here returns an object reference rather than a primitive, matching
		/// n_GetLastAppVersion, which hands a Java string back.
		/// </summary>
		static Delegate GetGetLastAppVersionHandler ()
		{
			if (cb_getLastAppVersion == null)
				cb_getLastAppVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastAppVersion);
			return cb_getLastAppVersion;
		}

		/// <summary>
		/// Converts the managed string result into a Java string before returning it across JNI.
		/// </summary>
		static IntPtr n_GetLastAppVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new local reference that becomes the return value of the native
			// call, so it is handed to Java instead of being deleted here.
			return JNIEnv.NewString (__this.LastAppVersion);
		}

		/// <summary>
		/// Cached delegate for n_SetLastAppVersion_Ljava_lang_String_, whose name encodes the Java
		/// parameter type java.lang.String.
		/// </summary>
		static Delegate GetSetLastAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setLastAppVersion_Ljava_lang_String_ == null)
				cb_setLastAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLastAppVersion_Ljava_lang_String_);
			return cb_setLastAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument arrives as a raw JNI reference and is converted to a .NET string
		/// before being assigned.
		/// </summary>
		static void n_SetLastAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastAppVersion)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument reference belongs to the JNI caller; the string
			// is copied out without releasing that reference.
			string? lastAppVersion = JNIEnv.GetString (native_lastAppVersion, JniHandleOwnership.DoNotTransfer);
			__this.LastAppVersion = lastAppVersion;
		}

		/// <summary>
		/// <para>setter/getter for the last AppVersion which used by the app before</para>
		/// </summary>
		/// <java-name>
		/// getLastAppVersion
		/// </java-name>
		public unsafe virtual string LastAppVersion {
			[Register ("getLastAppVersion", "()Ljava/lang/String;", "GetGetLastAppVersionHandler")]
			get {
				const string __id = "getLastAppVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference returned by the call
				// once its text has been read, so repeated reads do not accumulate references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setLastAppVersion", "(Ljava/lang/String;)V", "GetSetLastAppVersion_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLastAppVersion.(Ljava/lang/String;)V";
				// Creates a Java string from the new value; the reference it returns must be
				// released after the call, which the finally block below does.
				IntPtr native_lastAppVersion = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_lastAppVersion);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally frees it even when the Java call
					// throws; without it, repeated sets from one native frame could pile up local
					// references.
					JNIEnv.DeleteLocalRef (native_lastAppVersion);
				}
			}
		}

		/// <summary>
		/// The callback plumbing carries the Obsolete attribute along with the property it serves.
		/// </summary>
		[global::System.Obsolete]
		static Delegate GetGetLastContactedAtHandler ()
		{
			if (cb_getLastContactedAt == null)
				cb_getLastContactedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastContactedAt);
			return cb_getLastContactedAt;
		}

		[global::System.Obsolete]
		static long n_GetLastContactedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastContactedAt;
		}

		[global::System.Obsolete]
		static Delegate GetSetLastContactedAt_JHandler ()
		{
			if (cb_setLastContactedAt_J == null)
				cb_setLastContactedAt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLastContactedAt_J);
			return cb_setLastContactedAt_J;
		}

		[global::System.Obsolete]
		static void n_SetLastContactedAt_J (IntPtr jnienv, IntPtr native__this, long lastContactedAt)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastContactedAt = lastContactedAt;
		}

		/// <summary>
		/// <para>deprecated</para>
		/// </summary>
		/// <java-name>
		/// setLastContactedAt
		/// </java-name>
		[global::System.Obsolete ("deprecated")]
		public unsafe virtual long LastContactedAt {
			// J in ()J is the JNI code for long, so the getter returns a 64-bit value.
			[Register ("getLastContactedAt", "()J", "GetGetLastContactedAtHandler")]
			get {
				const string __id = "getLastContactedAt.()J";
				// Int64 invocation matches the J return type; calling a method of the wrong result
				// type for the signature would not match the Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}

			[Register ("setLastContactedAt", "(J)V", "GetSetLastContactedAt_JHandler")]
			set {
				const string __id = "setLastContactedAt.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter handler is defined because LastKnownVersionCode has no setter.
		/// </summary>
		static Delegate GetGetLastKnownVersionCodeHandler ()
		{
			if (cb_getLastKnownVersionCode == null)
				cb_getLastKnownVersionCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLastKnownVersionCode);
			return cb_getLastKnownVersionCode;
		}

		static int n_GetLastKnownVersionCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastKnownVersionCode;
		}

		/// <java-name>
		/// getLastKnownVersionCode
		/// </java-name>
		public unsafe virtual int LastKnownVersionCode {
			// Read-only int property mapped to getLastKnownVersionCode; no managed setter exists.
			[Register ("getLastKnownVersionCode", "()I", "GetGetLastKnownVersionCodeHandler")]
			get {
				const string __id = "getLastKnownVersionCode.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cached delegate for the LastMigrationVersion getter callback.
		/// </summary>
		static Delegate GetGetLastMigrationVersionHandler ()
		{
			if (cb_getLastMigrationVersion == null)
				cb_getLastMigrationVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLastMigrationVersion);
			return cb_getLastMigrationVersion;
		}

		static int n_GetLastMigrationVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastMigrationVersion;
		}

		static Delegate GetSetLastMigrationVersion_IHandler ()
		{
			if (cb_setLastMigrationVersion_I == null)
				cb_setLastMigrationVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLastMigrationVersion_I);
			return cb_setLastMigrationVersion_I;
		}

		/// <summary>
		/// Forwards the int from a Java call of setLastMigrationVersion to the managed property.
		/// </summary>
		static void n_SetLastMigrationVersion_I (IntPtr jnienv, IntPtr native__this, int lastMigrationVersion)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastMigrationVersion = lastMigrationVersion;
		}

		/// <java-name>
		/// setLastMigrationVersion
		/// </java-name>
		public unsafe virtual int LastMigrationVersion {
			[Register ("getLastMigrationVersion", "()I", "GetGetLastMigrationVersionHandler")]
			get {
				const string __id = "getLastMigrationVersion.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}

			// Signature (I)V: one int parameter, void result, packed into a single argument slot
			// below.
			[Register ("setLastMigrationVersion", "(I)V", "GetSetLastMigrationVersion_IHandler")]
			set {
				const string __id = "setLastMigrationVersion.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter handler, since LastSDKVersion is read-only here.
		/// </summary>
		static Delegate GetGetLastSDKVersionHandler ()
		{
			if (cb_getLastSDKVersion == null)
				cb_getLastSDKVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastSDKVersion);
			return cb_getLastSDKVersion;
		}

		/// <summary>
		/// Returns the managed string to Java as a new string reference created by NewString.
		/// </summary>
		static IntPtr n_GetLastSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LastSDKVersion);
		}

		/// <java-name>
		/// getLastSDKVersion
		/// </java-name>
		public unsafe virtual string LastSDKVersion {
			// Read-only string property; like the other string getters, it releases the returned
			// reference after converting it.
			[Register ("getLastSDKVersion", "()Ljava/lang/String;", "GetGetLastSDKVersionHandler")]
			get {
				const string __id = "getLastSDKVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the LastSeenTimestamp getter callback, shaped for a long result.
		/// </summary>
		static Delegate GetGetLastSeenTimestampHandler ()
		{
			if (cb_getLastSeenTimestamp == null)
				cb_getLastSeenTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetLastSeenTimestamp);
			return cb_getLastSeenTimestamp;
		}

		static long n_GetLastSeenTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LastSeenTimestamp;
		}

		static Delegate GetSetLastSeenTimestamp_JHandler ()
		{
			if (cb_setLastSeenTimestamp_J == null)
				cb_setLastSeenTimestamp_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetLastSeenTimestamp_J);
			return cb_setLastSeenTimestamp_J;
		}

		/// <summary>
		/// The parameter is named currentTimeMillis, but it is stored as given into
		/// LastSeenTimestamp with no conversion.
		/// </summary>
		static void n_SetLastSeenTimestamp_J (IntPtr jnienv, IntPtr native__this, long currentTimeMillis)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LastSeenTimestamp = currentTimeMillis;
		}

		/// <java-name>
		/// setLastSeenTimestamp
		/// </java-name>
		public unsafe virtual long LastSeenTimestamp {
			// Long-valued getter and setter pair for getLastSeenTimestamp and
			// setLastSeenTimestamp, using the J signature code for long.
			[Register ("getLastSeenTimestamp", "()J", "GetGetLastSeenTimestampHandler")]
			get {
				const string __id = "getLastSeenTimestamp.()J";
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}

			[Register ("setLastSeenTimestamp", "(J)V", "GetSetLastSeenTimestamp_JHandler")]
			set {
				const string __id = "setLastSeenTimestamp.(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getter of the logging settings string.
		/// </summary>
		static Delegate GetGetLoggingFeatureSettingsHandler ()
		{
			if (cb_getLoggingFeatureSettings == null)
				cb_getLoggingFeatureSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLoggingFeatureSettings);
			return cb_getLoggingFeatureSettings;
		}

		static IntPtr n_GetLoggingFeatureSettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LoggingFeatureSettings);
		}

		static Delegate GetSetLoggingFeatureSettings_Ljava_lang_String_Handler ()
		{
			if (cb_setLoggingFeatureSettings_Ljava_lang_String_ == null)
				cb_setLoggingFeatureSettings_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLoggingFeatureSettings_Ljava_lang_String_);
			return cb_setLoggingFeatureSettings_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setLoggingFeatureSettings, converting the string reference
		/// before assignment.
		/// </summary>
		static void n_SetLoggingFeatureSettings_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_loggingSettings)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the string out with DoNotTransfer, leaving the argument reference to the JNI
			// caller.
			string? loggingSettings = JNIEnv.GetString (native_loggingSettings, JniHandleOwnership.DoNotTransfer);
			__this.LoggingFeatureSettings = loggingSettings;
		}

		/// <java-name>
		/// getLoggingFeatureSettings
		/// </java-name>
		public unsafe virtual string LoggingFeatureSettings {
			// String property read and written through getLoggingFeatureSettings and
			// setLoggingFeatureSettings; the value is passed on as text, with no parsing here.
			[Register ("getLoggingFeatureSettings", "()Ljava/lang/String;", "GetGetLoggingFeatureSettingsHandler")]
			get {
				const string __id = "getLoggingFeatureSettings.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setLoggingFeatureSettings", "(Ljava/lang/String;)V", "GetSetLoggingFeatureSettings_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLoggingFeatureSettings.(Ljava/lang/String;)V";
				// Builds the Java string for the argument; the finally block below releases it
				// after the call.
				IntPtr native_loggingSettings = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_loggingSettings);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released in finally so the reference is freed whether or not
					// setLoggingFeatureSettings throws.
					JNIEnv.DeleteLocalRef (native_loggingSettings);
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetMD5Uuid, shaped to return an object reference.
		/// </summary>
		static Delegate GetGetMD5UuidHandler ()
		{
			if (cb_getMD5Uuid == null)
				cb_getMD5Uuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMD5Uuid);
			return cb_getMD5Uuid;
		}

		/// <summary>
		/// Called from Java to read MD5Uuid through the managed property, so an override can supply
		/// the value.
		/// </summary>
		static IntPtr n_GetMD5Uuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the managed result in a new Java string reference that becomes the value
			// returned to Java.
			return JNIEnv.NewString (__this.MD5Uuid);
		}
	}
}
