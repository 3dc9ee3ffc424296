/*
 * Exposes a Java key-value object to managed code as a managed peer of the Java class registered
 * above, and lets managed subclasses override its methods when Java calls them. Each Java method
 * has three parts that work together. A public virtual method packs its arguments into JNI values
 * and invokes the Java method through the shared _members table. A static n_ method unpacks JNI
 * handles and calls the virtual method when Java invokes the registered method. A static getter
 * creates that callback delegate on first request and caches it. Values pass as Java boxed objects
 * or strings, and ToContentValues returns an Android ContentValues object produced on the Java
 * side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Internal.Storage.Cache.Dbv2
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']"
	[global::Android.Runtime.Register ("com/dravavex/library/internal/storage/cache/dbv2/IBGContentValues", DoNotGenerateAcw=true)]
	public class IBGContentValues : global::Java.Lang.Object {
		/// <summary>
		/// Single per-type table of the Java class and its method IDs, keyed by the JNI class name.
		/// Every property, the constructor and every invoke below go through it, so the string here
		/// must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/internal/storage/cache/dbv2/IBGContentValues", typeof (IBGContentValues));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared member table; `new` hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared table so base-class code looks up members on this Java class
			// rather than on java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Class handle the runtime compares against when deciding whether a call needs virtual
			// or non-virtual dispatch for subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type paired with the class handle above; together they identify where this
			// binding's own dispatch stops.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected IBGContentValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/constructor[@name='IBGContentValues' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IBGContentValues () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this object is being built to wrap an existing Java
			// instance, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than a fixed type means a managed subclass gets an instance
			// of its own Java peer class, not of the base class.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The constructor result is a local reference; TransferLocalRef hands it to this
			// wrapper, which keeps its own reference and releases the local one.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction only after the handle is set, so any callback that the Java
			// constructor makes can already resolve this managed object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for get(String), created on first request by the getter below
		/// and reused afterwards.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			// Builds the delegate only once; later calls return the same instance, so the method
			// registered with Java keeps a live target.
			if (cb_get_Ljava_lang_String_ == null) {
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_String_);
			}
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point used when Java calls get on an object whose managed type overrides Get. The
		/// handles belong to the Java caller, so they are read with DoNotTransfer and never
		/// released here.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference that the Java caller receives as
			// the return value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Get (key));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGet_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object Get (string? key)
		{
			// Copies the managed key into a new Java string local reference, which the finally
			// block deletes.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// One argument slot on the stack, matching the single String parameter in the JNI
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				// The method is looked up by name plus JNI signature, so the string must match the
				// Java method exactly; virtual dispatch reaches Java overrides too.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(Ljava/lang/String;)Ljava/lang/Object;", this, __args);
				// Takes ownership of the returned local reference; the object is wrapped as a
				// plain Java.Lang.Object because the Java method returns Object.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the key's local reference is freed on
				// every path.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		/// <summary>
		/// Cached delegate for the put overload taking a Boolean value; it follows the same lazy
		/// pattern as the get handler.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Boolean_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Boolean_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Boolean_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Boolean_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Boolean_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Boolean_Z;
		}

		/// <summary>
		/// Java-to-managed path for put(String, Boolean, boolean). Parameter `transitive` arrives
		/// as a JNI boolean and is forwarded unchanged.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Boolean_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The Boolean may be a null handle; GetObject then yields null, which the nullable
			// overload accepts.
			global::Java.Lang.Boolean? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_value, JniHandleOwnership.DoNotTransfer);
			// Overload resolution on the static type of value picks the Boolean overload, so a
			// subclass override of that overload receives the call.
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Boolean;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Boolean_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Boolean? value, bool transitive)
		{
			// Only the key needs a new local reference; the boxed value already owns a handle and
			// is passed as is.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				// A null value is sent as a zero handle, which Java receives as null. The cast to
				// Java.Lang.Object is needed to reach Handle.
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Third slot carries the primitive flag, matching the trailing Z in the signature.
				__args [2] = new JniArgumentValue (transitive);
				// The full name-and-signature string selects this overload among the Java put
				// methods, which share the name put.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Boolean;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Keeps the value wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java is still using it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Byte overload; the shape is the same as for Boolean.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Byte_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Byte_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Byte_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Byte_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Byte_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Byte_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Byte, then calls the managed Byte overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Byte_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Byte? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Byte> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Byte'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Byte;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Byte_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Byte? value, bool transitive)
		{
			// Same marshaling as the Boolean overload; only the value type and the JNI signature
			// differ.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Byte;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Double overload.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Double_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Double_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Double_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Double_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Double_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Double_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Double, then calls the managed Double overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Double_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Double? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Double'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Double;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Double_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Double? value, bool transitive)
		{
			// Same marshaling steps as the other boxed overloads, using the Double signature.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Double;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Float overload.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Float_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Float_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Float_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Float_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Float_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Float_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Float, then calls the managed Float overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Float_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Float? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Float> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Float'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Float;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Float_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Float? value, bool transitive)
		{
			// Same marshaling steps as the other boxed overloads, using the Float signature.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Float;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Integer overload.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Integer_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Integer_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Integer_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Integer_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Integer_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Integer_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Integer, then calls the managed Integer overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Integer_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Integer? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Integer;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Integer_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Integer? value, bool transitive)
		{
			// Same marshaling steps as the other boxed overloads, using the Integer signature.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Integer;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Long overload.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Long_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Long_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Long_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Long_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Long_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Long_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Long, then calls the managed Long overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Long_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Long'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Long;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Long_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Long? value, bool transitive)
		{
			// Same marshaling steps as the other boxed overloads, using the Long signature.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Long;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the Short overload.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_Short_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_Short_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_Short_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_Short_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_Short_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_Short_Z;
		}

		/// <summary>
		/// Unpacks the key and a possibly null Short, then calls the managed Short overload.
		/// </summary>
		static void n_Put_Ljava_lang_String_Ljava_lang_Short_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Short? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Short> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Short'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/Short;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_Short_ZHandler")]
		public virtual unsafe void Put (string? key, global::Java.Lang.Short? value, bool transitive)
		{
			// Same marshaling steps as the other boxed overloads, using the Short signature.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/Short;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Cached delegate for the String-valued put. It shares the delegate shape of the boxed
		/// overloads because both arguments are object handles.
		/// </summary>
		static Delegate cb_put_Ljava_lang_String_Ljava_lang_String_Z;
		static Delegate GetPut_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_put_Ljava_lang_String_Ljava_lang_String_Z == null) {
				cb_put_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Put_Ljava_lang_String_Ljava_lang_String_Z);
			}
			return cb_put_Ljava_lang_String_Ljava_lang_String_Z;
		}

		static void n_Put_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value, bool transitive)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// The value is converted to a managed string rather than wrapped as a Java object,
			// because this overload takes string.
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Put (key, value, transitive);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='put' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/String;Z)V", "GetPut_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void Put (string? key, string? value, bool transitive)
		{
			// Unlike the boxed overloads, both key and value are copied into new Java strings, so
			// both references belong to this method.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				__args [2] = new JniArgumentValue (transitive);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("put.(Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Both string references are deleted here. No GC.KeepAlive is needed, because no
				// managed wrapper's handle is passed.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for toContentValues, created lazily by the getter below.
		/// </summary>
		static Delegate cb_toContentValues;
#pragma warning disable 0169
		static Delegate GetToContentValuesHandler ()
		{
			if (cb_toContentValues == null) {
				cb_toContentValues = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToContentValues);
			}
			return cb_toContentValues;
		}

		/// <summary>
		/// Java-to-managed path for toContentValues; it takes no arguments beyond the instance.
		/// </summary>
		static IntPtr n_ToContentValues (IntPtr jnienv, IntPtr native__this)
		{
			IBGContentValues __this = global::Java.Lang.Object.GetObject<IBGContentValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed override's result is returned to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.ToContentValues ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.internal.storage.cache.dbv2']/class[@name='IBGContentValues']/method[@name='toContentValues' and count(parameter)=0]"
		[Register ("toContentValues", "()Landroid/content/ContentValues;", "GetToContentValuesHandler")]
		public virtual unsafe global::Android.Content.ContentValues ToContentValues ()
		{
			// Name-and-signature key used to find the Java method. The method returns
			// android.content.ContentValues.
			const string __id = "toContentValues.()Landroid/content/ContentValues;";
			// Null argument pointer because the Java method takes no parameters.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned local reference as a ContentValues peer, taking ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.Content.ContentValues> (__result.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
