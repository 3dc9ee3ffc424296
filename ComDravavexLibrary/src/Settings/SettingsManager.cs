/*
 * Exposes a Java settings object to .NET code as properties, and lets Java reach managed overrides
 * of those properties. In the managed-to-Java direction, a getter or setter such as AppLocale
 * marshals its value and calls the matching Java method through _members.InstanceMethods, using a
 * "name.signature" key. In the Java-to-managed direction, each accessor is paired with a static
 * cb_ field, a Get…Handler connector that fills that field on first use, and an n_ method that
 * finds the managed peer for the JNI this pointer and calls the property. The constants mirror
 * Java static fields, and the constructor creates a Java peer only when none is attached yet.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Dravavex.Library.Model;

namespace Com.Dravavex.Library.Settings
{
    [Register("com/dravavex/library/settings/SettingsManager", DoNotGenerateAcw = true)]
    public partial class SettingsManager : Java.Lang.Object
    {
        /// <summary>
        /// C# bakes const values into the calling assemblies at compile time, so a value change
        /// here reaches callers only once they are rebuilt.
        /// </summary>
        [Register("DRAVAVEX_SHARED_PREF_NAME")]
        public const string DravavexSharedPrefName = "dravavex";

        /// <summary>
        /// In seconds. Together with MinAsrDurationInSeconds it gives the pair 30 and 180, which is
        /// half a minute to three minutes. No shown member checks a value against these two
        /// constants.
        /// </summary>
        [Register("MAX_ASR_DURATION_IN_SECONDS")]
        public const int MaxAsrDurationInSeconds = 180;

        /// <summary>
        /// Mirrors a Java string field. Nothing in this class reads it; it exists only so managed
        /// callers can use the same name.
        /// </summary>
        [Register("MIGRATION_STATE_SHARED_PREF")]
        public const string MigrationStateSharedPref = "dravavex_migration_state";

        /// <summary>
        /// Pairs with MaxAsrDurationInSeconds. Because it is a const, its value is copied into
        /// callers and is not read from Java at run time.
        /// </summary>
        [Register("MIN_ASR_DURATION_IN_SECONDS")]
        public const int MinAsrDurationInSeconds = 30;

        /// <summary>
        /// Because this is a compile-time false constant, C# code branching on it has its guarded
        /// branch treated as unreachable.
        /// </summary>
        [Register("VERBOSE")]
        public const bool Verbose = false;

        /// <summary>
        /// Each cb_ field caches the delegate that its Get…Handler connector builds, so the
        /// marshalling wrapper is created once and then reused. A field stays null until Java first
        /// needs that callback. Some fields are named for Java accessors that have no connector in
        /// this class.
        /// </summary>
        static Delegate cb_getAppLocale;
        static Delegate cb_setAppLocale_Ljava_util_Locale_;
        static Delegate cb_getAppToken;
        static Delegate cb_setAppToken_Ljava_lang_String_;
        static Delegate cb_getAutoScreenRecordingAudioCapturingState;
        static Delegate cb_setAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_;
        static Delegate cb_isAutoScreenRecordingDenied;
        static Delegate cb_setAutoScreenRecordingDenied_Z;
        static Delegate cb_isAutoScreenRecordingEnabled;
        static Delegate cb_setAutoScreenRecordingEnabled_Z;
        static Delegate cb_isCrashedSession;
        static Delegate cb_setCrashedSession_Z;
        static Delegate cb_getCurrentPlatform;
        static Delegate cb_setCurrentPlatform_I;
        static Delegate cb_getCustomPlaceHolders;
        static Delegate cb_setCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_;
        static Delegate cb_isDebugEnabled;
        static Delegate cb_setDebugEnabled_Z;
        static Delegate cb_getDiagnosticsSyncInterval;
        static Delegate cb_setDiagnosticsSyncInterval_I;
        static Delegate cb_getEnteredEmail;
        static Delegate cb_setEnteredEmail_Ljava_lang_String_;
        static Delegate cb_getEnteredUsername;
        static Delegate cb_setEnteredUsername_Ljava_lang_String_;
        static Delegate cb_getExtraAttachmentFiles;
        static Delegate cb_getFeaturesHash;
        static Delegate cb_setFeaturesHash_Ljava_lang_String_;
        static Delegate cb_getFeaturesTTL;
        static Delegate cb_setFeaturesTTL_J;
        static Delegate cb_isFirstRunAfterEncryptorUpdate;
        static Delegate cb_setFirstRunAfterEncryptorUpdate_Z;
        static Delegate cb_getFirstRunAt;
        static Delegate cb_getFirstSeen;
        static Delegate cb_setFirstSeen_J;
        static Delegate cb_getIdentifiedUserEmail;
        static Delegate cb_setIdentifiedUserEmail_Ljava_lang_String_;
        static Delegate cb_getIdentifiedUsername;
        static Delegate cb_setIdentifiedUsername_Ljava_lang_String_;
        static Delegate cb_isInBackground;
        static Delegate cb_setInBackground_Z;
        static Delegate cb_isAppOnForeground;
        static Delegate cb_setIsAppOnForeground_Z;
        static Delegate cb_isDeviceRegistered;
        static Delegate cb_setIsDeviceRegistered_Z;
        static Delegate cb_isFirstDismiss;
        static Delegate cb_setIsFirstDismiss_Z;
        static Delegate cb_isFirstRun;
        static Delegate cb_setIsFirstRun_Z;
        static Delegate cb_isFirstSession;
        static Delegate cb_setIsFirstSession_Z;
        static Delegate cb_isSDKVersionSet;
        static Delegate cb_isSessionEnabled;
        static Delegate cb_setIsSessionEnabled_Z;
        static Delegate cb_getLastAppVersion;
        static Delegate cb_setLastAppVersion_Ljava_lang_String_;
        static Delegate cb_getLastContactedAt;
        static Delegate cb_setLastContactedAt_J;
        static Delegate cb_getLastKnownVersionCode;
        static Delegate cb_getLastMigrationVersion;
        static Delegate cb_setLastMigrationVersion_I;
        static Delegate cb_getLastSDKVersion;
        static Delegate cb_getLastSeenTimestamp;
        static Delegate cb_setLastSeenTimestamp_J;
        static Delegate cb_getLoggingFeatureSettings;
        static Delegate cb_setLoggingFeatureSettings_Ljava_lang_String_;
        static Delegate cb_getMD5Uuid;
        static Delegate cb_setMD5Uuid_Ljava_lang_String_;
        static Delegate cb_getNonFatalsFeatureSettings;
        static Delegate cb_setNonFatalsFeatureSettings_Ljava_lang_String_;
        static Delegate cb_getNonFatalsLastSyncTime;
        static Delegate cb_setNonFatalsLastSyncTime_J;
        static Delegate cb_getOnInvokeCallback;
        static Delegate cb_setOnInvokeCallback_Lcom_dravavex_library_invocation_OnInvokeCallback_;
        static Delegate cb_getOnReportCreatedListener;
        static Delegate cb_setOnReportCreatedListener_Lcom_dravavex_library_model_Report_OnReportCreatedListener_;
        static Delegate cb_getOnSdkDismissCallback;
        static Delegate cb_setOnSdkDismissCallback_Lcom_dravavex_library_OnSdkDismissCallback_;
        static Delegate cb_getOnSdkInvokedCallback;
        static Delegate cb_setOnSdkInvokedCallback_Lcom_dravavex_library_OnSdkInvokedCallback_;
        static Delegate cb_isOnboardingShowing;
        static Delegate cb_setOnboardingShowing_Z;
        static Delegate cb_getPrimaryColor;
        static Delegate cb_setPrimaryColor_I;
        static Delegate cb_getPrivateViews;
        static Delegate cb_isProcessingForeground;
        static Delegate cb_setProcessingForeground_Z;
        static Delegate cb_isPromptOptionsScreenShown;
        static Delegate cb_setPromptOptionsScreenShown_Z;
        static Delegate cb_isReproStepsScreenshotEnabled;
        static Delegate cb_setReproStepsScreenshotEnabled_Z;
        static Delegate cb_isRequestPermissionScreenShown;
        static Delegate cb_setRequestPermissionScreenShown_Z;
        static Delegate cb_getRequestedOrientation;
        static Delegate cb_setRequestedOrientation_I;
        static Delegate cb_isScreenCurrentlyRecorded;
        static Delegate cb_setScreenCurrentlyRecorded_Z;
        static Delegate cb_isScreenshotByMediaProjectionEnabled;
        static Delegate cb_setScreenshotByMediaProjectionEnabled_Z;
        static Delegate cb_getSessionStartedAt;
        static Delegate cb_setSessionStartedAt_J;
        static Delegate cb_getSessionsCount;
        static Delegate cb_getSessionsSyncConfigurations;
        static Delegate cb_getStatusBarColor;
        static Delegate cb_setStatusBarColor_I;
        static Delegate cb_getTags;
        static Delegate cb_getTagsAsString;
        static Delegate cb_getTheme;
        static Delegate cb_setTheme_Lcom_dravavex_library_DravavexColorTheme_;
        static Delegate cb_getUserData;
        static Delegate cb_setUserData_Ljava_lang_String_;
        static Delegate cb_isUserLoggedOut;
        static Delegate cb_setUserLoggedOut_Z;
        static Delegate cb_isUsersPageEnabled;
        static Delegate cb_setUsersPageEnabled_Z;
        static Delegate cb_getUuid;
        static Delegate cb_setUuid_Ljava_lang_String_;
        static Delegate cb_getWelcomeMessageState;
        static Delegate cb_setWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_;
        static Delegate cb_addExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_;
        static Delegate cb_addExtraAttachmentFile_arrayBLjava_lang_String_;
        static Delegate cb_addPrivateViews_arrayLandroid_view_View_;
        static Delegate cb_addTags_arrayLjava_lang_String_;
        static Delegate cb_autoScreenRecordingEnabled;
        static Delegate cb_autoScreenRecordingMaxDuration;
        static Delegate cb_clearExtraAttachmentFiles;
        static Delegate cb_geLastForegroundTime;
        static Delegate cb_getFeatureState_Lcom_dravavex_library_Feature_Z;
        static Delegate cb_getDravavexLocale_Landroid_content_Context_;
        static Delegate cb_getSessionStitchingTimeoutInSeconds_I;
        static Delegate cb_incrementSessionsCount;
        static Delegate cb_release;
        static Delegate cb_removePrivateViews_arrayLandroid_view_View_;
        static Delegate cb_resetRequestedOrientation;
        static Delegate cb_resetSessionCount;
        static Delegate cb_resetTags;
        static Delegate cb_setAutoScreenRecordingDuration_I;
        static Delegate cb_setAutoScreenRecordingMaxDuration_I;
        static Delegate cb_setCurrentSDKVersion_Ljava_lang_String_;
        static Delegate cb_setFeatureEnabled_Lcom_dravavex_library_Feature_Z;
        static Delegate cb_setFirstRunAt_J;
        static Delegate cb_setDravavexLocale_Ljava_util_Locale_;
        static Delegate cb_setLastForegroundTime_J;
        static Delegate cb_setSessionStitchingTimeout_I;
        static Delegate cb_setSessionsSyncConfigurations_Ljava_lang_String_;
        static Delegate cb_setShouldAutoShowOnboarding_Z;
        static Delegate cb_setShouldMakeUUIDMigrationRequest_Z;
        static Delegate cb_setVersionCode_I;
        static Delegate cb_shouldAutoShowOnboarding;
        static Delegate cb_shouldMakeUUIDMigrationRequest;
        static Delegate cb_updateUserSessionCount_I;

        WeakReference weak_implementor___SetOnReportCreatedListener;

        /// <summary>
        /// Returns the JNI handle of the bound Java class, taken from the same peer type that
        /// ThresholdClass uses.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime reads this to find method IDs and class information for every _members call
        /// made in this class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Gives the Java class that the runtime uses to decide whether a virtual call can go
        /// straight to Java or must go through a managed override.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Names SettingsManager as the managed type whose members bind the Java methods. When the
        /// instance is a managed subclass, InvokeVirtual* calls use a non-virtual Java call for
        /// this type, so a managed override that calls base reaches the Java code and does not loop
        /// back into itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when it wraps an existing Java object. The transfer argument says
        /// whether this wrapper takes over the given reference or must leave it with the caller.
        /// </summary>
        protected SettingsManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object through its no-argument constructor and binds it to this
        /// managed wrapper.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe SettingsManager() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The handle is already set when Java created the object first and the runtime is only
            // building its managed peer. In that case, creating a second Java instance would leave
            // two objects for one wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // GetType() is passed so that, for a managed subclass, the Java class created matches
            // that subclass rather than the base Java class.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // TransferLocalRef lets the wrapper take over the local reference and keep its own
            // lasting reference, so the call frame can drop the local one.
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes construction only after SetHandle, because the Java constructor call needs
            // the handle that has just been set.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// The runtime calls this connector, named in the getter's Register attribute, when it
        /// registers native methods for a managed subclass. The delegate is created on the first
        /// call and reused after that.
        /// </summary>
        static Delegate GetGetAppLocaleHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetAppLocale so that a managed exception is
            // handled at the JNI boundary and does not unwind through native frames.
            if (cb_getAppLocale == null)
                cb_getAppLocale = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAppLocale));
            return cb_getAppLocale;
        }

        /// <summary>
        /// Java calls this when a subclass overrides getAppLocale. It reaches the managed property,
        /// so a C# override of AppLocale answers the Java call.
        /// </summary>
        static IntPtr n_GetAppLocale(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the this reference belongs to the JNI call frame. This
            // code must neither delete it nor keep it.
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Locale wrapper into a new local reference. Java's caller then
            // owns that reference, and it is released when the native frame returns.
            return JNIEnv.ToLocalJniHandle(self.AppLocale);
        }

        /// <summary>
        /// Connector for the setter. It follows the same lazy caching pattern as the getter but
        /// uses a delegate shape that takes one object and returns void.
        /// </summary>
        static Delegate GetSetAppLocale_Ljava_util_Locale_Handler()
        {
            if (cb_setAppLocale_Ljava_util_Locale_ == null)
                cb_setAppLocale_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAppLocale_Ljava_util_Locale_));
            return cb_setAppLocale_Ljava_util_Locale_;
        }

        /// <summary>
        /// The incoming locale is borrowed for this call only. It is wrapped without taking
        /// ownership and handed to the managed setter.
        /// </summary>
        static void n_SetAppLocale_Ljava_util_Locale_(IntPtr jnienv, IntPtr native__this, IntPtr native_appLocale)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var appLocale = Java.Lang.Object.GetObject<Java.Util.Locale>(native_appLocale, JniHandleOwnership.DoNotTransfer);
            self.AppLocale = appLocale;
        }

        /// <summary>
        /// Reading the property calls Java getAppLocale. Writing it calls setAppLocale, with null
        /// passed as a null Java reference.
        /// </summary>
        public virtual unsafe Java.Util.Locale AppLocale
        {
            [Register("getAppLocale", "()Ljava/util/Locale;", "GetGetAppLocaleHandler")]
            get
            {
                // The key is the method name followed by its JNI signature. _members resolves this
                // key to a method ID.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAppLocale.()Ljava/util/Locale;", this, null);
                // TransferLocalRef lets the returned wrapper take over the local reference that
                // the call produced, so that reference is not leaked in a long call sequence.
                return Java.Lang.Object.GetObject<Java.Util.Locale>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAppLocale", "(Ljava/util/Locale;)V", "GetSetAppLocale_Ljava_util_Locale_Handler")]
            set
            {
                // The finally block keeps the managed peer reachable even when the Java call
                // throws.
                try
                {
                    // The argument block lives on the stack and holds one JNI value, the Locale's
                    // handle.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // Null becomes IntPtr.Zero, which Java receives as null. Any other value
                    // passes its existing handle, so no new reference is created here and none has
                    // to be deleted.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAppLocale.(Ljava/util/Locale;)V", this, args);
                }
                finally
                {
                    // Without this, the GC could collect and finalize value after its handle was
                    // read but before Java used it, which would release the Java object during the
                    // call.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Connector for getAppToken, following the same lazy caching pattern used for AppLocale.
        /// </summary>
        static Delegate GetGetAppTokenHandler()
        {
            if (cb_getAppToken == null)
                cb_getAppToken = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAppToken));
            return cb_getAppToken;
        }

        /// <summary>
        /// Unlike the Locale callbacks, this one converts between .NET and Java strings instead of
        /// passing peer handles.
        /// </summary>
        static IntPtr n_GetAppToken(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Builds a fresh Java string from the managed value. The new local reference goes back
            // to Java as the method's result.
            return JNIEnv.NewString(self.AppToken);
        }

        /// <summary>
        /// Connector for setAppToken. Its delegate takes one object argument and returns void.
        /// </summary>
        static Delegate GetSetAppToken_Ljava_lang_String_Handler()
        {
            if (cb_setAppToken_Ljava_lang_String_ == null)
                cb_setAppToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAppToken_Ljava_lang_String_));
            return cb_setAppToken_Ljava_lang_String_;
        }

        /// <summary>
        /// Java calls this for a subclass override of setAppToken. The Java string is copied into a
        /// managed string before the property is set.
        /// </summary>
        static void n_SetAppToken_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_token)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer is used because Java still owns native_token. Only the characters are
            // copied out.
            var token = JNIEnv.GetString(native_token, JniHandleOwnership.DoNotTransfer);
            self.AppToken = token;
        }

        /// <summary>
        /// Reading the property returns a managed copy of the Java string, and writing it passes a
        /// temporary Java string to setAppToken.
        /// </summary>
        public virtual unsafe string AppToken
        {
            [Register("getAppToken", "()Ljava/lang/String;", "GetGetAppTokenHandler")]
            get
            {
                // The result is a local reference to a Java string, which is still unconverted at
                // this point.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAppToken.()Ljava/lang/String;", this, null);
                // Copies the text into a .NET string and frees the local reference, as
                // TransferLocalRef asks.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAppToken", "(Ljava/lang/String;)V", "GetSetAppToken_Ljava_lang_String_Handler")]
            set
            {
                // A new Java string is created before the try block, so the finally block always
                // has a reference to delete once the call is done.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAppToken.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Local references are a limited per-thread resource. This frees the temporary
                    // string right away and does not leave it until the native frame ends.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        /// <summary>
        /// Connector for the Java getter that returns a Feature.State.
        /// </summary>
        static Delegate GetGetAutoScreenRecordingAudioCapturingStateHandler()
        {
            if (cb_getAutoScreenRecordingAudioCapturingState == null)
                cb_getAutoScreenRecordingAudioCapturingState = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetAutoScreenRecordingAudioCapturingState));
            return cb_getAutoScreenRecordingAudioCapturingState;
        }

        /// <summary>
        /// The result is a Java enum constant of the nested class Feature$State, returned as a
        /// fresh local reference.
        /// </summary>
        static IntPtr n_GetAutoScreenRecordingAudioCapturingState(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference to the enum constant, not the
            // wrapper's own handle.
            return JNIEnv.ToLocalJniHandle(self.AutoScreenRecordingAudioCapturingState);
        }

        static Delegate GetSetAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_Handler()
        {
            if (cb_setAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_ == null)
                cb_setAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_));
            return cb_setAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_;
        }

        /// <summary>
        /// The parameter name mentions enabling, but the value is a Feature.State. It is wrapped as
        /// that type and passed to the setter unchanged.
        /// </summary>
        static void n_SetAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_(IntPtr jnienv, IntPtr native__this, IntPtr native_asrAudioCapturingEnabled)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up or creates the managed wrapper for the enum constant without taking
            // ownership of Java's reference.
            var state = Java.Lang.Object.GetObject<Feature.State>(native_asrAudioCapturingEnabled, JniHandleOwnership.DoNotTransfer);
            self.AutoScreenRecordingAudioCapturingState = state;
        }

        /// <summary>
        /// Passes Feature.State, a nested Java enum marked with $ in its JNI name, in both
        /// directions. Null maps to a null reference.
        /// </summary>
        public virtual unsafe Feature.State AutoScreenRecordingAudioCapturingState
        {
            [Register("getAutoScreenRecordingAudioCapturingState", "()Lcom/dravavex/library/Feature$State;", "GetGetAutoScreenRecordingAudioCapturingStateHandler")]
            get
            {
                // The JNI signature must spell the nested type as Feature$State. A dot there would
                // not match the Java method.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getAutoScreenRecordingAudioCapturingState.()Lcom/dravavex/library/Feature$State;", this, null);
                return Java.Lang.Object.GetObject<Feature.State>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAutoScreenRecordingAudioCapturingState", "(Lcom/dravavex/library/Feature$State;)V", "GetSetAutoScreenRecordingAudioCapturingState_Lcom_dravavex_library_Feature_State_Handler")]
            set
            {
                // Uses the same KeepAlive pattern as AppLocale, because the argument is a peer
                // handle that this code does not own.
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoScreenRecordingAudioCapturingState.(Lcom/dravavex/library/Feature$State;)V", this, args);
                }
                finally
                {
                    // Keeps the State wrapper reachable until
                    // setAutoScreenRecordingAudioCapturingState returns.
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Connector for a Java method that takes no arguments and returns a boolean. Its delegate
        /// shape uses a Z return.
        /// </summary>
        static Delegate GetIsAutoScreenRecordingDeniedHandler()
        {
            if (cb_isAutoScreenRecordingDenied == null)
                cb_isAutoScreenRecordingDenied = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsAutoScreenRecordingDenied));
            return cb_isAutoScreenRecordingDenied;
        }

        /// <summary>
        /// Returns the managed property straight away, because a boolean passes through JNI as a
        /// value with no reference to manage.
        /// </summary>
        static bool n_IsAutoScreenRecordingDenied(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.AutoScreenRecordingDenied;
        }

        static Delegate GetSetAutoScreenRecordingDenied_ZHandler()
        {
            if (cb_setAutoScreenRecordingDenied_Z == null)
                cb_setAutoScreenRecordingDenied_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAutoScreenRecordingDenied_Z));
            return cb_setAutoScreenRecordingDenied_Z;
        }

        /// <summary>
        /// The jboolean arrives already converted to a bool, so no release or KeepAlive is needed.
        /// </summary>
        static void n_SetAutoScreenRecordingDenied_Z(IntPtr jnienv, IntPtr native__this, bool autoScreenRecordingDenied)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.AutoScreenRecordingDenied = autoScreenRecordingDenied;
        }

        /// <summary>
        /// Boolean properties call Java directly. There is no try/finally, because a value type
        /// creates no reference that would need releasing.
        /// </summary>
        public virtual unsafe bool AutoScreenRecordingDenied
        {
            [Register("isAutoScreenRecordingDenied", "()Z", "GetIsAutoScreenRecordingDeniedHandler")]
            get
            {
                // The getter maps to Java isAutoScreenRecordingDenied, which follows the Java "is"
                // prefix convention for booleans.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAutoScreenRecordingDenied.()Z", this, null);
            }
            // The setter takes Z, the JNI code for boolean. The signature key must match the Java
            // method exactly, or the lookup fails at run time.
            [Register("setAutoScreenRecordingDenied", "(Z)V", "GetSetAutoScreenRecordingDenied_ZHandler")]
            set
            {
                // The argument block holds one value, the boolean wrapped for JNI.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoScreenRecordingDenied.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for isAutoScreenRecordingEnabled. It follows the same pattern as the denied
        /// flag but is a separate value.
        /// </summary>
        static Delegate GetIsAutoScreenRecordingEnabledHandler()
        {
            if (cb_isAutoScreenRecordingEnabled == null)
                cb_isAutoScreenRecordingEnabled = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsAutoScreenRecordingEnabled));
            return cb_isAutoScreenRecordingEnabled;
        }

        static bool n_IsAutoScreenRecordingEnabled(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.AutoScreenRecordingEnabled;
        }

        static Delegate GetSetAutoScreenRecordingEnabled_ZHandler()
        {
            if (cb_setAutoScreenRecordingEnabled_Z == null)
                cb_setAutoScreenRecordingEnabled_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetAutoScreenRecordingEnabled_Z));
            return cb_setAutoScreenRecordingEnabled_Z;
        }

        /// <summary>
        /// Java calls this when a subclass overrides setAutoScreenRecordingEnabled. The flag is
        /// sent on to the managed setter unchanged.
        /// </summary>
        static void n_SetAutoScreenRecordingEnabled_Z(IntPtr jnienv, IntPtr native__this, bool autoScreenRecordingEnabled)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.AutoScreenRecordingEnabled = autoScreenRecordingEnabled;
        }

        /// <summary>
        /// Exposed as a read/write bool. No shown member ties its value to
        /// AutoScreenRecordingDenied.
        /// </summary>
        public virtual unsafe bool AutoScreenRecordingEnabled
        {
            [Register("isAutoScreenRecordingEnabled", "()Z", "GetIsAutoScreenRecordingEnabledHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isAutoScreenRecordingEnabled.()Z", this, null);
            }
            [Register("setAutoScreenRecordingEnabled", "(Z)V", "GetSetAutoScreenRecordingEnabled_ZHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoScreenRecordingEnabled.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for isCrashedSession. The delegate is built on the first request and cached in
        /// cb_isCrashedSession.
        /// </summary>
        static Delegate GetIsCrashedSessionHandler()
        {
            if (cb_isCrashedSession == null)
                cb_isCrashedSession = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_IsCrashedSession));
            return cb_isCrashedSession;
        }

        static bool n_IsCrashedSession(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CrashedSession;
        }

        static Delegate GetSetCrashedSession_ZHandler()
        {
            if (cb_setCrashedSession_Z == null)
                cb_setCrashedSession_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetCrashedSession_Z));
            return cb_setCrashedSession_Z;
        }

        /// <summary>
        /// The Java parameter is named isCrashedSession, but it is just the new flag value given to
        /// the setter.
        /// </summary>
        static void n_SetCrashedSession_Z(IntPtr jnienv, IntPtr native__this, bool isCrashedSession)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.CrashedSession = isCrashedSession;
        }

        /// <summary>
        /// Holds a boolean read from and written to Java on every access. Nothing is cached on the
        /// managed side.
        /// </summary>
        public virtual unsafe bool CrashedSession
        {
            [Register("isCrashedSession", "()Z", "GetIsCrashedSessionHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("isCrashedSession.()Z", this, null);
            }
            [Register("setCrashedSession", "(Z)V", "GetSetCrashedSession_ZHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCrashedSession.(Z)V", this, args);
            }
        }

        /// <summary>
        /// Connector for a Java getter that returns an int. Its delegate shape ends in I.
        /// </summary>
        static Delegate GetGetCurrentPlatformHandler()
        {
            if (cb_getCurrentPlatform == null)
                cb_getCurrentPlatform = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetCurrentPlatform));
            return cb_getCurrentPlatform;
        }

        /// <summary>
        /// Passes the int straight through. This class gives no meaning to particular platform
        /// values.
        /// </summary>
        static int n_GetCurrentPlatform(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.CurrentPlatform;
        }

        static Delegate GetSetCurrentPlatform_IHandler()
        {
            if (cb_setCurrentPlatform_I == null)
                cb_setCurrentPlatform_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetCurrentPlatform_I));
            return cb_setCurrentPlatform_I;
        }

        /// <summary>
        /// The int parameter is given to the setter without any range check in this code.
        /// </summary>
        static void n_SetCurrentPlatform_I(IntPtr jnienv, IntPtr native__this, int platform)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.CurrentPlatform = platform;
        }

        /// <summary>
        /// Any int is passed to Java as is. Whether a value is valid depends on the Java side.
        /// </summary>
        public virtual unsafe int CurrentPlatform
        {
            [Register("getCurrentPlatform", "()I", "GetGetCurrentPlatformHandler")]
            get
            {
                // InvokeVirtualInt32Method returns a primitive, so there is no reference to
                // convert or release.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getCurrentPlatform.()I", this, null);
            }
            [Register("setCurrentPlatform", "(I)V", "GetSetCurrentPlatform_IHandler")]
            set
            {
                // The argument block holds one jint wrapping the new value.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCurrentPlatform.(I)V", this, args);
            }
        }

        /// <summary>
        /// Connector for the Java getCustomPlaceHolders method, whose result is an object
        /// reference.
        /// </summary>
        static Delegate GetGetCustomPlaceHoldersHandler()
        {
            if (cb_getCustomPlaceHolders == null)
                cb_getCustomPlaceHolders = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCustomPlaceHolders));
            return cb_getCustomPlaceHolders;
        }

        /// <summary>
        /// Java calls this when a subclass overrides getCustomPlaceHolders. The managed result is
        /// turned into a JNI reference for Java.
        /// </summary>
        static IntPtr n_GetCustomPlaceHolders(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle makes a new local reference for Java's caller, so the managed
            // wrapper keeps its own handle.
            return JNIEnv.ToLocalJniHandle(self.CustomPlaceHolders);
        }
    }
}
