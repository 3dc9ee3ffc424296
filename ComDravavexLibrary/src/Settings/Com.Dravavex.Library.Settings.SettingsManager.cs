/*
 * Exposes a Java settings object from the com.dravavex.library.settings package to .NET as
 * properties, with each accessor forwarding to one Java getter or setter through JNI, looked up by
 * method name plus JNI signature. Instance properties go through _members.InstanceMethods against
 * this object's Java handle, while the static ones go through _members.StaticMethods with no
 * instance at all. For the virtual members, the Register attributes name a Get...Handler method;
 * that method lazily builds and caches a delegate around an n_ callback. When Java calls the
 * method, the callback finds the managed peer for the incoming handle and reads or writes the C#
 * property, so a managed override runs instead of the Java body. Strings and objects cross the
 * boundary as JNI local references: each one is either handed to a wrapper with TransferLocalRef
 * or deleted in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Settings
{
    public partial class SettingsManager : global::Java.Lang.Object
    {


        /// <summary>
        /// Boolean flag kept on the Java side. Nothing is cached in .NET, so every get and every
        /// set crosses JNI. The property is virtual, so a managed subclass may override it, and the
        /// handler names in the attributes let Java calls reach that override.
        /// </summary>
        public virtual unsafe bool PromptOptionsScreenShown
        {
            // The attribute pairs the Java method name with its JNI descriptor, ()Z, meaning no
            // arguments and a boolean return. It also names the static method that supplies the
            // native callback Java binds for this method.
            [global::Android.Runtime.RegisterAttribute("isPromptOptionsScreenShown", "()Z", "GetIsPromptOptionsScreenShownHandler")]
            get {
                // The id is the method name and the JNI signature joined by a dot. It must match
                // the Java declaration exactly, or the method lookup fails at run time instead of
                // at build time.
                const string __id = "isPromptOptionsScreenShown.()Z";
                // The argument pointer is null because the getter takes no parameters. The boolean
                // comes back by value, so there is no JNI reference to release afterwards.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            // The descriptor (Z)V means one boolean parameter and a void return, which mirrors the
            // getter's ()Z.
            [global::Android.Runtime.RegisterAttribute("setPromptOptionsScreenShown", "(Z)V", "GetSetPromptOptionsScreenShown_ZHandler")]
            set {
                const string __id = "setPromptOptionsScreenShown.(Z)V";
                // This reserves a single argument slot on the stack, with no heap allocation. The
                // buffer only lives until the setter returns, which is enough because the Java
                // call completes before that.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool is wrapped as a JNI jboolean in the only argument slot. The slot's
                // position must match the parameter order in the descriptor.
                __args [0] = new JniArgumentValue (value);
                // Nothing is returned. The new value lives only in the Java object, and the next
                // read fetches it again through the getter.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Static string property. No instance handle is involved, so it reads and writes state
        /// that belongs to the Java class, shared by every instance. The Register attributes have
        /// an empty third argument, so no override callback is bound, which fits because static
        /// members can't be overridden.
        /// </summary>
        public static unsafe string PushNotificationToken {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getPushNotificationToken' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getPushNotificationToken", "()Ljava/lang/String;", "")]
            get {
                // The return part of the descriptor, Ljava/lang/String;, makes the result an
                // object reference rather than a primitive, so ownership of that reference has to
                // be handled.
                const string __id = "getPushNotificationToken.()Ljava/lang/String;";
                // StaticMethods resolves the method on the class, so no receiver is passed, only
                // the null argument list of a parameterless call.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // TransferLocalRef hands the returned local reference to GetString, which reads
                // the characters into a .NET string and releases the reference. The caller must
                // therefore not delete __rm again.
                return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setPushNotificationToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setPushNotificationToken", "(Ljava/lang/String;)V", "")]
            set {
                // The .NET string is copied into a new Java string, which yields a local reference
                // that this setter owns and has to free.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                // The descriptor (Ljava/lang/String;)V has one object parameter of type String and
                // a void return.
                const string __id = "setPushNotificationToken.(Ljava/lang/String;)V";
                // The try starts only after the Java string exists, so the finally block always
                // has the reference from NewString to delete.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // The Java method gets the string by reference for the length of the call. If
                    // it stores the string, the object stays reachable on the Java side, so
                    // deleting our local reference afterwards does not destroy it.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    // Deleting the local reference in finally stops it from staying in the JNI
                    // local reference table, even when the Java call throws. Without this,
                    // repeated sets from a long-running native frame would pile up references.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Static boolean flag on the Java class. Like the token, it has no override callback, and
        /// every read and write is a JNI call with no .NET-side copy.
        /// </summary>
        public static unsafe bool PushNotificationTokenSent {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isPushNotificationTokenSent' and count(parameter)=0]"
            [global::Android.Runtime.Register ("isPushNotificationTokenSent", "()Z", "")]
            get {
                // The descriptor ()Z means no arguments and a boolean return.
                const string __id = "isPushNotificationTokenSent.()Z";
                // This is a static boolean call with no receiver and no arguments, and the
                // jboolean converts directly to a C# bool.
                var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
                return __rm;
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setPushNotificationTokenSent' and count(parameter)=1 and parameter[1][@type='boolean']]"
            [global::Android.Runtime.Register ("setPushNotificationTokenSent", "(Z)V", "")]
            set {
                // The descriptor (Z)V means one boolean argument and a void return.
                const string __id = "setPushNotificationTokenSent.(Z)V";
                // A single argument slot is reserved on the stack, sized to the one parameter in
                // the descriptor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool goes into the only slot, matching the descriptor's single Z parameter.
                __args [0] = new JniArgumentValue (value);
                // This calls the static setter on the class. No instance is involved, so the
                // change is visible to every caller of the static getter.
                _members.StaticMethods.InvokeVoidMethod (__id, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isReproStepsScreenshotEnabled' and count(parameter)=0]"
        static Delegate GetIsReproStepsScreenshotEnabledHandler ()
        {
            // The delegate is created on the first request and stored in a static field, so later
            // bindings reuse the same wrapper instead of building a new one each time.
            if (cb_isReproStepsScreenshotEnabled == null)
                cb_isReproStepsScreenshotEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReproStepsScreenshotEnabled);
            // The cached delegate is returned. Java binds it as the native implementation of
            // isReproStepsScreenshotEnabled for managed subclasses.
            return cb_isReproStepsScreenshotEnabled;
        }

        /// <summary>
        /// Java reaches this entry point when it calls isReproStepsScreenshotEnabled on an object
        /// backed by a managed subclass. The marshal type PP_Z matches its shape: the JNI
        /// environment and this pointers, then a boolean result.
        /// </summary>
        static bool n_IsReproStepsScreenshotEnabled (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the handle belongs to the Java caller's frame, so
            // resolving the managed peer must not delete it.
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property dispatches to any managed override. Without an
            // override, the base getter forwards to Java.
            return __this.ReproStepsScreenshotEnabled;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setReproStepsScreenshotEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        static Delegate GetSetReproStepsScreenshotEnabled_ZHandler ()
        {
            // PPZ_V describes the environment and this pointers, a boolean parameter, and a void
            // return, which is the shape of the Java setter with descriptor (Z)V.
            if (cb_setReproStepsScreenshotEnabled_Z == null)
                cb_setReproStepsScreenshotEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetReproStepsScreenshotEnabled_Z);
            // The delegate is created once and then reused for every later bind request.
            return cb_setReproStepsScreenshotEnabled_Z;
        }

        /// <summary>
        /// Java enters here when it calls setReproStepsScreenshotEnabled, and the enable argument
        /// arrives as a plain bool.
        /// </summary>
        static void n_SetReproStepsScreenshotEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enable)
        {
            // The receiver handle is only borrowed from Java, so the lookup keeps it alive instead
            // of taking ownership.
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Assigning the property routes the value through any managed override before it
            // reaches Java.
            __this.ReproStepsScreenshotEnabled = enable;
        }

        /// <summary>
        /// Instance flag with virtual get and set. Each accessor is registered with a handler, so
        /// Java-side calls and .NET-side calls both end at the same C# property.
        /// </summary>
        public virtual unsafe bool ReproStepsScreenshotEnabled {
            // The handler name given here must match GetIsReproStepsScreenshotEnabledHandler
            // exactly, because the binding finds that handler by this string.
            [global::Android.Runtime.RegisterAttribute("isReproStepsScreenshotEnabled", "()Z", "GetIsReproStepsScreenshotEnabledHandler")]
            get {
                const string __id = "isReproStepsScreenshotEnabled.()Z";
                // This is a virtual boolean call on this object's Java handle, with no arguments
                // passed.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            // This pairs the setter with GetSetReproStepsScreenshotEnabled_ZHandler, whose
            // callback is n_SetReproStepsScreenshotEnabled_Z.
            [global::Android.Runtime.RegisterAttribute("setReproStepsScreenshotEnabled", "(Z)V", "GetSetReproStepsScreenshotEnabled_ZHandler")]
            set {
                const string __id = "setReproStepsScreenshotEnabled.(Z)V";
                // A single stack slot is reserved for the boolean argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The value is sent to the Java setter. The value itself is a primitive, so no
                // reference is created and none needs releasing.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isRequestPermissionScreenShown' and count(parameter)=0]"
        static Delegate GetIsRequestPermissionScreenShownHandler ()
        {
            // The callback delegate is built lazily and cached in the static field, following the
            // same pattern as the other handler methods here.
            if (cb_isRequestPermissionScreenShown == null)
                cb_isRequestPermissionScreenShown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRequestPermissionScreenShown);
            return cb_isRequestPermissionScreenShown;
        }

        /// <summary>
        /// Native entry point for isRequestPermissionScreenShown. It returns the managed property
        /// so a C# override answers Java's call.
        /// </summary>
        static bool n_IsRequestPermissionScreenShown (IntPtr jnienv, IntPtr native__this)
        {
            // The handle is only borrowed from the Java frame, so the lookup does not delete it.
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RequestPermissionScreenShown;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setRequestPermissionScreenShown' and count(parameter)=1 and parameter[1][@type='boolean']]"
        static Delegate GetSetRequestPermissionScreenShown_ZHandler ()
        {
            // Lazy creation of the PPZ_V delegate for the permission-screen setter.
            if (cb_setRequestPermissionScreenShown_Z == null)
                cb_setRequestPermissionScreenShown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRequestPermissionScreenShown_Z);
            return cb_setRequestPermissionScreenShown_Z;
        }

        /// <summary>
        /// Java enters here when it calls setRequestPermissionScreenShown, with the new flag passed
        /// as a bool.
        /// </summary>
        static void n_SetRequestPermissionScreenShown_Z (IntPtr jnienv, IntPtr native__this, bool isRequestPermissionScreenShown)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The assignment goes through the virtual property, so an override sees the value
            // before Java stores it.
            __this.RequestPermissionScreenShown = isRequestPermissionScreenShown;
        }

        /// <summary>
        /// Instance flag whose getter and setter both make a JNI call. Nothing in the shown code
        /// keeps it in step with PromptOptionsScreenShown or any other flag.
        /// </summary>
        public virtual unsafe bool RequestPermissionScreenShown {
            [global::Android.Runtime.RegisterAttribute("isRequestPermissionScreenShown", "()Z", "GetIsRequestPermissionScreenShownHandler")]
            get {
                const string __id = "isRequestPermissionScreenShown.()Z";
                // The boolean result returns by value, so no cleanup follows the call.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setRequestPermissionScreenShown", "(Z)V", "GetSetRequestPermissionScreenShown_ZHandler")]
            set {
                const string __id = "setRequestPermissionScreenShown.(Z)V";
                // One argument slot on the stack holds the flag.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // This calls the Java setter with descriptor (Z)V against this object's handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getRequestedOrientation' and count(parameter)=0]"
        static Delegate GetGetRequestedOrientationHandler ()
        {
            if (cb_getRequestedOrientation == null)
                cb_getRequestedOrientation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRequestedOrientation);
            return cb_getRequestedOrientation;
        }

        /// <summary>
        /// Entry point for getRequestedOrientation, returning the managed property so an override
        /// supplies the int.
        /// </summary>
        static int n_GetRequestedOrientation (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int passes straight through to Java, and no range check is applied on the way.
            return __this.RequestedOrientation;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setRequestedOrientation' and count(parameter)=1 and parameter[1][@type='int']]"
        static Delegate GetSetRequestedOrientation_IHandler ()
        {
            // PPI_V is the shape for two pointers, one int parameter, and a void return.
            if (cb_setRequestedOrientation_I == null)
                cb_setRequestedOrientation_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRequestedOrientation_I);
            return cb_setRequestedOrientation_I;
        }

        /// <summary>
        /// Java calls into this when setRequestedOrientation runs on a managed subclass, passing
        /// the raw int.
        /// </summary>
        static void n_SetRequestedOrientation_I (IntPtr jnienv, IntPtr native__this, int requestedOrientation)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Any Int32 is assigned here unchanged. The shown code sets no range on the value.
            __this.RequestedOrientation = requestedOrientation;
        }

        /// <summary>
        /// Integer property whose meaning is defined by the Java side. .NET only moves the number
        /// across; it does not interpret or validate it.
        /// </summary>
        public virtual unsafe int RequestedOrientation {
            [global::Android.Runtime.RegisterAttribute("getRequestedOrientation", "()I", "GetGetRequestedOrientationHandler")]
            get {
                const string __id = "getRequestedOrientation.()I";
                // InvokeVirtualInt32Method returns the Java int as a C# int, since both are 32
                // bits wide.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setRequestedOrientation", "(I)V", "GetSetRequestedOrientation_IHandler")]
            set {
                const string __id = "setRequestedOrientation.(I)V";
                // A single stack slot holds the int argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // JniArgumentValue carries the int as a jint for the (I)V setter.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isScreenCurrentlyRecorded' and count(parameter)=0]"
        static Delegate GetIsScreenCurrentlyRecordedHandler ()
        {
            // Lazy creation of the PP_Z delegate for the screen-recording getter.
            if (cb_isScreenCurrentlyRecorded == null)
                cb_isScreenCurrentlyRecorded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreenCurrentlyRecorded);
            return cb_isScreenCurrentlyRecorded;
        }

        /// <summary>
        /// Native callback for isScreenCurrentlyRecorded. It reads the managed property so an
        /// override can report the state.
        /// </summary>
        static bool n_IsScreenCurrentlyRecorded (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // This returns whatever the virtual getter yields, which by default is the Java value.
            return __this.ScreenCurrentlyRecorded;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setScreenCurrentlyRecorded' and count(parameter)=1 and parameter[1][@type='boolean']]"
        static Delegate GetSetScreenCurrentlyRecorded_ZHandler ()
        {
            // Lazy creation of the delegate for setScreenCurrentlyRecorded.
            if (cb_setScreenCurrentlyRecorded_Z == null)
                cb_setScreenCurrentlyRecorded_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScreenCurrentlyRecorded_Z);
            return cb_setScreenCurrentlyRecorded_Z;
        }

        /// <summary>
        /// Java enters here with the new recording flag when its setter is called on a managed
        /// subclass.
        /// </summary>
        static void n_SetScreenCurrentlyRecorded_Z (IntPtr jnienv, IntPtr native__this, bool screenCurrentlyRecorded)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The bool goes through the C# setter, which by default forwards it back to Java.
            __this.ScreenCurrentlyRecorded = screenCurrentlyRecorded;
        }

        /// <summary>
        /// Boolean state on the Java object. Each read asks Java again, so the answer can change
        /// between two reads if Java-side code updates it.
        /// </summary>
        public virtual unsafe bool ScreenCurrentlyRecorded {
            [global::Android.Runtime.RegisterAttribute("isScreenCurrentlyRecorded", "()Z", "GetIsScreenCurrentlyRecordedHandler")]
            get {
                const string __id = "isScreenCurrentlyRecorded.()Z";
                // Virtual boolean call with no arguments on this object's handle.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setScreenCurrentlyRecorded", "(Z)V", "GetSetScreenCurrentlyRecorded_ZHandler")]
            set {
                const string __id = "setScreenCurrentlyRecorded.(Z)V";
                // A single stack slot is reserved for the boolean argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // The value goes to the Java setter, and nothing is returned.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isScreenshotByMediaProjectionEnabled' and count(parameter)=0]"
        static Delegate GetIsScreenshotByMediaProjectionEnabledHandler ()
        {
            // Lazy creation of the PP_Z delegate for isScreenshotByMediaProjectionEnabled.
            if (cb_isScreenshotByMediaProjectionEnabled == null)
                cb_isScreenshotByMediaProjectionEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScreenshotByMediaProjectionEnabled);
            return cb_isScreenshotByMediaProjectionEnabled;
        }

        /// <summary>
        /// Native callback that lets a managed override answer Java's
        /// isScreenshotByMediaProjectionEnabled call.
        /// </summary>
        static bool n_IsScreenshotByMediaProjectionEnabled (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the virtual property, which resolves to an override when one exists.
            return __this.ScreenshotByMediaProjectionEnabled;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setScreenshotByMediaProjectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
        static Delegate GetSetScreenshotByMediaProjectionEnabled_ZHandler ()
        {
            // Lazy creation of the PPZ_V delegate for the media-projection setter.
            if (cb_setScreenshotByMediaProjectionEnabled_Z == null)
                cb_setScreenshotByMediaProjectionEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScreenshotByMediaProjectionEnabled_Z);
            return cb_setScreenshotByMediaProjectionEnabled_Z;
        }

        /// <summary>
        /// Java enters here with the enabled flag from setScreenshotByMediaProjectionEnabled.
        /// </summary>
        static void n_SetScreenshotByMediaProjectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The assignment runs through the virtual setter.
            __this.ScreenshotByMediaProjectionEnabled = enabled;
        }

        /// <summary>
        /// Instance flag with paired virtual accessors, each registered with its own handler name.
        /// </summary>
        public virtual unsafe bool ScreenshotByMediaProjectionEnabled {
            [global::Android.Runtime.RegisterAttribute("isScreenshotByMediaProjectionEnabled", "()Z", "GetIsScreenshotByMediaProjectionEnabledHandler")]
            get {
                const string __id = "isScreenshotByMediaProjectionEnabled.()Z";
                // The boolean returns by value, so there is no reference to manage.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setScreenshotByMediaProjectionEnabled", "(Z)V", "GetSetScreenshotByMediaProjectionEnabled_ZHandler")]
            set {
                const string __id = "setScreenshotByMediaProjectionEnabled.(Z)V";
                // A single stack slot holds the flag.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // Forwards the flag to the Java setter, whose descriptor is (Z)V.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionStartedAt' and count(parameter)=0]"
        static Delegate GetGetSessionStartedAtHandler ()
        {
            // PP_J is the shape for two pointers and a 64-bit long return, as the ()J getter
            // needs.
            if (cb_getSessionStartedAt == null)
                cb_getSessionStartedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSessionStartedAt);
            return cb_getSessionStartedAt;
        }

        /// <summary>
        /// Entry point for getSessionStartedAt. It returns a long, so no JNI handle is created for
        /// the result.
        /// </summary>
        static long n_GetSessionStartedAt (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed getter supplies the value, and by default that value comes from Java.
            return __this.SessionStartedAt;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setSessionStartedAt' and count(parameter)=1 and parameter[1][@type='long']]"
        static Delegate GetSetSessionStartedAt_JHandler ()
        {
            // PPJ_V is the shape for one long parameter and a void return.
            if (cb_setSessionStartedAt_J == null)
                cb_setSessionStartedAt_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSessionStartedAt_J);
            return cb_setSessionStartedAt_J;
        }

        /// <summary>
        /// Java enters here with the new start value as a long.
        /// </summary>
        static void n_SetSessionStartedAt_J (IntPtr jnienv, IntPtr native__this, long sessionStartedAt)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The value is assigned unchanged through the virtual property.
            __this.SessionStartedAt = sessionStartedAt;
        }

        /// <summary>
        /// Long value on the Java object. J is JNI's 64-bit signed type, which matches C# long one
        /// to one, so no value is truncated either way. The shown code gives no unit for it.
        /// </summary>
        public virtual unsafe long SessionStartedAt {
            [global::Android.Runtime.RegisterAttribute("getSessionStartedAt", "()J", "GetGetSessionStartedAtHandler")]
            get {
                const string __id = "getSessionStartedAt.()J";
                // InvokeVirtualInt64Method returns the Java long directly.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setSessionStartedAt", "(J)V", "GetSetSessionStartedAt_JHandler")]
            set {
                const string __id = "setSessionStartedAt.(J)V";
                // A single stack slot holds the 64-bit argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The long is wrapped as a jlong for the (J)V setter.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionsCount' and count(parameter)=0]"
        static Delegate GetGetSessionsCountHandler ()
        {
            // Lazy creation of the PP_I delegate for getSessionsCount.
            if (cb_getSessionsCount == null)
                cb_getSessionsCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSessionsCount);
            return cb_getSessionsCount;
        }

        /// <summary>
        /// Native callback for getSessionsCount. It returns the managed property so an override can
        /// supply the count.
        /// </summary>
        static int n_GetSessionsCount (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.SessionsCount;
        }

        /// <summary>
        /// Read-only count, because only the Java getter is bound. Setting it from .NET is not
        /// possible through this class.
        /// </summary>
        public virtual unsafe int SessionsCount {
            [global::Android.Runtime.RegisterAttribute("getSessionsCount", "()I", "GetGetSessionsCountHandler")]
            get {
                const string __id = "getSessionsCount.()I";
                // The Java int becomes a C# int with no conversion.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionsSyncConfigurations' and count(parameter)=0]"
        static Delegate GetGetSessionsSyncConfigurationsHandler ()
        {
            // PP_L is the shape for an object return, passed back as a JNI reference (IntPtr).
            if (cb_getSessionsSyncConfigurations == null)
                cb_getSessionsSyncConfigurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSessionsSyncConfigurations);
            return cb_getSessionsSyncConfigurations;
        }

        /// <summary>
        /// Entry point for getSessionsSyncConfigurations. It hands Java a reference to the managed
        /// property's Java-side object.
        /// </summary>
        static IntPtr n_GetSessionsSyncConfigurations (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle produces a new local reference to the object's Java peer, which is
            // what a JNI method must return. Java's frame then owns that reference.
            return JNIEnv.ToLocalJniHandle (__this.SessionsSyncConfigurations);
        }

        /// <summary>
        /// Read-only object property typed as SessionsConfig. Each read makes a JNI call and
        /// resolves the result to a managed wrapper.
        /// </summary>
        public virtual unsafe global::Com.Dravavex.Library.Model.Session.Config.SessionsConfig SessionsSyncConfigurations {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionsSyncConfigurations' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getSessionsSyncConfigurations", "()Lcom/dravavex/library/model/session/config/SessionsConfig;", "GetGetSessionsSyncConfigurationsHandler")]
            get {
                const string __id = "getSessionsSyncConfigurations.()Lcom/dravavex/library/model/session/config/SessionsConfig;";
                // The result is a local reference to the Java SessionsConfig, or a null reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes over the local reference through TransferLocalRef. It reuses a
                // registered peer for the object if one exists, or else creates a wrapper.
                return global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Model.Session.Config.SessionsConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getStatusBarColor' and count(parameter)=0]"
        static Delegate GetGetStatusBarColorHandler ()
        {
            // Lazy creation of the PP_I delegate for getStatusBarColor.
            if (cb_getStatusBarColor == null)
                cb_getStatusBarColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusBarColor);
            return cb_getStatusBarColor;
        }

        /// <summary>
        /// Native callback returning the managed status-bar color int to Java.
        /// </summary>
        static int n_GetStatusBarColor (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the virtual getter's value, so an override can supply a different color.
            return __this.StatusBarColor;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setStatusBarColor' and count(parameter)=1 and parameter[1][@type='int']]"
        static Delegate GetSetStatusBarColor_IHandler ()
        {
            // Lazy creation of the PPI_V delegate for setStatusBarColor.
            if (cb_setStatusBarColor_I == null)
                cb_setStatusBarColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStatusBarColor_I);
            return cb_setStatusBarColor_I;
        }

        /// <summary>
        /// Java enters here with the color as a plain int.
        /// </summary>
        static void n_SetStatusBarColor_I (IntPtr jnienv, IntPtr native__this, int statusBarColor)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The int goes through the virtual setter unchanged.
            __this.StatusBarColor = statusBarColor;
        }

        /// <summary>
        /// Color stored as an int on the Java side. The shown code does not check or transform the
        /// value in either direction.
        /// </summary>
        public virtual unsafe int StatusBarColor {
            [global::Android.Runtime.RegisterAttribute("getStatusBarColor", "()I", "GetGetStatusBarColorHandler")]
            get {
                const string __id = "getStatusBarColor.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setStatusBarColor", "(I)V", "GetSetStatusBarColor_IHandler")]
            set {
                const string __id = "setStatusBarColor.(I)V";
                // A single stack slot holds the color argument.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // Sends the int to the (I)V setter on this object.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTags' and count(parameter)=0]"
        static Delegate GetGetTagsHandler ()
        {
            // Lazy creation of the PP_L delegate for getTags.
            if (cb_getTags == null)
                cb_getTags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTags);
            return cb_getTags;
        }

        /// <summary>
        /// Native callback for getTags. It converts the managed list back into a Java list
        /// reference for the caller.
        /// </summary>
        static IntPtr n_GetTags (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JavaList<string>.ToLocalJniHandle turns the IList<string> from the property into a
            // local reference to a Java list, which Java's frame then owns.
            return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.Tags);
        }

        /// <summary>
        /// Read-only list of tags. The Java getter is declared to return ArrayList, and .NET sees
        /// it as IList&lt;string&gt;.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<string> Tags {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTags' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getTags", "()Ljava/util/ArrayList;", "GetGetTagsHandler")]
            get {
                const string __id = "getTags.()Ljava/util/ArrayList;";
                // Returns a local reference to the Java ArrayList, with no arguments passed.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // FromJniHandle takes ownership of the local reference and wraps it as an
                // IList<string> whose items are strings.
                return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTagsAsString' and count(parameter)=0]"
        static Delegate GetGetTagsAsStringHandler ()
        {
            // Lazy creation of the PP_L delegate for getTagsAsString.
            if (cb_getTagsAsString == null)
                cb_getTagsAsString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTagsAsString);
            return cb_getTagsAsString;
        }

        /// <summary>
        /// Native callback that returns the managed TagsAsString to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTagsAsString (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a local reference that is returned to Java, so it is not deleted
            // here. The Java caller's frame owns it from this point on.
            return JNIEnv.NewString (__this.TagsAsString);
        }

        /// <summary>
        /// Read-only string form of the tags. The shown code does not relate its format to the Tags
        /// list.
        /// </summary>
        public virtual unsafe string TagsAsString {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTagsAsString' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getTagsAsString", "()Ljava/lang/String;", "GetGetTagsAsStringHandler")]
            get {
                const string __id = "getTagsAsString.()Ljava/lang/String;";
                // A local reference to the returned Java string, which may be a null reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The reference is transferred to GetString, which converts the string and
                // releases the reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTheme' and count(parameter)=0]"
        static Delegate GetGetThemeHandler ()
        {
            // Lazy creation of the PP_L delegate for getTheme.
            if (cb_getTheme == null)
                cb_getTheme = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTheme);
            return cb_getTheme;
        }

        /// <summary>
        /// Native callback for getTheme. It returns the managed property's Java peer to the caller.
        /// </summary>
        static IntPtr n_GetTheme (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A new local reference to the theme object's Java side is handed back as the JNI
            // return value.
            return JNIEnv.ToLocalJniHandle (__this.Theme);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setTheme' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.DravavexColorTheme']]"
        static Delegate GetSetTheme_Lcom_dravavex_library_DravavexColorTheme_Handler ()
        {
            // The delegate is typed PPL_V, matching a single object parameter and a void return.
            if (cb_setTheme_Lcom_dravavex_library_DravavexColorTheme_ == null)
                cb_setTheme_Lcom_dravavex_library_DravavexColorTheme_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTheme_Lcom_dravavex_library_DravavexColorTheme_);
            return cb_setTheme_Lcom_dravavex_library_DravavexColorTheme_;
        }

        /// <summary>
        /// Java enters here with the theme as a raw JNI reference, native_dravavexTheme.
        /// </summary>
        static void n_SetTheme_Lcom_dravavex_library_DravavexColorTheme_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dravavexTheme)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument reference belongs to Java's frame, so DoNotTransfer resolves or wraps
            // it without deleting it.
            global::Com.Dravavex.Library.DravavexColorTheme dravavexTheme = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexColorTheme> (native_dravavexTheme, JniHandleOwnership.DoNotTransfer);
            // The wrapped theme is assigned through the virtual property, which by default passes
            // it back to Java.
            __this.Theme = dravavexTheme;
        }

        /// <summary>
        /// Object property holding a DravavexColorTheme. Both accessors cross JNI, and both are
        /// registered with handlers.
        /// </summary>
        public virtual unsafe global::Com.Dravavex.Library.DravavexColorTheme Theme {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getTheme' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getTheme", "()Lcom/dravavex/library/DravavexColorTheme;", "GetGetThemeHandler")]
            get {
                const string __id = "getTheme.()Lcom/dravavex/library/DravavexColorTheme;";
                // This is a virtual object call that returns a local reference to the theme.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // GetObject takes over the local reference and returns the matching managed peer,
                // or a new wrapper.
                return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.DravavexColorTheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setTheme' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.DravavexColorTheme']]"
            [global::Android.Runtime.Register ("setTheme", "(Lcom/dravavex/library/DravavexColorTheme;)V", "GetSetTheme_Lcom_dravavex_library_DravavexColorTheme_Handler")]
            set {
                const string __id = "setTheme.(Lcom/dravavex/library/DravavexColorTheme;)V";
                // The try wraps the call so that GC.KeepAlive runs on every path, including when
                // Java throws.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // A null theme is sent as IntPtr.Zero, which Java sees as null. Otherwise the
                    // argument is the raw handle of the wrapper.
                    __args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    // Java uses the handle during this call, so the managed wrapper that owns the
                    // handle must stay reachable until the call finishes.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // KeepAlive keeps value from being collected or finalized while Java is still
                    // using its handle. Without it, the handle could become invalid halfway
                    // through the call.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getUserData' and count(parameter)=0]"
        static Delegate GetGetUserDataHandler ()
        {
            // Lazy creation of the PP_L delegate for getUserData.
            if (cb_getUserData == null)
                cb_getUserData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUserData);
            return cb_getUserData;
        }

        /// <summary>
        /// Native callback that returns the managed UserData to Java as a Java string.
        /// </summary>
        static IntPtr n_GetUserData (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The new local reference from NewString becomes the JNI return value, and Java's
            // frame releases it.
            return JNIEnv.NewString (__this.UserData);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        static Delegate GetSetUserData_Ljava_lang_String_Handler ()
        {
            // Lazy creation of the PPL_V delegate for setUserData.
            if (cb_setUserData_Ljava_lang_String_ == null)
                cb_setUserData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUserData_Ljava_lang_String_);
            return cb_setUserData_Ljava_lang_String_;
        }

        /// <summary>
        /// Java enters here with the string as a raw reference, native_userData.
        /// </summary>
        static void n_SetUserData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userData)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer reads the characters but leaves the argument reference to its owner,
            // the Java caller.
            string userData = global::Android.Runtime.JNIEnv.GetString (native_userData, JniHandleOwnership.DoNotTransfer);
            // The converted string is assigned through the virtual setter.
            __this.UserData = userData;
        }

        /// <summary>
        /// Instance string property. Its setter follows the same create, call and delete pattern as
        /// the static push token, but against this object's handle.
        /// </summary>
        public virtual unsafe string UserData {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getUserData' and count(parameter)=0]"
            [global::Android.Runtime.Register ("getUserData", "()Ljava/lang/String;", "GetGetUserDataHandler")]
            get {
                const string __id = "getUserData.()Ljava/lang/String;";
                // Returns a local reference to the Java string, with no arguments passed.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                // The reference is transferred to GetString, which converts the string and frees
                // the reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setUserData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [global::Android.Runtime.Register ("setUserData", "(Ljava/lang/String;)V", "GetSetUserData_Ljava_lang_String_Handler")]
            set {
                // The .NET string is copied into a Java string, and this setter owns the resulting
                // local reference.
                IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
                const string __id = "setUserData.(Ljava/lang/String;)V";
                // The try starts after the reference exists, so the finally block always has a
                // reference to delete.
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (native_value);
                    // This is a virtual call to setUserData, with the new Java string as the only
                    // argument.
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    // The local reference is deleted on every path, so repeated sets don't fill
                    // the local reference table.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isUserLoggedOut' and count(parameter)=0]"
        static Delegate GetIsUserLoggedOutHandler ()
        {
            // Lazy creation of the PP_Z delegate for isUserLoggedOut.
            if (cb_isUserLoggedOut == null)
                cb_isUserLoggedOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUserLoggedOut);
            return cb_isUserLoggedOut;
        }

        /// <summary>
        /// Native callback that lets a managed override answer isUserLoggedOut.
        /// </summary>
        static bool n_IsUserLoggedOut (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the virtual getter's value, which by default is the Java flag.
            return __this.UserLoggedOut;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='setUserLoggedOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
        static Delegate GetSetUserLoggedOut_ZHandler ()
        {
            // Lazy creation of the PPZ_V delegate for setUserLoggedOut.
            if (cb_setUserLoggedOut_Z == null)
                cb_setUserLoggedOut_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUserLoggedOut_Z);
            return cb_setUserLoggedOut_Z;
        }

        /// <summary>
        /// Java enters here with the logged-out flag as a bool.
        /// </summary>
        static void n_SetUserLoggedOut_Z (IntPtr jnienv, IntPtr native__this, bool isUserLoggedOut)
        {
            global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The assignment runs through the virtual property.
            __this.UserLoggedOut = isUserLoggedOut;
        }

        /// <summary>
        /// Boolean instance flag with virtual accessors. Nothing in the shown code links it to
        /// UserData.
        /// </summary>
        public virtual unsafe bool UserLoggedOut {
            [global::Android.Runtime.RegisterAttribute("isUserLoggedOut", "()Z", "GetIsUserLoggedOutHandler")]
            get {
                const string __id = "isUserLoggedOut.()Z";
                // Virtual boolean call with no arguments.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.RegisterAttribute("setUserLoggedOut", "(Z)V", "GetSetUserLoggedOut_ZHandler")]
            set {
                const string __id = "setUserLoggedOut.(Z)V";
                // A single stack slot holds the flag.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                // Forwards the flag to the Java setter, whose descriptor is (Z)V.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isUsersPageEnabled' and count(parameter)=0]"
        static Delegate GetIsUsersPageEnabledHandler ()
        {
            // Lazy, cached creation of the PP_Z delegate around n_IsUsersPageEnabled, following
            // the same shape as the other boolean getters.
            if (cb_isUsersPageEnabled == null)
                cb_isUsersPageEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsUsersPageEnabled);
            return cb_isUsersPageEnabled;
        }
    }
}
