/*
 * Turns each OnVisibilityChanged(bool) call on a Java-backed listener into a .NET event: the
 * implementor raises Handler with the sender given at construction and wraps the flag in
 * FragmentVisibilityChangedEventArgs. __IsEmpty reports whether any handler is attached.
 */
using Android.Runtime;
using System;

namespace Com.Dravavex.Library {
    public class FragmentVisibilityChangedEventArgs : EventArgs
    {
        bool p0;
        public FragmentVisibilityChangedEventArgs(bool p0)
        {
            this.p0 = p0;
        }
        public bool P0 { get { return p0; } }
    }
    [global::Android.Runtime.RegisterAttribute("mono/com/dravavex/library/FragmentVisibilityChangedListenerImplementor")]
    sealed class IFragmentVisibilityChangedListenerImplementor : global::Java.Lang.Object, global::Com.Dravavex.Library.IFragmentVisibilityChangedListener
    {
        object sender;
        public EventHandler<FragmentVisibilityChangedEventArgs> Handler;

        public IFragmentVisibilityChangedListenerImplementor (object sender)
            : base(
                global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/dravavex/library/FragmentVisibilityChangedListenerImplementor", "()V"),
                global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            // Completes the parameterless Java constructor call on the handle produced by
            // StartCreateInstance in the base call.
            global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            this.sender = sender;
        }
        public void OnVisibilityChanged(bool p0)
        {
            // Copying Handler into a local first means a handler removed after the null check
            // cannot cause a null call.
            EventHandler<FragmentVisibilityChangedEventArgs> handler = this.Handler;
            if (handler != null)
                handler(this.sender, new FragmentVisibilityChangedEventArgs(p0));
        }
        internal static bool __IsEmpty (IFragmentVisibilityChangedListenerImplementor value)
        {
            // True when no handler is attached.
            return value.Handler == null;
        }
    }
}
