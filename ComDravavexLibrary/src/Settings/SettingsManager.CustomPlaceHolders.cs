// The CustomPlaceHolders property of SettingsManager, lost between SettingsManager.cs and SettingsManager.RunAndVersionProperties.cs (its
// cb_ fields and getter handler are in SettingsManager.cs), written as the generated parts beside it write a property.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Settings
{
    public partial class SettingsManager
    {
        /// <summary>
        /// Hands the runtime the delegate it binds to the Java setCustomPlaceHolders when a managed
        /// subclass overrides the property; the first call builds it with
        /// JNINativeWrapper.CreateDelegate and caches it in the cb_ field, and later calls reuse
        /// it.
        /// </summary>
        static Delegate GetSetCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_Handler()
        {
            if (cb_setCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_ == null)
                cb_setCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_));
            return cb_setCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_;
        }

        /// <summary>
        /// Entry point from Java: finds the managed SettingsManager behind the Java this and wraps
        /// the argument, both with DoNotTransfer because the references belong to the JNI call,
        /// then assigns through the virtual property so an override's setter runs. A Java null
        /// arrives as a null customPlaceHolders.
        /// </summary>
        static void n_SetCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_(IntPtr jnienv, IntPtr native__this, IntPtr native_customPlaceHolders)
        {
            var self = Java.Lang.Object.GetObject<SettingsManager>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var customPlaceHolders = Java.Lang.Object.GetObject<Com.Dravavex.Library.DravavexCustomTextPlaceHolder>(native_customPlaceHolders, JniHandleOwnership.DoNotTransfer);
            self.CustomPlaceHolders = customPlaceHolders;
        }

        public virtual unsafe Com.Dravavex.Library.DravavexCustomTextPlaceHolder CustomPlaceHolders
        {
            [Register("getCustomPlaceHolders", "()Lcom/dravavex/library/DravavexCustomTextPlaceHolder;", "GetGetCustomPlaceHoldersHandler")]
            get
            {
                // The Java getter returns a local reference; TransferLocalRef lets GetObject take
                // it over and release it, so none is left behind.
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCustomPlaceHolders.()Lcom/dravavex/library/DravavexCustomTextPlaceHolder;", this, null);
                return Java.Lang.Object.GetObject<Com.Dravavex.Library.DravavexCustomTextPlaceHolder>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setCustomPlaceHolders", "(Lcom/dravavex/library/DravavexCustomTextPlaceHolder;)V", "GetSetCustomPlaceHolders_Lcom_dravavex_library_DravavexCustomTextPlaceHolder_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value is sent to Java as a null reference (IntPtr.Zero) instead of
                    // reading Handle on null.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setCustomPlaceHolders.(Lcom/dravavex/library/DravavexCustomTextPlaceHolder;)V", this, args);
                }
                finally
                {
                    // Keeps value reachable until the Java call returns, so its handle cannot be
                    // released while Java is still using it.
                    GC.KeepAlive(value);
                }
            }
        }
    }
}
