/*
 * Exposes the Java settings object's reset, set and query methods to C#, marshalling every call
 * through JNI. Outbound, each public method packs its arguments into a stack-allocated
 * JniArgumentValue buffer, turning strings, arrays and objects into JNI references. It then
 * invokes the Java method named by a "name.signature" key through the shared _members table.
 * Inbound, each Register attribute names a Get...Handler that lazily builds a cached delegate
 * around an n_ method; when Java calls that method on an instance backed by a managed subclass,
 * the n_ method finds the C# peer and calls the virtual method, so C# overrides run. The
 * ReportCreated event adapts C# handlers to the Java report-created listener.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Dravavex.Library.Model.Report;

namespace Com.Dravavex.Library.Settings
{
    public partial class SettingsManager : Java.Lang.Object
    {
        /// <summary>
        /// Binds the JNI class path to this C# type. Every call below looks up its Java method in
        /// this table by the name and JNI signature in its key, so a key that disagrees with the
        /// Java declaration is only caught when that method is first called.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dravavex/library/settings/SettingsManager", typeof(SettingsManager));

        [Register("removePrivateViews", "([Landroid/view/View;)V", "GetRemovePrivateViews_arrayLandroid_view_View_Handler")]
        public virtual unsafe void RemovePrivateViews(params Android.Views.View[] views)
        {
            // Builds a Java View[] from the managed array before the call; the Java method works
            // on this copy, not on the C# array.
            IntPtr nativeViews = JNIEnv.NewArray<Android.Views.View>(views);
            try
            {
                // stackalloc puts the one-argument buffer on the stack; it lives only until this
                // method returns, which is enough because the Java call is synchronous.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeViews);
                _members.InstanceMethods.InvokeVirtualVoidMethod("removePrivateViews.([Landroid/view/View;)V", this, args);
            }
            finally
            {
                // Copy-back and reference deletion run only when a managed array was given.
                // CopyArray writes the Java array's elements back into views, so if the Java side
                // replaced element 0, views[0] shows that after return. DeleteLocalRef then frees
                // the local reference so repeated calls don't fill the JNI local reference table.
                if (views != null)
                {
                    JNIEnv.CopyArray<Android.Views.View>(nativeViews, views);
                    JNIEnv.DeleteLocalRef(nativeViews);
                }
                // Keeps the managed views reachable until the Java call and the copy-back have
                // finished, so their handles stay valid throughout.
                GC.KeepAlive(views);
            }
        }

        /// <summary>
        /// Creates the inbound delegate on first request and returns the cached one afterwards.
        /// PP_V stands for the env and this pointers in and void out, matching the "()V" signature.
        /// </summary>
        static Delegate GetResetRequestedOrientationHandler()
        {
            if (cb_resetRequestedOrientation == null)
                cb_resetRequestedOrientation = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ResetRequestedOrientation));
            return cb_resetRequestedOrientation;
        }

        /// <summary>
        /// Runs when Java calls resetRequestedOrientation on an object whose class is a managed
        /// subclass. DoNotTransfer borrows the handle, so the peer lookup neither takes ownership
        /// of nor deletes the reference Java passed.
        /// </summary>
        static void n_ResetRequestedOrientation(IntPtr jnienv, IntPtr native__this)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.ResetRequestedOrientation();
        }

        [Register("resetRequestedOrientation", "()V", "GetResetRequestedOrientationHandler")]
        public virtual unsafe void ResetRequestedOrientation()
        {
            // Passes null args because the signature has no parameters. For a managed subclass,
            // Java.Interop calls the Java method non-virtually, so an override that calls base
            // reaches the Java code instead of re-entering itself through
            // n_ResetRequestedOrientation.
            _members.InstanceMethods.InvokeVirtualVoidMethod("resetRequestedOrientation.()V", this, null);
        }

        static Delegate GetResetSessionCountHandler()
        {
            if (cb_resetSessionCount == null)
                cb_resetSessionCount = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ResetSessionCount));
            return cb_resetSessionCount;
        }

        /// <summary>
        /// Same inbound path as n_ResetRequestedOrientation, here dispatching to the virtual
        /// ResetSessionCount so an override runs.
        /// </summary>
        static void n_ResetSessionCount(IntPtr jnienv, IntPtr native__this)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.ResetSessionCount();
        }

        [Register("resetSessionCount", "()V", "GetResetSessionCountHandler")]
        public virtual unsafe void ResetSessionCount()
        {
            // No arguments and no return value; any effect on the stored count happens on the Java
            // side.
            _members.InstanceMethods.InvokeVirtualVoidMethod("resetSessionCount.()V", this, null);
        }

        static Delegate GetResetTagsHandler()
        {
            if (cb_resetTags == null)
                cb_resetTags = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_ResetTags));
            return cb_resetTags;
        }

        /// <summary>
        /// Borrowed-handle peer lookup, then dispatch to ResetTags.
        /// </summary>
        static void n_ResetTags(IntPtr jnienv, IntPtr native__this)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.ResetTags();
        }

        [Register("resetTags", "()V", "GetResetTagsHandler")]
        public virtual unsafe void ResetTags()
        {
            // Invokes the Java resetTags with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod("resetTags.()V", this, null);
        }

        /// <summary>
        /// PPI_V adds one Java int parameter after the env and this pointers, matching "(I)V".
        /// </summary>
        static Delegate GetSetAutoScreenRecordingDuration_IHandler()
        {
            if (cb_setAutoScreenRecordingDuration_I == null)
                cb_setAutoScreenRecordingDuration_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetAutoScreenRecordingDuration_I));
            return cb_setAutoScreenRecordingDuration_I;
        }

        static void n_SetAutoScreenRecordingDuration_I(IntPtr jnienv, IntPtr native__this, int autoScreenRecordingMaxDuration)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java int arrives as a C# int with the same 32-bit range and is passed on
            // unchanged.
            manager.SetAutoScreenRecordingDuration(autoScreenRecordingMaxDuration);
        }

        [Register("setAutoScreenRecordingDuration", "(I)V", "GetSetAutoScreenRecordingDuration_IHandler")]
        public virtual unsafe void SetAutoScreenRecordingDuration(int autoScreenRecordingMaxDuration)
        {
            // Both duration setters share a parameter name but call different Java methods; this
            // wrapper passes the int as it is and checks no range, so 0 or a negative value
            // reaches Java untouched.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(autoScreenRecordingMaxDuration);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoScreenRecordingDuration.(I)V", this, args);
        }

        static Delegate GetSetAutoScreenRecordingMaxDuration_IHandler()
        {
            if (cb_setAutoScreenRecordingMaxDuration_I == null)
                cb_setAutoScreenRecordingMaxDuration_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetAutoScreenRecordingMaxDuration_I));
            return cb_setAutoScreenRecordingMaxDuration_I;
        }

        static void n_SetAutoScreenRecordingMaxDuration_I(IntPtr jnienv, IntPtr native__this, int autoScreenRecordingMaxDuration)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Inbound path for the max-duration setter; same shape as
            // n_SetAutoScreenRecordingDuration_I but a different target method.
            manager.SetAutoScreenRecordingMaxDuration(autoScreenRecordingMaxDuration);
        }

        [Register("setAutoScreenRecordingMaxDuration", "(I)V", "GetSetAutoScreenRecordingMaxDuration_IHandler")]
        public virtual unsafe void SetAutoScreenRecordingMaxDuration(int autoScreenRecordingMaxDuration)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(autoScreenRecordingMaxDuration);
            // The key differs from SetAutoScreenRecordingDuration only in "Max"; swapping the two
            // keys would silently call the other Java setter.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setAutoScreenRecordingMaxDuration.(I)V", this, args);
        }

        /// <summary>
        /// PPL_V carries one object reference after env and this, here a java.lang.String.
        /// </summary>
        static Delegate GetSetCurrentSDKVersion_Ljava_lang_String_Handler()
        {
            if (cb_setCurrentSDKVersion_Ljava_lang_String_ == null)
                cb_setCurrentSDKVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCurrentSDKVersion_Ljava_lang_String_));
            return cb_setCurrentSDKVersion_Ljava_lang_String_;
        }

        static void n_SetCurrentSDKVersion_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_sdkVersion)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the borrowed Java string to a managed string without taking ownership of
            // its reference.
            string sdkVersion = JNIEnv.GetString(native_sdkVersion, JniHandleOwnership.DoNotTransfer);
            manager.SetCurrentSDKVersion(sdkVersion);
        }

        [Register("setCurrentSDKVersion", "(Ljava/lang/String;)V", "GetSetCurrentSDKVersion_Ljava_lang_String_Handler")]
        public virtual unsafe void SetCurrentSDKVersion(string sdkVersion)
        {
            // NewString creates a local reference that must be freed; the finally below deletes it
            // even if the Java method throws.
            IntPtr nativeSdkVersion = JNIEnv.NewString(sdkVersion);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeSdkVersion);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setCurrentSDKVersion.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeSdkVersion);
            }
        }

        static Delegate GetSetFeatureEnabled_Lcom_dravavex_library_Feature_ZHandler()
        {
            // PPLZ_V is env, this, an object reference for the Feature, a boolean, and a void
            // return. It has to agree with n_SetFeatureEnabled and with
            // "(Lcom/dravavex/library/Feature;Z)V".
            if (cb_setFeatureEnabled_Lcom_dravavex_library_Feature_Z == null)
                cb_setFeatureEnabled_Lcom_dravavex_library_Feature_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZ_V(n_SetFeatureEnabled_Lcom_dravavex_library_Feature_Z));
            return cb_setFeatureEnabled_Lcom_dravavex_library_Feature_Z;
        }

        static void n_SetFeatureEnabled_Lcom_dravavex_library_Feature_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_feature, bool enabled)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the Java Feature as its managed peer; the handle is borrowed, so the reference
            // is not released here.
            var feature = Java.Lang.Object.GetObject<Feature>(native_feature, JniHandleOwnership.DoNotTransfer);
            manager.SetFeatureEnabled(feature, enabled);
        }

        [Register("setFeatureEnabled", "(Lcom/dravavex/library/Feature;Z)V", "GetSetFeatureEnabled_Lcom_dravavex_library_Feature_ZHandler")]
        public virtual unsafe void SetFeatureEnabled(Feature feature, bool enabled)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null feature becomes a null Java reference (IntPtr.Zero) instead of failing
                // here; the second slot carries enabled as a Java boolean, so args must stay in
                // signature order: object, then Z.
                args[0] = new JniArgumentValue(feature == null ? IntPtr.Zero : feature.Handle);
                args[1] = new JniArgumentValue(enabled);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFeatureEnabled.(Lcom/dravavex/library/Feature;Z)V", this, args);
            }
            finally
            {
                // Keeps feature alive until the Java call returns, since only its raw handle sits
                // in args.
                GC.KeepAlive(feature);
            }
        }

        /// <summary>
        /// PPJ_V carries a Java long, which maps one to one onto a C# long with no narrowing.
        /// </summary>
        static Delegate GetSetFirstRunAt_JHandler()
        {
            if (cb_setFirstRunAt_J == null)
                cb_setFirstRunAt_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetFirstRunAt_J));
            return cb_setFirstRunAt_J;
        }

        static void n_SetFirstRunAt_J(IntPtr jnienv, IntPtr native__this, long time)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The long is forwarded unchanged to the virtual SetFirstRunAt.
            manager.SetFirstRunAt(time);
        }

        [Register("setFirstRunAt", "(J)V", "GetSetFirstRunAt_JHandler")]
        public virtual unsafe void SetFirstRunAt(long time)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The value is sent as it is: 1000 from C# arrives in Java as 1000L. This wrapper
            // converts no units.
            args[0] = new JniArgumentValue(time);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setFirstRunAt.(J)V", this, args);
        }

        static Delegate GetSetDravavexLocale_Ljava_util_Locale_Handler()
        {
            if (cb_setDravavexLocale_Ljava_util_Locale_ == null)
                cb_setDravavexLocale_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetDravavexLocale_Ljava_util_Locale_));
            return cb_setDravavexLocale_Ljava_util_Locale_;
        }

        static void n_SetDravavexLocale_Ljava_util_Locale_(IntPtr jnienv, IntPtr native__this, IntPtr native_dravavexLocale)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Looks up the managed Java.Util.Locale peer for the borrowed locale reference before
            // dispatching.
            var dravavexLocale = Java.Lang.Object.GetObject<Java.Util.Locale>(native_dravavexLocale, JniHandleOwnership.DoNotTransfer);
            manager.SetDravavexLocale(dravavexLocale);
        }

        [Register("setDravavexLocale", "(Ljava/util/Locale;)V", "GetSetDravavexLocale_Ljava_util_Locale_Handler")]
        public virtual unsafe void SetDravavexLocale(Java.Util.Locale dravavexLocale)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null locale is sent as a Java null reference, the same way SetFeatureEnabled
                // handles a null feature.
                args[0] = new JniArgumentValue(dravavexLocale == null ? IntPtr.Zero : dravavexLocale.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setDravavexLocale.(Ljava/util/Locale;)V", this, args);
            }
            finally
            {
                // Holds the locale object until the call ends so the handle in args stays valid.
                GC.KeepAlive(dravavexLocale);
            }
        }

        static Delegate GetSetLastForegroundTime_JHandler()
        {
            if (cb_setLastForegroundTime_J == null)
                cb_setLastForegroundTime_J = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPJ_V(n_SetLastForegroundTime_J));
            return cb_setLastForegroundTime_J;
        }

        /// <summary>
        /// Java passes the time as a long; it reaches the virtual method without conversion.
        /// </summary>
        static void n_SetLastForegroundTime_J(IntPtr jnienv, IntPtr native__this, long currentTimeMillis)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.SetLastForegroundTime(currentTimeMillis);
        }

        [Register("setLastForegroundTime", "(J)V", "GetSetLastForegroundTime_JHandler")]
        public virtual unsafe void SetLastForegroundTime(long currentTimeMillis)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(currentTimeMillis);
            // Sends currentTimeMillis unchanged; the wrapper does not read the clock itself.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setLastForegroundTime.(J)V", this, args);
        }

        static Delegate GetSetSessionStitchingTimeout_IHandler()
        {
            if (cb_setSessionStitchingTimeout_I == null)
                cb_setSessionStitchingTimeout_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetSessionStitchingTimeout_I));
            return cb_setSessionStitchingTimeout_I;
        }

        /// <summary>
        /// Inbound path for the stitching timeout; the int is forwarded as given.
        /// </summary>
        static void n_SetSessionStitchingTimeout_I(IntPtr jnienv, IntPtr native__this, int sessionStitchingTimeout)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.SetSessionStitchingTimeout(sessionStitchingTimeout);
        }

        [Register("setSessionStitchingTimeout", "(I)V", "GetSetSessionStitchingTimeout_IHandler")]
        public virtual unsafe void SetSessionStitchingTimeout(int sessionStitchingTimeout)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(sessionStitchingTimeout);
            // No range or unit check happens here; the timeout goes straight to the Java setter.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSessionStitchingTimeout.(I)V", this, args);
        }

        static Delegate GetSetSessionsSyncConfigurations_Ljava_lang_String_Handler()
        {
            if (cb_setSessionsSyncConfigurations_Ljava_lang_String_ == null)
                cb_setSessionsSyncConfigurations_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetSessionsSyncConfigurations_Ljava_lang_String_));
            return cb_setSessionsSyncConfigurations_Ljava_lang_String_;
        }

        static void n_SetSessionsSyncConfigurations_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_json)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the Java string to managed text with a borrowed reference; nothing here
            // parses the JSON.
            string json = JNIEnv.GetString(native_json, JniHandleOwnership.DoNotTransfer);
            manager.SetSessionsSyncConfigurations(json);
        }

        [Register("setSessionsSyncConfigurations", "(Ljava/lang/String;)V", "GetSetSessionsSyncConfigurations_Ljava_lang_String_Handler")]
        public virtual unsafe void SetSessionsSyncConfigurations(string json)
        {
            // The JSON is passed as plain text; nothing here parses or validates it, so malformed
            // content reaches Java as it is.
            IntPtr nativeJson = JNIEnv.NewString(json);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeJson);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setSessionsSyncConfigurations.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Frees the local string reference created above on both normal and exceptional
                // exit.
                JNIEnv.DeleteLocalRef(nativeJson);
            }
        }

        /// <summary>
        /// PPZ_V carries one Java boolean after env and this.
        /// </summary>
        static Delegate GetSetShouldAutoShowOnboarding_ZHandler()
        {
            if (cb_setShouldAutoShowOnboarding_Z == null)
                cb_setShouldAutoShowOnboarding_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetShouldAutoShowOnboarding_Z));
            return cb_setShouldAutoShowOnboarding_Z;
        }

        static void n_SetShouldAutoShowOnboarding_Z(IntPtr jnienv, IntPtr native__this, bool shouldShowOnboarding)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the boolean to the virtual setter so a managed override can intercept it.
            manager.SetShouldAutoShowOnboarding(shouldShowOnboarding);
        }

        [Register("setShouldAutoShowOnboarding", "(Z)V", "GetSetShouldAutoShowOnboarding_ZHandler")]
        public virtual unsafe void SetShouldAutoShowOnboarding(bool shouldShowOnboarding)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(shouldShowOnboarding);
            // Z in the key matches the single bool slot in args.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setShouldAutoShowOnboarding.(Z)V", this, args);
        }

        static Delegate GetSetShouldMakeUUIDMigrationRequest_ZHandler()
        {
            if (cb_setShouldMakeUUIDMigrationRequest_Z == null)
                cb_setShouldMakeUUIDMigrationRequest_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_SetShouldMakeUUIDMigrationRequest_Z));
            return cb_setShouldMakeUUIDMigrationRequest_Z;
        }

        static void n_SetShouldMakeUUIDMigrationRequest_Z(IntPtr jnienv, IntPtr native__this, bool shouldMigrate)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Inbound path for the migration flag; mirrors n_SetShouldAutoShowOnboarding_Z.
            manager.SetShouldMakeUUIDMigrationRequest(shouldMigrate);
        }

        [Register("setShouldMakeUUIDMigrationRequest", "(Z)V", "GetSetShouldMakeUUIDMigrationRequest_ZHandler")]
        public virtual unsafe void SetShouldMakeUUIDMigrationRequest(bool shouldMigrate)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(shouldMigrate);
            // Sends the flag to Java; ShouldMakeUUIDMigrationRequest is the matching getter below.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setShouldMakeUUIDMigrationRequest.(Z)V", this, args);
        }

        static Delegate GetSetVersionCode_IHandler()
        {
            if (cb_setVersionCode_I == null)
                cb_setVersionCode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetVersionCode_I));
            return cb_setVersionCode_I;
        }

        /// <summary>
        /// Inbound path for the version code, forwarded unchanged.
        /// </summary>
        static void n_SetVersionCode_I(IntPtr jnienv, IntPtr native__this, int versionCode)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.SetVersionCode(versionCode);
        }

        [Register("setVersionCode", "(I)V", "GetSetVersionCode_IHandler")]
        public virtual unsafe void SetVersionCode(int versionCode)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(versionCode);
            // Passes the int version code as it is to the Java setter.
            _members.InstanceMethods.InvokeVirtualVoidMethod("setVersionCode.(I)V", this, args);
        }

        /// <summary>
        /// PP_Z has no parameters beyond env and this and returns a Java boolean.
        /// </summary>
        static Delegate GetShouldAutoShowOnboardingHandler()
        {
            if (cb_shouldAutoShowOnboarding == null)
                cb_shouldAutoShowOnboarding = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ShouldAutoShowOnboarding));
            return cb_shouldAutoShowOnboarding;
        }

        static bool n_ShouldAutoShowOnboarding(IntPtr jnienv, IntPtr native__this)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed override's result to Java, so an override decides what Java
            // sees.
            return manager.ShouldAutoShowOnboarding();
        }

        [Register("shouldAutoShowOnboarding", "()Z", "GetShouldAutoShowOnboardingHandler")]
        public virtual unsafe bool ShouldAutoShowOnboarding()
        {
            // Returns the Java boolean as a C# bool; the matching setter is
            // SetShouldAutoShowOnboarding.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldAutoShowOnboarding.()Z", this, null);
        }

        /// <summary>
        /// The connector is empty because a static method can't be overridden, so there is no
        /// inbound handler and no n_ method for it.
        /// </summary>
        [Register("shouldLogExtraRequestData", "()Z", "")]
        public static unsafe bool ShouldLogExtraRequestData()
        {
            // Uses StaticMethods and no instance, so it can be called before any SettingsManager
            // exists.
            return _members.StaticMethods.InvokeBooleanMethod("shouldLogExtraRequestData.()Z", null);
        }

        static Delegate GetShouldMakeUUIDMigrationRequestHandler()
        {
            if (cb_shouldMakeUUIDMigrationRequest == null)
                cb_shouldMakeUUIDMigrationRequest = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_Z(n_ShouldMakeUUIDMigrationRequest));
            return cb_shouldMakeUUIDMigrationRequest;
        }

        static bool n_ShouldMakeUUIDMigrationRequest(IntPtr jnienv, IntPtr native__this)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the override's answer to the Java caller.
            return manager.ShouldMakeUUIDMigrationRequest();
        }

        [Register("shouldMakeUUIDMigrationRequest", "()Z", "GetShouldMakeUUIDMigrationRequestHandler")]
        public virtual unsafe bool ShouldMakeUUIDMigrationRequest()
        {
            // Reads the flag stored by SetShouldMakeUUIDMigrationRequest through the Java getter.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("shouldMakeUUIDMigrationRequest.()Z", this, null);
        }

        static Delegate GetUpdateUserSessionCount_IHandler()
        {
            if (cb_updateUserSessionCount_I == null)
                cb_updateUserSessionCount_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_UpdateUserSessionCount_I));
            return cb_updateUserSessionCount_I;
        }

        /// <summary>
        /// Inbound path for the session count update; the int is forwarded as given.
        /// </summary>
        static void n_UpdateUserSessionCount_I(IntPtr jnienv, IntPtr native__this, int sessionCount)
        {
            var manager = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            manager.UpdateUserSessionCount(sessionCount);
        }

        [Register("updateUserSessionCount", "(I)V", "GetUpdateUserSessionCount_IHandler")]
        public virtual unsafe void UpdateUserSessionCount(int sessionCount)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(sessionCount);
            // Passes sessionCount unchanged; how it combines with the stored count is decided in
            // Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod("updateUserSessionCount.(I)V", this, args);
        }

        /// <summary>
        /// Adapts C# handlers to the Java listener: one implementor object serves all subscribers
        /// and is held only through a weak reference field.
        /// </summary>
        public event EventHandler<Com.Dravavex.Library.Model.Report.ReportCreatedEventArgs> ReportCreated
        {
            add
            {
                // Each add reuses the implementor held in the weak reference or, if none is live,
                // creates one with __CreateIOnReportCreatedListenerImplementor and installs it as
                // OnReportCreatedListener. The new handler is then added to the implementor's
                // Handler.
                EventHelper.AddEventHandler<IOnReportCreatedListener, IOnReportCreatedListenerImplementor>(
                    ref weak_implementor___SetOnReportCreatedListener,
                    __CreateIOnReportCreatedListenerImplementor,
                    listener => OnReportCreatedListener = listener,
                    implementor => implementor.Handler += value);
            }
            remove
            {
                // Removing detaches the handler; once __IsEmpty finds no handlers left, the Java
                // listener is cleared by setting OnReportCreatedListener to null.
                EventHelper.RemoveEventHandler<IOnReportCreatedListener, IOnReportCreatedListenerImplementor>(
                    ref weak_implementor___SetOnReportCreatedListener,
                    IOnReportCreatedListenerImplementor.__IsEmpty,
                    listener => OnReportCreatedListener = null,
                    implementor => implementor.Handler -= value);
            }
        }

        /// <summary>
        /// Factory passed to the add accessor; it binds the new implementor to this manager.
        /// </summary>
        IOnReportCreatedListenerImplementor __CreateIOnReportCreatedListenerImplementor()
        {
            return new IOnReportCreatedListenerImplementor(this);
        }
    }
}
