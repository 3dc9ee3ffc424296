/*
 * Wraps the Java class com.dravavex.library.util.memory.ActionExecutor so managed code can call
 * its doAction, doActionWithWarning and forOperation methods, and so Java can call back into
 * managed subclasses that override them. Each outgoing call packs its arguments into a
 * stack-allocated JNI argument array, turning strings into Java strings and objects into their
 * handles. It then invokes the Java method by name and descriptor through the shared _members
 * table. Each incoming path starts at a lazily cached delegate from a Get...Handler method named
 * in a Register attribute. That delegate leads to a static n_ method that turns raw JNI handles
 * back into managed objects and calls the virtual managed method. ForOperation returns another
 * ActionExecutor, so a DoAction or DoActionWithWarning call can follow on the executor it returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Util.Memory {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']"
	[global::Android.Runtime.Register ("com/dravavex/library/util/memory/ActionExecutor", DoNotGenerateAcw=true)]
	public class ActionExecutor : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "ActionExecutor";
		/// <summary>
		/// Peer members for com/dravavex/library/util/memory/ActionExecutor. Only the protected
		/// handle constructor exists, so a managed instance always wraps a Java object that already
		/// exists, such as one returned by ForOperation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/util/memory/ActionExecutor", typeof (ActionExecutor));

		/// <summary>
		/// JNI class handle of the Java ActionExecutor class, read from the peer members; the new
		/// modifier hides the base member of the same name so code in this assembly gets this
		/// class's handle rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so invocations made through
		/// the base resolve against the ActionExecutor Java class and its cached method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle used as the dispatch threshold, paired with ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The invocation helpers compare this type with the instance's runtime type: when they
		/// differ, as for a managed subclass, the Java method is called non-virtually so Java's own
		/// implementation runs instead of dispatching back into the managed override and recursing.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells the wrapper whether it takes over the given reference (TransferLocalRef,
		/// TransferGlobalRef) or leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected ActionExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached connector delegate for doAction(Action), created on first request and reused for
		/// the life of the process.
		/// </summary>
		static Delegate? cb_doAction_Lcom_dravavex_library_util_memory_Action_;
		/// <summary>
		/// The Register attribute on DoAction names this method; the runtime calls it to get the
		/// native implementation to bind when a managed subclass overrides DoAction.
		/// </summary>
		static Delegate GetDoAction_Lcom_dravavex_library_util_memory_Action_Handler ()
		{
			if (cb_doAction_Lcom_dravavex_library_util_memory_Action_ == null)
				cb_doAction_Lcom_dravavex_library_util_memory_Action_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DoAction_Lcom_dravavex_library_util_memory_Action_);
			return cb_doAction_Lcom_dravavex_library_util_memory_Action_;
		}

		/// <summary>
		/// Entry point Java calls into; the receiver and argument references belong to the JNI call
		/// frame, so DoNotTransfer is used and the wrappers never delete them, and the virtual
		/// DoAction call reaches the managed override.
		/// </summary>
		static void n_DoAction_Lcom_dravavex_library_util_memory_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (native_action, JniHandleOwnership.DoNotTransfer)!;
			__this.DoAction (action);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/method[@name='doAction' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.util.memory.Action']]"
		[Register ("doAction", "(Lcom/dravavex/library/util/memory/Action;)V", "GetDoAction_Lcom_dravavex_library_util_memory_Action_Handler")]
		public virtual unsafe void DoAction (Com.Dravavex.Library.Util.Memory.IAction? action)
		{
			try {
				// One JNI argument slot per Java parameter, allocated on the stack so nothing
				// needs freeing; slot order must match the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null action becomes IntPtr.Zero, which Java receives as null; otherwise the
				// existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The lookup key is name.descriptor and must match the Java declaration exactly,
				// or the method lookup fails at runtime.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doAction.(Lcom/dravavex/library/util/memory/Action;)V", this, __args);
			} finally {
				// Keeps the managed peer reachable until the Java call returns, so its handle
				// cannot be released by finalization while Java is still using it.
				GC.KeepAlive (action);
			}
		}

		static Delegate? cb_doAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_;
		static Delegate GetDoAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_Handler ()
		{
			if (cb_doAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ == null)
				cb_doAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_);
			return cb_doAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_;
		}

		/// <summary>
		/// Same conversion as the one-argument entry point, with throwableAction looked up through
		/// its own interface type.
		/// </summary>
		static void n_DoAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action, IntPtr native_throwableAction)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (native_action, JniHandleOwnership.DoNotTransfer)!;
			var throwableAction = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IThrowableAction> (native_throwableAction, JniHandleOwnership.DoNotTransfer)!;
			__this.DoAction (action, throwableAction);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/method[@name='doAction' and count(parameter)=2 and parameter[1][@type='com.dravavex.library.util.memory.Action'] and parameter[2][@type='com.dravavex.library.util.memory.ThrowableAction']]"
		[Register ("doAction", "(Lcom/dravavex/library/util/memory/Action;Lcom/dravavex/library/util/memory/ThrowableAction;)V", "GetDoAction_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_Handler")]
		public virtual unsafe void DoAction (Com.Dravavex.Library.Util.Memory.IAction? action, Com.Dravavex.Library.Util.Memory.IThrowableAction? throwableAction)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both arguments follow the null-to-IntPtr.Zero rule, so either one may arrive as
				// null on the Java side.
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [1] = new JniArgumentValue ((throwableAction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) throwableAction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doAction.(Lcom/dravavex/library/util/memory/Action;Lcom/dravavex/library/util/memory/ThrowableAction;)V", this, __args);
			} finally {
				GC.KeepAlive (action);
				GC.KeepAlive (throwableAction);
			}
		}

		static Delegate? cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_;
		static Delegate GetDoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Handler ()
		{
			if (cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_ == null)
				cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_);
			return cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string; the Java reference itself stays
		/// with the caller's frame.
		/// </summary>
		static void n_DoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_memoryLowWarningMessage, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var memoryLowWarningMessage = JNIEnv.GetString (native_memoryLowWarningMessage, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (native_action, JniHandleOwnership.DoNotTransfer)!;
			__this.DoActionWithWarning (memoryLowWarningMessage, action);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/method[@name='doActionWithWarning' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dravavex.library.util.memory.Action']]"
		[Register ("doActionWithWarning", "(Ljava/lang/String;Lcom/dravavex/library/util/memory/Action;)V", "GetDoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Handler")]
		public virtual unsafe void DoActionWithWarning (string? memoryLowWarningMessage, Com.Dravavex.Library.Util.Memory.IAction? action)
		{
			// NewString creates a Java string behind a local reference; the finally block deletes
			// it so repeated calls do not fill the JNI local reference table.
			IntPtr native_memoryLowWarningMessage = JNIEnv.NewString (memoryLowWarningMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_memoryLowWarningMessage);
				__args [1] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The string comes first in the argument array because the descriptor lists
				// java.lang.String before Action.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doActionWithWarning.(Ljava/lang/String;Lcom/dravavex/library/util/memory/Action;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_memoryLowWarningMessage);
				GC.KeepAlive (action);
			}
		}

		static Delegate? cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_;
		static Delegate GetDoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_Handler ()
		{
			if (cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ == null)
				cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_DoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_);
			return cb_doActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_;
		}

		static void n_DoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_memoryLowWarningMessage, IntPtr native_action, IntPtr native_throwableAction)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var memoryLowWarningMessage = JNIEnv.GetString (native_memoryLowWarningMessage, JniHandleOwnership.DoNotTransfer)!;
			var action = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IAction> (native_action, JniHandleOwnership.DoNotTransfer)!;
			var throwableAction = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.IThrowableAction> (native_throwableAction, JniHandleOwnership.DoNotTransfer)!;
			__this.DoActionWithWarning (memoryLowWarningMessage, action, throwableAction);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/method[@name='doActionWithWarning' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.dravavex.library.util.memory.Action'] and parameter[3][@type='com.dravavex.library.util.memory.ThrowableAction']]"
		[Register ("doActionWithWarning", "(Ljava/lang/String;Lcom/dravavex/library/util/memory/Action;Lcom/dravavex/library/util/memory/ThrowableAction;)V", "GetDoActionWithWarning_Ljava_lang_String_Lcom_dravavex_library_util_memory_Action_Lcom_dravavex_library_util_memory_ThrowableAction_Handler")]
		public virtual unsafe void DoActionWithWarning (string? memoryLowWarningMessage, Com.Dravavex.Library.Util.Memory.IAction? action, Com.Dravavex.Library.Util.Memory.IThrowableAction? throwableAction)
		{
			// Same string handling as the two-argument overload: one local reference, deleted
			// after the call whether or not it throws.
			IntPtr native_memoryLowWarningMessage = JNIEnv.NewString (memoryLowWarningMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_memoryLowWarningMessage);
				__args [1] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The third slot carries throwableAction, passed as IntPtr.Zero when null.
				__args [2] = new JniArgumentValue ((throwableAction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) throwableAction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("doActionWithWarning.(Ljava/lang/String;Lcom/dravavex/library/util/memory/Action;Lcom/dravavex/library/util/memory/ThrowableAction;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_memoryLowWarningMessage);
				GC.KeepAlive (action);
				GC.KeepAlive (throwableAction);
			}
		}

		static Delegate? cb_forOperation_Ljava_lang_String_;
		static Delegate GetForOperation_Ljava_lang_String_Handler ()
		{
			if (cb_forOperation_Ljava_lang_String_ == null)
				cb_forOperation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ForOperation_Ljava_lang_String_);
			return cb_forOperation_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns to Java a fresh local reference to the result's Java object through
		/// ToLocalJniHandle, which Java takes over as the method's return value.
		/// </summary>
		static IntPtr n_ForOperation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_operationUnderCheck)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// No null-forgiving operator here, since ForOperation accepts a null name.
			var operationUnderCheck = JNIEnv.GetString (native_operationUnderCheck, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.ForOperation (operationUnderCheck);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/class[@name='ActionExecutor']/method[@name='forOperation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("forOperation", "(Ljava/lang/String;)Lcom/dravavex/library/util/memory/ActionExecutor;", "GetForOperation_Ljava_lang_String_Handler")]
		public virtual unsafe Com.Dravavex.Library.Util.Memory.ActionExecutor? ForOperation (string? operationUnderCheck)
		{
			IntPtr native_operationUnderCheck = JNIEnv.NewString (operationUnderCheck);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_operationUnderCheck);
				// InvokeVirtualObjectMethod returns a local reference to the Java result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("forOperation.(Ljava/lang/String;)Lcom/dravavex/library/util/memory/ActionExecutor;", this, __args);
				// TransferLocalRef hands that reference to GetObject, which reuses an existing
				// managed peer for the Java object or builds one through the protected handle
				// constructor, and takes charge of releasing the local reference.
				return global::Java.Lang.Object.GetObject<Com.Dravavex.Library.Util.Memory.ActionExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is deleted here; the returned reference was already
				// handed over to GetObject.
				JNIEnv.DeleteLocalRef (native_operationUnderCheck);
			}
		}

	}
}
