/*
 * Exposes two Java classes, an event publisher and an event subscriber, to managed code as Android
 * peer objects. Each class keeps one static peer table that binds it to its Java class, and all of
 * its handle and type overrides read from that table. Publishing goes from the managed Post
 * method, through a JNI static call, into Java's post method, passing the event's Java handle. The
 * constructors either wrap an existing Java reference or create a new Java instance through the
 * no-argument constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Dravavex.Library.Core.Eventbus.Coreeventbus
{
    [Register("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEventPublisher", DoNotGenerateAcw = true)]
    public class SDKCoreEventPublisher : Java.Lang.Object
    {
        /// <summary>
        /// This peer table is shared by every instance, and Post looks up its Java method through
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEventPublisher", typeof(SDKCoreEventPublisher));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// given JNI reference.
        /// </summary>
        protected SDKCoreEventPublisher(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SDKCoreEventPublisher() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer is already bound to this object, so a second Java
            // instance is not created.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is allocated for the runtime type from GetType(), so subclasses get
            // their own Java class.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // The wrapper takes over the local reference before the Java constructor runs, so
            // FinishCreateInstance can find this peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
        
        [Register("post", "(Lcom/dravavex/library/core/eventbus/coreeventbus/SDKCoreEvent;)V", "")]
        public static unsafe void Post(Com.Dravavex.Library.Core.Eventbus.Coreeventbus.SDKCoreEvent e)
        {
            try
            {
                // The single JNI argument lives in a one-slot stack buffer; a null event becomes a
                // null Java reference.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
                // The key joins the Java method name with its JNI signature, which takes one
                // SDKCoreEvent and returns void.
                _members.StaticMethods.InvokeVoidMethod("post.(Lcom/dravavex/library/core/eventbus/coreeventbus/SDKCoreEvent;)V", args);
            }
            finally
            {
                // Keeps e reachable until the Java call returns, so its handle stays valid for the
                // whole call.
                GC.KeepAlive(e);
            }
        }
    }
    
    /// <summary>
    /// Only construction is bound for the subscriber; it has no managed methods of its own.
    /// </summary>
    [Register("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEventSubscriber", DoNotGenerateAcw = true)]
    public class SDKCoreEventSubscriber : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/dravavex/library/core/eventbus/coreeventbus/SDKCoreEventSubscriber", typeof(SDKCoreEventSubscriber));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        protected SDKCoreEventSubscriber(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe SDKCoreEventSubscriber() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the publisher, an already bound peer skips creating a new Java instance.
            if (Handle != IntPtr.Zero)
                return;

            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
