/*
 * Gives .NET code access to a Java session record and its nested builder through JNI, so managed
 * code can read a session's fields and assemble one with chained setters. Every getter and setter
 * calls the Java method of the same name through the static _members table, using a key made of
 * the method name and its JNI signature. String values are converted at the boundary, and returned
 * objects are wrapped as managed peers. For calls from Java, each member's Register attribute
 * names a handler that lazily caches a delegate around a static n_ method. That method resolves
 * the managed instance with GetSelf and forwards to the property or method, which lets managed
 * subclasses override them. The builder's Build call returns the finished session as a CoreSession
 * wrapper.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Model.Session
{
    /// <summary>
    /// Binds this managed type to the named Java class. DoNotGenerateAcw = true tells the Android
    /// runtime the Java class already exists, so no Java wrapper class is produced for it. The
    /// managed type only forwards calls to that class.
    /// </summary>
    [Register ("com/dravavex/library/model/session/CoreSession", DoNotGenerateAcw = true)]
    public class CoreSession : global::Java.Lang.Object
    {
        /// <summary>
        /// Shared lookup table for this Java class. It resolves and caches JNI method IDs from keys
        /// such as "getAppToken.()Ljava/lang/String;", so each Java method is looked up once, not
        /// on every call. It is static, so every CoreSession instance uses the same table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/model/session/CoreSession", typeof (CoreSession));

        /// <summary>
        /// Each cb_ field caches the delegate built by the matching Get...Handler method. It is
        /// filled on first request and reused afterwards, so the native entry point is wrapped only
        /// once per process.
        /// </summary>
        static Delegate cb_getAppToken;
        static Delegate cb_getAppVersion;
        static Delegate cb_getCustomAttributes;
        static Delegate cb_getDevice;
        static Delegate cb_getDuration;
        static Delegate cb_getId;
        static Delegate cb_isCrashReportingEnabled;
        static Delegate cb_isStitchedSessionLead;
        static Delegate cb_isUsersPageEnabled;
        static Delegate cb_getOs;
        static Delegate cb_getProductionUsage;
        static Delegate cb_getSdkVersion;
        static Delegate cb_getStartNanoTime;
        static Delegate cb_getStartTimestampMicros;
        static Delegate cb_getSyncStatus;
        static Delegate cb_getUserEmail;
        static Delegate cb_getUserEvents;
        static Delegate cb_getUserName;
        static Delegate cb_getUuid;

        /// <summary>
        /// JNI handle of the Java class itself, taken from the shared member table. It is the same
        /// value as ThresholdClass and is exposed for other binding code in this assembly.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands Java.Lang.Object this class's member table, so calls made through the base class
        /// resolve against this Java class rather than java.lang.Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle used by the base class when it decides how to dispatch calls.
        /// Returning this class's own handle ties dispatch to this Java type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed counterpart of ThresholdClass. When an instance's runtime type differs from this
        /// type, for example a managed subclass, the Java.Interop invoke helpers can call the Java
        /// implementation without virtual dispatch. This stops a subclass override that calls the
        /// base member from looping back into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object. The transfer value says whether this wrapper takes over
        /// the given JNI reference, so the caller must pass the ownership that matches how it
        /// obtained javaReference.
        /// </summary>
        protected CoreSession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Finds or creates the managed wrapper for the Java object that Java passed into a
        /// callback. Every n_ method uses this first, so the call reaches the managed object and
        /// any override it has.
        /// </summary>
        static CoreSession GetSelf (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the incoming reference belongs to the JNI call frame
            // of the Java caller. Taking ownership here would release a reference this code does
            // not own.
            return global::Java.Lang.Object.GetObject<CoreSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        }

        /// <summary>
        /// Shared body of every string getter. It calls the parameterless Java method named by id
        /// and converts the returned java.lang.String into a .NET string.
        /// </summary>
        unsafe string InvokeString (string id)
        {
            // A null argument pointer is passed because the getters take no parameters. The id
            // string both picks the cached method ID and states the expected signature.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
            // TransferLocalRef hands the local reference returned by the call to GetString, which
            // releases it after copying the characters. Without it, each getter call would leave
            // one local reference behind until the JNI frame ends.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // AppToken
        static Delegate GetGetAppTokenHandler ()
        {
            // Builds the delegate on first use only. JNINativeWrapper.CreateDelegate adds the
            // runtime's exception marshalling around n_GetAppToken so a managed exception is not
            // thrown straight across the JNI boundary.
            if (cb_getAppToken == null)
                cb_getAppToken = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAppToken));
            return cb_getAppToken;
        }

        /// <summary>
        /// Entry point Java uses when getAppToken is called on an object whose managed type
        /// overrides AppToken. It reads the managed property and returns a new Java string local
        /// reference for Java to consume.
        /// </summary>
        static IntPtr n_GetAppToken (IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.NewString (GetSelf (jnienv, native__this).AppToken);
        }

        public virtual unsafe string AppToken {
            // The Register attribute records the Java method name, its JNI signature (no
            // arguments, returns String), and the handler that supplies the native callback. A
            // managed override of this property is reached through that handler.
            [Register ("getAppToken", "()Ljava/lang/String;", "GetGetAppTokenHandler")]
            get { return InvokeString ("getAppToken.()Ljava/lang/String;"); }
        }

        // AppVersion
        static Delegate GetGetAppVersionHandler ()
        {
            // Same lazy caching as the app token handler. The delegate wraps n_GetAppVersion and
            // is stored in cb_getAppVersion for reuse.
            if (cb_getAppVersion == null)
                cb_getAppVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetAppVersion));
            return cb_getAppVersion;
        }

        static IntPtr n_GetAppVersion (IntPtr jnienv, IntPtr native__this)
        {
            // Reads the managed AppVersion, which may be a subclass override, and turns it into a
            // Java string for the Java caller.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).AppVersion);
        }

        public virtual unsafe string AppVersion {
            // Reads the Java getAppVersion result through InvokeString. The conversion and
            // reference release happen there.
            [Register ("getAppVersion", "()Ljava/lang/String;", "GetGetAppVersionHandler")]
            get { return InvokeString ("getAppVersion.()Ljava/lang/String;"); }
        }

        // CustomAttributes
        static Delegate GetGetCustomAttributesHandler ()
        {
            // Caches the callback delegate for getCustomAttributes on first request.
            if (cb_getCustomAttributes == null)
                cb_getCustomAttributes = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCustomAttributes));
            return cb_getCustomAttributes;
        }

        static IntPtr n_GetCustomAttributes (IntPtr jnienv, IntPtr native__this)
        {
            // Custom attributes cross the boundary as a single Java string, so this path uses the
            // same string conversion as the other text fields and applies no further parsing.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).CustomAttributes);
        }

        public virtual unsafe string CustomAttributes {
            // Returns the custom attributes exactly as the Java getter provides them, as one
            // string.
            [Register ("getCustomAttributes", "()Ljava/lang/String;", "GetGetCustomAttributesHandler")]
            get { return InvokeString ("getCustomAttributes.()Ljava/lang/String;"); }
        }

        // Device
        static Delegate GetGetDeviceHandler ()
        {
            // Caches the callback delegate for getDevice on first request.
            if (cb_getDevice == null)
                cb_getDevice = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDevice));
            return cb_getDevice;
        }

        static IntPtr n_GetDevice (IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's getDevice call to the managed Device property and returns its value
            // as a new Java string.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).Device);
        }

        public virtual unsafe string Device {
            [Register ("getDevice", "()Ljava/lang/String;", "GetGetDeviceHandler")]
            get { return InvokeString ("getDevice.()Ljava/lang/String;"); }
        }

        // Duration
        static Delegate GetGetDurationHandler ()
        {
            // The _JniMarshal_PP_J delegate type is used here instead of the one for string
            // getters because n_GetDuration returns a long, not a reference handle.
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetDuration));
            return cb_getDuration;
        }

        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            // A long needs no conversion, so the managed value is returned to Java directly and no
            // local reference is created.
            return GetSelf (jnienv, native__this).Duration;
        }

        public virtual unsafe long Duration {
            // The signature ()J means no arguments and a Java long result, so
            // InvokeVirtualInt64Method is used. It yields a C# long without any handle cleanup.
            // For example, a Java value of 1500 comes back as 1500L.
            [Register ("getDuration", "()J", "GetGetDurationHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method ("getDuration.()J", this, null); }
        }

        // Id
        static Delegate GetGetIdHandler ()
        {
            // Caches the callback delegate for getId on first request.
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetId));
            return cb_getId;
        }

        static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed Id to Java as a new string local reference.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).Id);
        }

        public virtual unsafe string Id {
            // Reads the Java session's id through InvokeString.
            [Register ("getId", "()Ljava/lang/String;", "GetGetIdHandler")]
            get { return InvokeString ("getId.()Ljava/lang/String;"); }
        }

        // IsCrashReportingEnabled
        static Delegate GetIsCrashReportingEnabledHandler ()
        {
            // Booleans use the _JniMarshal_PP_Z delegate type, matching n_IsCrashReportingEnabled,
            // which returns a bool.
            if (cb_isCrashReportingEnabled == null)
                cb_isCrashReportingEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsCrashReportingEnabled));
            return cb_isCrashReportingEnabled;
        }

        static bool n_IsCrashReportingEnabled (IntPtr jnienv, IntPtr native__this)
        {
            // The bool goes back to Java as a jboolean value. No reference handling is needed.
            return GetSelf (jnienv, native__this).IsCrashReportingEnabled;
        }

        public virtual unsafe bool IsCrashReportingEnabled {
            // The signature ()Z means a Java boolean return, so InvokeVirtualBooleanMethod is
            // used. The Java getter name starts with "is", not "get", and the key must match it
            // exactly or the method lookup fails.
            [Register ("isCrashReportingEnabled", "()Z", "GetIsCrashReportingEnabledHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCrashReportingEnabled.()Z", this, null); }
        }

        // IsStitchedSessionLead
        static Delegate GetIsStitchedSessionLeadHandler ()
        {
            // Caches the callback delegate for isStitchedSessionLead on first request.
            if (cb_isStitchedSessionLead == null)
                cb_isStitchedSessionLead = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsStitchedSessionLead));
            return cb_isStitchedSessionLead;
        }

        static bool n_IsStitchedSessionLead (IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's isStitchedSessionLead call to the managed property.
            return GetSelf (jnienv, native__this).IsStitchedSessionLead;
        }

        public virtual unsafe bool IsStitchedSessionLead {
            // Reads the Java boolean through the method key isStitchedSessionLead.()Z.
            [Register ("isStitchedSessionLead", "()Z", "GetIsStitchedSessionLeadHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStitchedSessionLead.()Z", this, null); }
        }

        // IsUsersPageEnabled
        static Delegate GetIsUsersPageEnabledHandler ()
        {
            // Caches the callback delegate for isUsersPageEnabled on first request.
            if (cb_isUsersPageEnabled == null)
                cb_isUsersPageEnabled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsUsersPageEnabled));
            return cb_isUsersPageEnabled;
        }

        static bool n_IsUsersPageEnabled (IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's isUsersPageEnabled call to the managed property.
            return GetSelf (jnienv, native__this).IsUsersPageEnabled;
        }

        public virtual unsafe bool IsUsersPageEnabled {
            // The Java getter here is isUsersPageEnabled, while the builder's matching setter is
            // setUsersPageEnabled. Each key must match its own Java method name.
            [Register ("isUsersPageEnabled", "()Z", "GetIsUsersPageEnabledHandler")]
            get { return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isUsersPageEnabled.()Z", this, null); }
        }

        // Os
        static Delegate GetGetOsHandler ()
        {
            // Caches the callback delegate for getOs on first request.
            if (cb_getOs == null)
                cb_getOs = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetOs));
            return cb_getOs;
        }

        static IntPtr n_GetOs (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed Os value into a Java string for the caller.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).Os);
        }

        public virtual unsafe string Os {
            // Reads the Java os value through InvokeString.
            [Register ("getOs", "()Ljava/lang/String;", "GetGetOsHandler")]
            get { return InvokeString ("getOs.()Ljava/lang/String;"); }
        }

        // ProductionUsage
        static Delegate GetGetProductionUsageHandler ()
        {
            // Caches the callback delegate for getProductionUsage on first request.
            if (cb_getProductionUsage == null)
                cb_getProductionUsage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetProductionUsage));
            return cb_getProductionUsage;
        }

        static IntPtr n_GetProductionUsage (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed ProductionUsage string to Java. The value is passed through as
            // text with no interpretation.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).ProductionUsage);
        }

        public virtual unsafe string ProductionUsage {
            // Production usage is typed as a Java String here, so it is read through InvokeString
            // rather than a numeric or boolean invoke.
            [Register ("getProductionUsage", "()Ljava/lang/String;", "GetGetProductionUsageHandler")]
            get { return InvokeString ("getProductionUsage.()Ljava/lang/String;"); }
        }

        // SdkVersion
        static Delegate GetGetSdkVersionHandler ()
        {
            // Caches the callback delegate for getSdkVersion on first request.
            if (cb_getSdkVersion == null)
                cb_getSdkVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSdkVersion));
            return cb_getSdkVersion;
        }

        static IntPtr n_GetSdkVersion (IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's getSdkVersion call to the managed property and converts the result.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).SdkVersion);
        }

        public virtual unsafe string SdkVersion {
            // Reads the Java SDK version string through InvokeString.
            [Register ("getSdkVersion", "()Ljava/lang/String;", "GetGetSdkVersionHandler")]
            get { return InvokeString ("getSdkVersion.()Ljava/lang/String;"); }
        }

        // StartNanoTime
        static Delegate GetGetStartNanoTimeHandler ()
        {
            // Long-returning getters share the _JniMarshal_PP_J delegate type. This one wraps
            // n_GetStartNanoTime.
            if (cb_getStartNanoTime == null)
                cb_getStartNanoTime = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetStartNanoTime));
            return cb_getStartNanoTime;
        }

        static long n_GetStartNanoTime (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed start time directly as a Java long.
            return GetSelf (jnienv, native__this).StartNanoTime;
        }

        public virtual unsafe long StartNanoTime {
            // Reads the Java long from getStartNanoTime. The value is passed through unchanged,
            // with no unit conversion.
            [Register ("getStartNanoTime", "()J", "GetGetStartNanoTimeHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method ("getStartNanoTime.()J", this, null); }
        }

        // StartTimestampMicros
        static Delegate GetGetStartTimestampMicrosHandler ()
        {
            // Caches the callback delegate for getStartTimestampMicros on first request.
            if (cb_getStartTimestampMicros == null)
                cb_getStartTimestampMicros = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetStartTimestampMicros));
            return cb_getStartTimestampMicros;
        }

        static long n_GetStartTimestampMicros (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed timestamp directly as a Java long.
            return GetSelf (jnienv, native__this).StartTimestampMicros;
        }

        public virtual unsafe long StartTimestampMicros {
            // Reads the Java long from getStartTimestampMicros. The two start fields are read
            // separately and are not derived from each other here.
            [Register ("getStartTimestampMicros", "()J", "GetGetStartTimestampMicrosHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt64Method ("getStartTimestampMicros.()J", this, null); }
        }

        // SyncStatus
        static Delegate GetGetSyncStatusHandler ()
        {
            // The _JniMarshal_PP_I delegate type matches n_GetSyncStatus, which returns an int.
            if (cb_getSyncStatus == null)
                cb_getSyncStatus = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetSyncStatus));
            return cb_getSyncStatus;
        }

        static int n_GetSyncStatus (IntPtr jnienv, IntPtr native__this)
        {
            // Returns the managed sync status as a Java int without conversion.
            return GetSelf (jnienv, native__this).SyncStatus;
        }

        public virtual unsafe int SyncStatus {
            [Register ("getSyncStatus", "()I", "GetGetSyncStatusHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method ("getSyncStatus.()I", this, null); }
        }

        // UserEmail
        static Delegate GetGetUserEmailHandler ()
        {
            // Caches the callback delegate for getUserEmail on first request.
            if (cb_getUserEmail == null)
                cb_getUserEmail = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserEmail));
            return cb_getUserEmail;
        }

        static IntPtr n_GetUserEmail (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed UserEmail into a Java string for the caller.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).UserEmail);
        }

        public virtual unsafe string UserEmail {
            // Reads the Java user email through InvokeString.
            [Register ("getUserEmail", "()Ljava/lang/String;", "GetGetUserEmailHandler")]
            get { return InvokeString ("getUserEmail.()Ljava/lang/String;"); }
        }

        // UserEvents
        static Delegate GetGetUserEventsHandler ()
        {
            // Caches the callback delegate for getUserEvents on first request.
            if (cb_getUserEvents == null)
                cb_getUserEvents = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserEvents));
            return cb_getUserEvents;
        }

        static IntPtr n_GetUserEvents (IntPtr jnienv, IntPtr native__this)
        {
            // User events cross the boundary as one Java string, in the same way as the custom
            // attributes.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).UserEvents);
        }

        public virtual unsafe string UserEvents {
            // Returns the user events exactly as the Java getter provides them, as one string.
            [Register ("getUserEvents", "()Ljava/lang/String;", "GetGetUserEventsHandler")]
            get { return InvokeString ("getUserEvents.()Ljava/lang/String;"); }
        }

        // UserName
        static Delegate GetGetUserNameHandler ()
        {
            // Caches the callback delegate for getUserName on first request.
            if (cb_getUserName == null)
                cb_getUserName = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUserName));
            return cb_getUserName;
        }

        static IntPtr n_GetUserName (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed UserName into a Java string for the caller.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).UserName);
        }

        public virtual unsafe string UserName {
            // Reads the Java user name through InvokeString.
            [Register ("getUserName", "()Ljava/lang/String;", "GetGetUserNameHandler")]
            get { return InvokeString ("getUserName.()Ljava/lang/String;"); }
        }

        // Uuid
        static Delegate GetGetUuidHandler ()
        {
            // Caches the callback delegate for getUuid on first request.
            if (cb_getUuid == null)
                cb_getUuid = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUuid));
            return cb_getUuid;
        }

        static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
        {
            // Converts the managed Uuid into a Java string for the caller.
            return JNIEnv.NewString (GetSelf (jnienv, native__this).Uuid);
        }

        public virtual unsafe string Uuid {
            // Reads the Java uuid as a plain string. It is not parsed into a Guid.
            [Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
            get { return InvokeString ("getUuid.()Ljava/lang/String;"); }
        }

        /// <summary>
        /// Binds the nested Java class CoreSession$Builder. The $ separator is how JNI names a
        /// nested Java class. Each setter returns a Builder, so calls can be chained and ended with
        /// Build.
        /// </summary>
        [Register ("com/dravavex/library/model/session/CoreSession$Builder", DoNotGenerateAcw = true)]
        public class Builder : global::Java.Lang.Object
        {
            /// <summary>
            /// The builder keeps its own member table, separate from the outer class's _members,
            /// because its method keys resolve against the CoreSession$Builder Java class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/model/session/CoreSession$Builder", typeof (CoreSession.Builder));

            /// <summary>
            /// Each cb_ field caches the callback delegate for one builder method. The suffix
            /// repeats the Java parameter type, for example _J for long and _Ljava_lang_String_ for
            /// String, which keeps the field names unique.
            /// </summary>
            static Delegate cb_build;
            static Delegate cb_setAppToken_Ljava_lang_String_;
            static Delegate cb_setAppVersion_Ljava_lang_String_;
            static Delegate cb_setCrashReportingEnabled_Z;
            static Delegate cb_setCustomAttributes_Ljava_lang_String_;
            static Delegate cb_setDevice_Ljava_lang_String_;
            static Delegate cb_setDuration_J;
            static Delegate cb_setId_Ljava_lang_String_;
            static Delegate cb_setIsStitchedSessionLead_Z;
            static Delegate cb_setOs_Ljava_lang_String_;
            static Delegate cb_setProductionUsage_Ljava_lang_String_;
            static Delegate cb_setSdkVersion_Ljava_lang_String_;
            static Delegate cb_setStartNanoTime_J;
            static Delegate cb_setStartTimestampMicros_J;
            static Delegate cb_setSyncStatus_I;
            static Delegate cb_setUserEmail_Ljava_lang_String_;
            static Delegate cb_setUserEvents_Ljava_lang_String_;
            static Delegate cb_setUserName_Ljava_lang_String_;
            static Delegate cb_setUsersPageEnabled_Z;
            static Delegate cb_setUuid_Ljava_lang_String_;

            /// <summary>
            /// JNI handle of the builder's Java class, taken from the builder's own member table.
            /// </summary>
            internal static IntPtr class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Points the base class at the builder's member table, not the outer class's.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Builder class handle used by the base class for dispatch decisions, in the same way
            /// as CoreSession.ThresholdClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Lets the Java.Interop invoke helpers tell a plain Builder wrapper from a managed
            /// subclass, so an override that calls the base setter does not recurse.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java builder object. The transfer value says whether this wrapper
            /// owns the given reference.
            /// </summary>
            protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            /// <summary>
            /// Resolves the managed builder for a callback from Java. DoNotTransfer leaves the
            /// caller's reference untouched.
            /// </summary>
            static Builder GetSelf (IntPtr jnienv, IntPtr native__this)
            {
                return global::Java.Lang.Object.GetObject<CoreSession.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            }

            /// <summary>
            /// Wraps the object a setter returned. TransferLocalRef gives the new local reference
            /// to the wrapper machinery, so a long setter chain does not pile up unreleased local
            /// references.
            /// </summary>
            static Builder ToBuilder (JniObjectReference reference)
            {
                return global::Java.Lang.Object.GetObject<CoreSession.Builder> (reference.Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Shared body of every String setter. It makes a Java copy of value, passes it as the
            /// single argument, and wraps the returned builder. For example, SetUserName("a")
            /// creates one Java string local reference, calls setUserName with it, and deletes that
            /// reference before returning.
            /// </summary>
            unsafe Builder InvokeWithString (string id, string value)
            {
                IntPtr native_value = JNIEnv.NewString (value);
                // The try/finally ensures the string reference is deleted even if the Java call
                // throws. Without it, a failing call would leak one slot in the finite local
                // reference table.
                try {
                    // A one-element argument block on the stack matches the single-parameter
                    // setters. It lives only for this call, so nothing needs freeing.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    return ToBuilder (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, __args));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }

            /// <summary>
            /// Shared body of the primitive setters (bool, long, int). The value is already a JNI
            /// argument and holds no Java reference, so no cleanup step is needed, unlike
            /// InvokeWithString.
            /// </summary>
            unsafe Builder InvokeWithValue (string id, JniArgumentValue value)
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = value;
                return ToBuilder (_members.InstanceMethods.InvokeVirtualObjectMethod (id, this, __args));
            }

            // Build
            static Delegate GetBuildHandler ()
            {
                // Caches the callback delegate for build on first request.
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Build));
                return cb_build;
            }

            /// <summary>
            /// Entry point for Java calling build on a managed subclass. ToLocalJniHandle gives
            /// Java a fresh local reference to the resulting session.
            /// </summary>
            static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).Build ());
            }

            /// <summary>
            /// The signature ()Lcom/dravavex/library/model/session/CoreSession; means no arguments
            /// and a CoreSession result. The result is wrapped directly as a CoreSession rather
            /// than through ToBuilder.
            /// </summary>
            [Register ("build", "()Lcom/dravavex/library/model/session/CoreSession;", "GetBuildHandler")]
            public virtual unsafe CoreSession Build ()
            {
                // A null argument pointer is passed because build takes no parameters.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/dravavex/library/model/session/CoreSession;", this, null);
                // TransferLocalRef lets the new CoreSession wrapper take over the returned local
                // reference, so the caller gets a managed session without handling the JNI
                // reference itself.
                return global::Java.Lang.Object.GetObject<CoreSession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            // SetAppToken
            static Delegate GetSetAppToken_Ljava_lang_String_Handler ()
            {
                // The _JniMarshal_PPL_L delegate type matches n_SetAppToken_Ljava_lang_String_:
                // environment, instance and one object argument, returning an object handle.
                if (cb_setAppToken_Ljava_lang_String_ == null)
                    cb_setAppToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAppToken_Ljava_lang_String_));
                return cb_setAppToken_Ljava_lang_String_;
            }

            /// <summary>
            /// Java passes the token as a string reference. It is copied into a .NET string, the
            /// managed setter is run, and the builder it returns is sent back as a local reference.
            /// </summary>
            static IntPtr n_SetAppToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appToken)
            {
                // DoNotTransfer keeps the Java caller's argument reference alive, because that
                // reference belongs to the caller's frame.
                var appToken = JNIEnv.GetString (native_appToken, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetAppToken (appToken));
            }

            [Register ("setAppToken", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetAppToken_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetAppToken (string appToken)
            {
                // The key's signature (Ljava/lang/String;)...Builder; names one String parameter
                // and a Builder result, which is why InvokeWithString is used.
                return InvokeWithString ("setAppToken.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", appToken);
            }

            // SetAppVersion
            static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setAppVersion on first request.
                if (cb_setAppVersion_Ljava_lang_String_ == null)
                    cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetAppVersion_Ljava_lang_String_));
                return cb_setAppVersion_Ljava_lang_String_;
            }

            static IntPtr n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appVersion)
            {
                // Copies the Java argument into a .NET string before calling the managed setter.
                var appVersion = JNIEnv.GetString (native_appVersion, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetAppVersion (appVersion));
            }

            [Register ("setAppVersion", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetAppVersion_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetAppVersion (string appVersion)
            {
                // Passes appVersion to the Java setter and returns the builder it hands back.
                return InvokeWithString ("setAppVersion.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", appVersion);
            }

            // SetCrashReportingEnabled
            static Delegate GetSetCrashReportingEnabled_ZHandler ()
            {
                // Boolean setters use the _JniMarshal_PPZ_L delegate type: one bool argument and
                // an object result.
                if (cb_setCrashReportingEnabled_Z == null)
                    cb_setCrashReportingEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetCrashReportingEnabled_Z));
                return cb_setCrashReportingEnabled_Z;
            }

            /// <summary>
            /// The bool arrives by value, so it needs no conversion or reference handling before
            /// the managed setter runs.
            /// </summary>
            static IntPtr n_SetCrashReportingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool crashReportingEnabled)
            {
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetCrashReportingEnabled (crashReportingEnabled));
            }

            [Register ("setCrashReportingEnabled", "(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetCrashReportingEnabled_ZHandler")]
            public virtual unsafe CoreSession.Builder SetCrashReportingEnabled (bool crashReportingEnabled)
            {
                // The signature (Z) means one boolean parameter. The value is wrapped in a
                // JniArgumentValue and sent through InvokeWithValue.
                return InvokeWithValue ("setCrashReportingEnabled.(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (crashReportingEnabled));
            }

            // SetCustomAttributes
            static Delegate GetSetCustomAttributes_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setCustomAttributes on first request.
                if (cb_setCustomAttributes_Ljava_lang_String_ == null)
                    cb_setCustomAttributes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetCustomAttributes_Ljava_lang_String_));
                return cb_setCustomAttributes_Ljava_lang_String_;
            }

            static IntPtr n_SetCustomAttributes_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customAttributes)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var customAttributes = JNIEnv.GetString (native_customAttributes, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetCustomAttributes (customAttributes));
            }

            [Register ("setCustomAttributes", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetCustomAttributes_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetCustomAttributes (string customAttributes)
            {
                // Passes the attributes to Java as a single string.
                return InvokeWithString ("setCustomAttributes.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", customAttributes);
            }

            // SetDevice
            static Delegate GetSetDevice_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setDevice on first request.
                if (cb_setDevice_Ljava_lang_String_ == null)
                    cb_setDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetDevice_Ljava_lang_String_));
                return cb_setDevice_Ljava_lang_String_;
            }

            static IntPtr n_SetDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_device)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var device = JNIEnv.GetString (native_device, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetDevice (device));
            }

            [Register ("setDevice", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetDevice_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetDevice (string device)
            {
                // Passes device to the Java setter and returns the resulting builder.
                return InvokeWithString ("setDevice.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", device);
            }

            // SetDuration
            static Delegate GetSetDuration_JHandler ()
            {
                // Long setters use the _JniMarshal_PPJ_L delegate type: one long argument and an
                // object result.
                if (cb_setDuration_J == null)
                    cb_setDuration_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_SetDuration_J));
                return cb_setDuration_J;
            }

            static IntPtr n_SetDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
            {
                // Forwards the long as received to the managed SetDuration and returns its builder
                // to Java.
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetDuration (duration));
            }

            [Register ("setDuration", "(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetDuration_JHandler")]
            public virtual unsafe CoreSession.Builder SetDuration (long duration)
            {
                // The signature (J) means one Java long parameter. For example, SetDuration(1500)
                // sends 1500 by value with no temporary reference.
                return InvokeWithValue ("setDuration.(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (duration));
            }

            // SetId
            static Delegate GetSetId_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setId on first request.
                if (cb_setId_Ljava_lang_String_ == null)
                    cb_setId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetId_Ljava_lang_String_));
                return cb_setId_Ljava_lang_String_;
            }

            static IntPtr n_SetId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var id = JNIEnv.GetString (native_id, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetId (id));
            }

            [Register ("setId", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetId_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetId (string id)
            {
                // Passes id to the Java setter and returns the resulting builder.
                return InvokeWithString ("setId.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", id);
            }

            // SetIsStitchedSessionLead
            static Delegate GetSetIsStitchedSessionLead_ZHandler ()
            {
                // Caches the callback delegate for setIsStitchedSessionLead on first request.
                if (cb_setIsStitchedSessionLead_Z == null)
                    cb_setIsStitchedSessionLead_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetIsStitchedSessionLead_Z));
                return cb_setIsStitchedSessionLead_Z;
            }

            /// <summary>
            /// Forwards the bool as received to the managed setter.
            /// </summary>
            static IntPtr n_SetIsStitchedSessionLead_Z (IntPtr jnienv, IntPtr native__this, bool isStitchedSessionLead)
            {
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetIsStitchedSessionLead (isStitchedSessionLead));
            }

            [Register ("setIsStitchedSessionLead", "(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetIsStitchedSessionLead_ZHandler")]
            public virtual unsafe CoreSession.Builder SetIsStitchedSessionLead (bool isStitchedSessionLead)
            {
                // This Java setter keeps the "Is" in its name (setIsStitchedSessionLead), unlike
                // setUsersPageEnabled. The key must match that spelling.
                return InvokeWithValue ("setIsStitchedSessionLead.(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (isStitchedSessionLead));
            }

            // SetOs
            static Delegate GetSetOs_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setOs on first request.
                if (cb_setOs_Ljava_lang_String_ == null)
                    cb_setOs_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetOs_Ljava_lang_String_));
                return cb_setOs_Ljava_lang_String_;
            }

            static IntPtr n_SetOs_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var os = JNIEnv.GetString (native_os, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetOs (os));
            }

            [Register ("setOs", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetOs_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetOs (string os)
            {
                // Passes os to the Java setter and returns the resulting builder.
                return InvokeWithString ("setOs.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", os);
            }

            // SetProductionUsage
            static Delegate GetSetProductionUsage_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setProductionUsage on first request.
                if (cb_setProductionUsage_Ljava_lang_String_ == null)
                    cb_setProductionUsage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductionUsage_Ljava_lang_String_));
                return cb_setProductionUsage_Ljava_lang_String_;
            }

            static IntPtr n_SetProductionUsage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productionUsage)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var productionUsage = JNIEnv.GetString (native_productionUsage, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetProductionUsage (productionUsage));
            }

            [Register ("setProductionUsage", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetProductionUsage_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetProductionUsage (string productionUsage)
            {
                // Sends production usage as a String, matching the String type of its getter.
                return InvokeWithString ("setProductionUsage.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", productionUsage);
            }

            // SetSdkVersion
            static Delegate GetSetSdkVersion_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setSdkVersion on first request.
                if (cb_setSdkVersion_Ljava_lang_String_ == null)
                    cb_setSdkVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetSdkVersion_Ljava_lang_String_));
                return cb_setSdkVersion_Ljava_lang_String_;
            }

            static IntPtr n_SetSdkVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sdkVersion)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var sdkVersion = JNIEnv.GetString (native_sdkVersion, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetSdkVersion (sdkVersion));
            }

            [Register ("setSdkVersion", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetSdkVersion_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetSdkVersion (string sdkVersion)
            {
                // Passes sdkVersion to the Java setter and returns the resulting builder.
                return InvokeWithString ("setSdkVersion.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", sdkVersion);
            }

            // SetStartNanoTime
            static Delegate GetSetStartNanoTime_JHandler ()
            {
                // Caches the callback delegate for setStartNanoTime on first request.
                if (cb_setStartNanoTime_J == null)
                    cb_setStartNanoTime_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_SetStartNanoTime_J));
                return cb_setStartNanoTime_J;
            }

            static IntPtr n_SetStartNanoTime_J (IntPtr jnienv, IntPtr native__this, long startNanoTime)
            {
                // Forwards the long as received to the managed setter.
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetStartNanoTime (startNanoTime));
            }

            [Register ("setStartNanoTime", "(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetStartNanoTime_JHandler")]
            public virtual unsafe CoreSession.Builder SetStartNanoTime (long startNanoTime)
            {
                // Sends the start time as one Java long, using the same primitive path as
                // SetDuration.
                return InvokeWithValue ("setStartNanoTime.(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (startNanoTime));
            }

            // SetStartTimestampMicros
            static Delegate GetSetStartTimestampMicros_JHandler ()
            {
                // Caches the callback delegate for setStartTimestampMicros on first request.
                if (cb_setStartTimestampMicros_J == null)
                    cb_setStartTimestampMicros_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_SetStartTimestampMicros_J));
                return cb_setStartTimestampMicros_J;
            }

            static IntPtr n_SetStartTimestampMicros_J (IntPtr jnienv, IntPtr native__this, long startTimestampMicros)
            {
                // Forwards the long as received to the managed setter.
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetStartTimestampMicros (startTimestampMicros));
            }

            [Register ("setStartTimestampMicros", "(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetStartTimestampMicros_JHandler")]
            public virtual unsafe CoreSession.Builder SetStartTimestampMicros (long startTimestampMicros)
            {
                // Sends the timestamp as one Java long through InvokeWithValue.
                return InvokeWithValue ("setStartTimestampMicros.(J)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (startTimestampMicros));
            }

            // SetSyncStatus
            static Delegate GetSetSyncStatus_IHandler ()
            {
                // Int setters use the _JniMarshal_PPI_L delegate type: one int argument and an
                // object result.
                if (cb_setSyncStatus_I == null)
                    cb_setSyncStatus_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetSyncStatus_I));
                return cb_setSyncStatus_I;
            }

            static IntPtr n_SetSyncStatus_I (IntPtr jnienv, IntPtr native__this, int syncStatus)
            {
                // Forwards the int as received to the managed SetSyncStatus.
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetSyncStatus (syncStatus));
            }

            [Register ("setSyncStatus", "(I)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetSyncStatus_IHandler")]
            public virtual unsafe CoreSession.Builder SetSyncStatus (int syncStatus)
            {
                // The signature (I) means one Java int parameter. The value is passed unchecked,
                // so any int reaches the Java setter.
                return InvokeWithValue ("setSyncStatus.(I)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (syncStatus));
            }

            // SetUserEmail
            static Delegate GetSetUserEmail_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setUserEmail on first request.
                if (cb_setUserEmail_Ljava_lang_String_ == null)
                    cb_setUserEmail_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetUserEmail_Ljava_lang_String_));
                return cb_setUserEmail_Ljava_lang_String_;
            }

            static IntPtr n_SetUserEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userEmail)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var userEmail = JNIEnv.GetString (native_userEmail, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetUserEmail (userEmail));
            }

            [Register ("setUserEmail", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetUserEmail_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetUserEmail (string userEmail)
            {
                // Passes userEmail to the Java setter and returns the resulting builder.
                return InvokeWithString ("setUserEmail.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", userEmail);
            }

            // SetUserEvents
            static Delegate GetSetUserEvents_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setUserEvents on first request.
                if (cb_setUserEvents_Ljava_lang_String_ == null)
                    cb_setUserEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetUserEvents_Ljava_lang_String_));
                return cb_setUserEvents_Ljava_lang_String_;
            }

            static IntPtr n_SetUserEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userEvents)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var userEvents = JNIEnv.GetString (native_userEvents, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetUserEvents (userEvents));
            }

            [Register ("setUserEvents", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetUserEvents_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetUserEvents (string userEvents)
            {
                // Sends the events to Java as one string, mirroring how UserEvents is read.
                return InvokeWithString ("setUserEvents.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", userEvents);
            }

            // SetUserName
            static Delegate GetSetUserName_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setUserName on first request.
                if (cb_setUserName_Ljava_lang_String_ == null)
                    cb_setUserName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetUserName_Ljava_lang_String_));
                return cb_setUserName_Ljava_lang_String_;
            }

            static IntPtr n_SetUserName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userName)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var userName = JNIEnv.GetString (native_userName, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetUserName (userName));
            }

            [Register ("setUserName", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetUserName_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetUserName (string userName)
            {
                // Passes userName to the Java setter and returns the resulting builder.
                return InvokeWithString ("setUserName.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", userName);
            }

            // SetUsersPageEnabled
            static Delegate GetSetUsersPageEnabled_ZHandler ()
            {
                // Caches the callback delegate for setUsersPageEnabled on first request.
                if (cb_setUsersPageEnabled_Z == null)
                    cb_setUsersPageEnabled_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetUsersPageEnabled_Z));
                return cb_setUsersPageEnabled_Z;
            }

            static IntPtr n_SetUsersPageEnabled_Z (IntPtr jnienv, IntPtr native__this, bool usersPageEnabled)
            {
                // Forwards the bool as received to the managed setter.
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetUsersPageEnabled (usersPageEnabled));
            }

            [Register ("setUsersPageEnabled", "(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetUsersPageEnabled_ZHandler")]
            public virtual unsafe CoreSession.Builder SetUsersPageEnabled (bool usersPageEnabled)
            {
                // Sends one Java boolean through the primitive path. The key is
                // setUsersPageEnabled, which pairs with the getter isUsersPageEnabled.
                return InvokeWithValue ("setUsersPageEnabled.(Z)Lcom/dravavex/library/model/session/CoreSession$Builder;", new JniArgumentValue (usersPageEnabled));
            }

            // SetUuid
            static Delegate GetSetUuid_Ljava_lang_String_Handler ()
            {
                // Caches the callback delegate for setUuid on first request.
                if (cb_setUuid_Ljava_lang_String_ == null)
                    cb_setUuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetUuid_Ljava_lang_String_));
                return cb_setUuid_Ljava_lang_String_;
            }

            static IntPtr n_SetUuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid)
            {
                // Copies the incoming Java string without taking ownership of the caller's
                // reference.
                var uuid = JNIEnv.GetString (native_uuid, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (GetSelf (jnienv, native__this).SetUuid (uuid));
            }

            [Register ("setUuid", "(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", "GetSetUuid_Ljava_lang_String_Handler")]
            public virtual unsafe CoreSession.Builder SetUuid (string uuid)
            {
                // Passes uuid as a plain string, then returns the builder so the chain can
                // continue to Build.
                return InvokeWithString ("setUuid.(Ljava/lang/String;)Lcom/dravavex/library/model/session/CoreSession$Builder;", uuid);
            }
        }
    }
}
