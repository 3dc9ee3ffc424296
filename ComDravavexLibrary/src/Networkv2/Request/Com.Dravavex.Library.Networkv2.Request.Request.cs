/*
 * Exposes a Java request class, its nested builder and its callback interface to managed code
 * through JNI, so C# can assemble a request, read its parts back and receive results. Control
 * flows through Request.Builder: each setter sends its argument to the Java builder and wraps the
 * Java builder it returns, and Build turns that state into a Request whose getters read every
 * value from the Java object. Builder, Request and the callback invoker each keep a static
 * JniPeerMembers table keyed by Java class name, and their calls go through it. Every n_ method,
 * with its cached delegate, forms the reverse path that lets Java reach managed overrides or
 * managed implementations of ICallbacks. ICallbacksInvoker wraps a Java object that implements the
 * callback interface so managed code can call it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Networkv2.Request {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']"
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/Request", DoNotGenerateAcw=true)]
	public class Request : global::Java.Lang.Object {
		/// <summary>
		/// The Register attribute ties this name to the Java field BASIC_AUTH_VALUE_PREFIX. As a C#
		/// const, its value is compiled into each caller, so callers see a change only after they
		/// are rebuilt. The trailing space belongs to the value: appending a credential c gives
		/// "Basic c".
		/// </summary>
		[global::Android.Runtime.Register ("BASIC_AUTH_VALUE_PREFIX")]
		public const string BasicAuthValuePrefix = (string) "Basic ";

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']"
		[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/Request$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Binds the JNI class name of the Java builder to this managed type. Every call below
			/// finds its Java method through this table by a "name.signature" key, and the method
			/// ID is resolved from that key.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/networkv2/request/Request$Builder", typeof (Builder));

			/// <summary>
			/// Handle of the Java class object for Request$Builder, read through the peer table. It
			/// is static, so it names the declared class, not the runtime class of any one
			/// instance.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the base Java.Lang.Object this type's peer table, so that inherited members
			/// resolve calls against Request$Builder.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType together tell the base class which Java class and
			/// managed type these bindings describe. An instance's type is compared against them
			/// when deciding how a call is dispatched.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the managed type registered in the peer table, which is Builder itself.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java builder that already exists, such as one returned
			/// by a setter. The transfer argument says whether this wrapper takes over the given
			/// reference or only borrows it.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/constructor[@name='Request.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When Java created the object first and is activating a managed peer for it, the
				// handle is already set. Returning early keeps this wrapper tied to that one Java
				// object instead of allocating another.
				if (Handle != IntPtr.Zero)
					return;

				// Starts creating the Java object for the runtime type from GetType(), so a
				// managed subclass is created as its own Java type. "()V" selects the no-argument
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Links this wrapper to the new Java object before construction is completed. The
				// wrapper takes over the local reference and releases it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature used to start it, so the two
				// signature strings must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Delegate that Java calls when a managed subclass overrides AddHeader. It is created
			/// lazily and stays null until the runtime asks for it through the handler below.
			/// </summary>
			static Delegate cb_addHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate once and reuses it afterwards. JNINativeWrapper.CreateDelegate
			/// wraps n_AddHeader so that a managed exception is handled at the JNI boundary instead
			/// of unwinding through Java frames.
			/// </summary>
			static Delegate GetAddHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_Handler ()
			{
				if (cb_addHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_ == null)
					cb_addHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_);
				return cb_addHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_;
			}

			/// <summary>
			/// Entry point when Java invokes addHeader on an object whose managed type overrides
			/// AddHeader. It maps the raw handles to managed objects, calls the virtual method and
			/// turns the returned builder back into a JNI reference.
			/// </summary>
			static IntPtr n_AddHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_header)
			{
				// DoNotTransfer is used because the JNI caller still owns native__this. The
				// null-forgiving operator assumes a live peer exists for that handle.
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null Java argument arrives as IntPtr.Zero and becomes a null header, which is
				// passed on despite the non-nullable parameter.
				global::Com.Dravavex.Library.Networkv2.Request.RequestParameter? header = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> (native_header, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives Java a new local reference to the result, or IntPtr.Zero
				// if AddHeader returns null.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddHeader (header!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='addHeader' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.request.RequestParameter']]"
			[Register ("addHeader", "(Lcom/dravavex/library/networkv2/request/RequestParameter;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetAddHeader_Lcom_dravavex_library_networkv2_request_RequestParameter_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? AddHeader (global::Com.Dravavex.Library.Networkv2.Request.RequestParameter header)
			{
				// The try exists only so the finally below runs after the Java call, including
				// when that call throws.
				try {
					// Reserves a single argument slot on the stack. It is valid only for this
					// call, and the pointer must not be kept.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null header is sent to Java as a null reference rather than being rejected
					// here.
					__args [0] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
					// The key joins the Java method name and its JNI signature with a dot, and it
					// must match the Java declaration exactly or the lookup fails at run time. The
					// result is a local reference to whatever builder Java returns, which may or
					// may not be the receiver.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addHeader.(Lcom/dravavex/library/networkv2/request/RequestParameter;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					// TransferLocalRef makes the returned wrapper own that local reference. If
					// Java returned the receiver, GetObject can hand back the existing peer.
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps header reachable until the Java call finishes. Only its raw handle was
					// passed, so without this the collector could finalize the peer and release
					// the reference while Java is still using it.
					global::System.GC.KeepAlive (header);
				}
			}

			/// <summary>
			/// Delegate cache for the AddParameter override path, filled on first request in the
			/// same way as the one for AddHeader.
			/// </summary>
			static Delegate cb_addParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_;
#pragma warning disable 0169
			static Delegate GetAddParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_Handler ()
			{
				if (cb_addParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_ == null)
					cb_addParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_);
				return cb_addParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_;
			}

			/// <summary>
			/// Java-to-managed bridge for addParameter. It mirrors n_AddHeader and takes the
			/// parameter handle without owning it.
			/// </summary>
			static IntPtr n_AddParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestParameter)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// requestParameter is null when Java passed null, and the managed override
				// receives that null.
				global::Com.Dravavex.Library.Networkv2.Request.RequestParameter? requestParameter = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> (native_requestParameter, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddParameter (requestParameter!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='addParameter' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.request.RequestParameter']]"
			[Register ("addParameter", "(Lcom/dravavex/library/networkv2/request/RequestParameter;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetAddParameter_Lcom_dravavex_library_networkv2_request_RequestParameter_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? AddParameter (global::Com.Dravavex.Library.Networkv2.Request.RequestParameter requestParameter)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The null rule is the same as in AddHeader: a null parameter goes to Java as
					// a null reference.
					__args [0] = new JniArgumentValue ((requestParameter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) requestParameter).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addParameter.(Lcom/dravavex/library/networkv2/request/RequestParameter;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds requestParameter alive across the Java call, for the same reason
					// header is held in AddHeader.
					global::System.GC.KeepAlive (requestParameter);
				}
			}

			/// <summary>
			/// Cached bridge delegate for Build. The delegate matches n_Build, which takes only the
			/// environment and the receiver.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				// The delegate is created on the first request; later requests reuse it.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Called by Java for a managed subclass that overrides Build. It returns the new
			/// Request as a local reference, or IntPtr.Zero for null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/dravavex/library/networkv2/request/Request;", "GetBuildHandler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request? Build ()
			{
				// Asks the Java builder to produce a Request from everything set so far and wraps
				// the returned local reference. With no arguments there is nothing to free or keep
				// alive, so no try/finally is needed.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (_members.InstanceMethods.InvokeVirtualObjectMethod ("build.()Lcom/dravavex/library/networkv2/request/Request;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for DisableDefaultParameters.
			/// </summary>
			static Delegate cb_disableDefaultParameters_Z;
#pragma warning disable 0169
			static Delegate GetDisableDefaultParameters_ZHandler ()
			{
				if (cb_disableDefaultParameters_Z == null)
					cb_disableDefaultParameters_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_DisableDefaultParameters_Z);
				return cb_disableDefaultParameters_Z;
			}

			/// <summary>
			/// Java booleans arrive already converted to bool, so there is no argument handle to
			/// resolve, unlike in the bridges that take references.
			/// </summary>
			static IntPtr n_DisableDefaultParameters_Z (IntPtr jnienv, IntPtr native__this, bool noDefaultParameters)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.DisableDefaultParameters (noDefaultParameters));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='disableDefaultParameters' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("disableDefaultParameters", "(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetDisableDefaultParameters_ZHandler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? DisableDefaultParameters (bool noDefaultParameters)
			{
				// Primitive arguments need no JNI reference, so this method has no cleanup step,
				// and neither do HasUuid, Shorten or Type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (noDefaultParameters);
				// Passes the flag through unchanged. Whatever the builder does with true or false
				// is decided on the Java side.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("disableDefaultParameters.(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the Endpoint override path.
			/// </summary>
			static Delegate cb_endpoint_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetEndpoint_Ljava_lang_String_Handler ()
			{
				if (cb_endpoint_Ljava_lang_String_ == null)
					cb_endpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Endpoint_Ljava_lang_String_);
				return cb_endpoint_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to endpoint on a managed subclass.
			/// </summary>
			static IntPtr n_Endpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_endpoint)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string, and DoNotTransfer leaves the
				// caller's reference alone. A null Java string gives null despite the
				// null-forgiving operator.
				string endpoint = JNIEnv.GetString (native_endpoint, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Endpoint (endpoint));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='endpoint' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("endpoint", "(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetEndpoint_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? Endpoint (string endpoint)
			{
				// Creates a Java copy of endpoint as a local reference before the try, so the
				// finally runs only once that reference exists.
				IntPtr native_endpoint = JNIEnv.NewString (endpoint);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_endpoint);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("endpoint.(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the local string reference whether the call returned or threw.
					// Deleting a local reference does not free the string if the Java builder
					// stored it in a field.
					JNIEnv.DeleteLocalRef (native_endpoint);
				}
			}

			/// <summary>
			/// Delegate cache for FileToDownload.
			/// </summary>
			static Delegate cb_fileToDownload_Ljava_io_File_;
#pragma warning disable 0169
			static Delegate GetFileToDownload_Ljava_io_File_Handler ()
			{
				if (cb_fileToDownload_Ljava_io_File_ == null)
					cb_fileToDownload_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FileToDownload_Ljava_io_File_);
				return cb_fileToDownload_Ljava_io_File_;
			}

			/// <summary>
			/// Bridge for Java calls to fileToDownload on a managed subclass.
			/// </summary>
			static IntPtr n_FileToDownload_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the incoming java.io.File handle; a null handle becomes a null File.
				global::Java.IO.File? file = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_file, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FileToDownload (file!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='fileToDownload' and count(parameter)=1 and parameter[1][@type='java.io.File']]"
			[Register ("fileToDownload", "(Ljava/io/File;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetFileToDownload_Ljava_io_File_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? FileToDownload (global::Java.IO.File file)
			{
				// Same shape as AddHeader: the finally keeps the File peer alive until Java
				// returns.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null file is forwarded to Java as a null reference.
					__args [0] = new JniArgumentValue ((file == null) ? IntPtr.Zero : ((global::Java.Lang.Object) file).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fileToDownload.(Ljava/io/File;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (file);
				}
			}

			/// <summary>
			/// Delegate cache for FileToUpload on the builder. The FileToUpload getter on Request
			/// has its own separate cache.
			/// </summary>
			static Delegate cb_fileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_;
#pragma warning disable 0169
			static Delegate GetFileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_Handler ()
			{
				if (cb_fileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_ == null)
					cb_fileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_FileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_);
				return cb_fileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_;
			}

			/// <summary>
			/// Bridge for Java calls to fileToUpload on a managed subclass.
			/// </summary>
			static IntPtr n_FileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fileToUpload)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Dravavex.Library.Networkv2.Request.FileToUpload? fileToUpload = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.FileToUpload> (native_fileToUpload, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FileToUpload (fileToUpload!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='fileToUpload' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.request.FileToUpload']]"
			[Register ("fileToUpload", "(Lcom/dravavex/library/networkv2/request/FileToUpload;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetFileToUpload_Lcom_dravavex_library_networkv2_request_FileToUpload_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? FileToUpload (global::Com.Dravavex.Library.Networkv2.Request.FileToUpload fileToUpload)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument is cast to Java.Lang.Object only to reach its Handle.
					__args [0] = new JniArgumentValue ((fileToUpload == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fileToUpload).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("fileToUpload.(Lcom/dravavex/library/networkv2/request/FileToUpload;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (fileToUpload);
				}
			}

			/// <summary>
			/// Delegate cache for HasUuid.
			/// </summary>
			static Delegate cb_hasUuid_Z;
#pragma warning disable 0169
			static Delegate GetHasUuid_ZHandler ()
			{
				if (cb_hasUuid_Z == null)
					cb_hasUuid_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_HasUuid_Z);
				return cb_hasUuid_Z;
			}

			/// <summary>
			/// Bridge for hasUuid; the boolean needs no conversion or cleanup.
			/// </summary>
			static IntPtr n_HasUuid_Z (IntPtr jnienv, IntPtr native__this, bool hasUuid)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.HasUuid (hasUuid));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='hasUuid' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("hasUuid", "(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetHasUuid_ZHandler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? HasUuid (bool hasUuid)
			{
				// A single stack slot carries the boolean. The returned builder reference is the
				// only JNI object this method handles.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (hasUuid);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("hasUuid.(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Method, the binding of the Java method named method.
			/// </summary>
			static Delegate cb_method_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetMethod_Ljava_lang_String_Handler ()
			{
				if (cb_method_Ljava_lang_String_ == null)
					cb_method_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Method_Ljava_lang_String_);
				return cb_method_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to method. requestMethod is copied into a managed string
			/// before the override runs.
			/// </summary>
			static IntPtr n_Method_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestMethod)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string requestMethod = JNIEnv.GetString (native_requestMethod, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Method (requestMethod));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='method' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("method", "(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetMethod_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? Method (string requestMethod)
			{
				// No check is made here on the value of requestMethod; it is copied to a Java
				// string as it is.
				IntPtr native_requestMethod = JNIEnv.NewString (requestMethod);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requestMethod);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("method.(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Released in the finally for the same reason as in Endpoint.
					JNIEnv.DeleteLocalRef (native_requestMethod);
				}
			}

			/// <summary>
			/// Delegate cache for SetHeaders.
			/// </summary>
			static Delegate cb_setHeaders_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetHeaders_Ljava_util_List_Handler ()
			{
				if (cb_setHeaders_Ljava_util_List_ == null)
					cb_setHeaders_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetHeaders_Ljava_util_List_);
				return cb_setHeaders_Ljava_util_List_;
			}

			/// <summary>
			/// Bridge for Java calls to setHeaders with a java.util.List.
			/// </summary>
			static IntPtr n_SetHeaders_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headers)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// FromJniHandle presents the Java list as an IList of RequestParameter without
				// taking ownership of the caller's reference.
				global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>? headers = global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.FromJniHandle (native_headers, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetHeaders (headers!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='setHeaders' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dravavex.library.networkv2.request.RequestParameter&gt;']]"
			[Register ("setHeaders", "(Ljava/util/List;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetSetHeaders_Ljava_util_List_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? SetHeaders (global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> headers)
			{
				// Converts headers to a local reference to a Java list before the try, so that
				// reference is always released in the finally.
				IntPtr native_headers = global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.ToLocalJniHandle (headers);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_headers);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setHeaders.(Ljava/util/List;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes only this method's local reference. If the Java builder kept the
					// list, it still holds it.
					JNIEnv.DeleteLocalRef (native_headers);
					// Keeps headers reachable until this point, since Java received only a handle
					// derived from it.
					global::System.GC.KeepAlive (headers);
				}
			}

			/// <summary>
			/// Delegate cache for SetParameter.
			/// </summary>
			static Delegate cb_setParameter_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetSetParameter_Ljava_util_List_Handler ()
			{
				if (cb_setParameter_Ljava_util_List_ == null)
					cb_setParameter_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetParameter_Ljava_util_List_);
				return cb_setParameter_Ljava_util_List_;
			}

			/// <summary>
			/// Bridge for Java calls to setParameter.
			/// </summary>
			static IntPtr n_SetParameter_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_requestParameters)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>? requestParameters = global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.FromJniHandle (native_requestParameters, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetParameter (requestParameters!));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='setParameter' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.dravavex.library.networkv2.request.RequestParameter&gt;']]"
			[Register ("setParameter", "(Ljava/util/List;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetSetParameter_Ljava_util_List_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? SetParameter (global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> requestParameters)
			{
				// Uses the same conversion and cleanup pattern as SetHeaders, applied to the
				// request parameter list.
				IntPtr native_requestParameters = global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.ToLocalJniHandle (requestParameters);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_requestParameters);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setParameter.(Ljava/util/List;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_requestParameters);
					global::System.GC.KeepAlive (requestParameters);
				}
			}

			/// <summary>
			/// Delegate cache for Shorten.
			/// </summary>
			static Delegate cb_shorten_Z;
#pragma warning disable 0169
			static Delegate GetShorten_ZHandler ()
			{
				if (cb_shorten_Z == null)
					cb_shorten_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_Shorten_Z);
				return cb_shorten_Z;
			}

			/// <summary>
			/// Bridge for shorten; the flag is passed to the override unchanged.
			/// </summary>
			static IntPtr n_Shorten_Z (IntPtr jnienv, IntPtr native__this, bool isShortedKeys)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Shorten (isShortedKeys));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='shorten' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("shorten", "(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetShorten_ZHandler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? Shorten (bool isShortedKeys)
			{
				// Passes isShortedKeys to Java as a JNI boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isShortedKeys);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("shorten.(Z)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Type(int).
			/// </summary>
			static Delegate cb_type_I;
#pragma warning disable 0169
			static Delegate GetType_IHandler ()
			{
				if (cb_type_I == null)
					cb_type_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Type_I);
				return cb_type_I;
			}

			/// <summary>
			/// Bridge for Java calls to type with an int argument.
			/// </summary>
			static IntPtr n_Type_I (IntPtr jnienv, IntPtr native__this, int requestType)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Type (requestType));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='type' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("type", "(I)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetType_IHandler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? Type (int requestType)
			{
				// requestType is sent to Java unchanged, and this wrapper puts no range on it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (requestType);
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("type.(I)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for Url.
			/// </summary>
			static Delegate cb_url_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetUrl_Ljava_lang_String_Handler ()
			{
				if (cb_url_Ljava_lang_String_ == null)
					cb_url_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Url_Ljava_lang_String_);
				return cb_url_Ljava_lang_String_;
			}

			/// <summary>
			/// Bridge for Java calls to url on a managed subclass.
			/// </summary>
			static IntPtr n_Url_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.Builder __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer)!;
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Url (url));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Builder']/method[@name='url' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("url", "(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetUrl_Ljava_lang_String_Handler")]
			public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? Url (string url)
			{
				// Handles the string the same way as Endpoint: a Java copy is made, passed, and
				// freed in the finally.
				IntPtr native_url = JNIEnv.NewString (url);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_url);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("url.(Ljava/lang/String;)Lcom/dravavex/library/networkv2/request/Request$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_url);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Callbacks']"
		[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/Request$Callbacks", "", "Com.Dravavex.Library.Networkv2.Request.Request/ICallbacksInvoker")]
		[global::Java.Interop.JavaTypeParametersAttribute (new string [] { "T","K" })]
		public interface ICallbacks : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Callbacks']/method[@name='onFailed' and count(parameter)=1 and parameter[1][@type='T']]"
			[Register ("onFailed", "(Ljava/lang/Object;)V", "GetOnFailed_Ljava_lang_Object_Handler:Com.Dravavex.Library.Networkv2.Request.Request/ICallbacksInvoker, WelvaDex")]
			void OnFailed (global::Java.Lang.Object p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request.Callbacks']/method[@name='onSucceeded' and count(parameter)=1 and parameter[1][@type='T']]"
			[Register ("onSucceeded", "(Ljava/lang/Object;)V", "GetOnSucceeded_Ljava_lang_Object_Handler:Com.Dravavex.Library.Networkv2.Request.Request/ICallbacksInvoker, WelvaDex")]
			void OnSucceeded (global::Java.Lang.Object p0);
		}

		/// <summary>
		/// The runtime uses this wrapper when Java hands over an object that implements
		/// Request$Callbacks and has no managed peer; the Register attribute on ICallbacks names it
		/// as the invoker. DoNotGenerateAcw means no Java class is made for this type, because it
		/// only calls an existing Java object.
		/// </summary>
		[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/Request$Callbacks", DoNotGenerateAcw=true)]
		internal class ICallbacksInvoker : global::Java.Lang.Object, Request.ICallbacks {

			/// <summary>
			/// Peer table for the Java interface. It supplies the declared interface class that
			/// Validate tests against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/networkv2/request/Request$Callbacks", typeof (ICallbacksInvoker));

			/// <summary>
			/// Handle of the Request$Callbacks interface class, used only to test instances in
			/// Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Routes the base class's lookups to the interface's peer table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other types in this file, this returns the per-instance class_ref, which
			/// is the actual class of the wrapped object rather than the interface.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object. It is set in the
			/// constructor, released in Dispose, and used to look up the method IDs below.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to an ICallbacks, reusing an existing peer or letting the runtime
			/// build an invoker as the interface's Register attribute names.
			/// </summary>
			public static Request.ICallbacks? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Request.ICallbacks> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a wrong handle fails before this wrapper takes
			/// any reference.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// IsInstanceOf accepts any object whose class implements the interface. Anything
				// else throws, and the message gives both the actual class name and the expected
				// one.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dravavex.library.networkv2.request.Request.Callbacks"));
				// Returns the handle unchanged so it can feed straight into the base constructor.
				return handle;
			}

			/// <summary>
			/// Frees the class global reference, then lets the base class release the wrapped
			/// object's own reference.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// If Dispose runs again, this check together with the reset below skips the delete
				// instead of freeing the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base-call argument, so an unsuitable handle throws before
			/// any setup here.
			/// </summary>
			public ICallbacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference to the object's concrete class, which
				// may be any class that implements the interface.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				// Promotes the class reference to a global one, so it stays valid across calls for
				// the wrapper's lifetime.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the onFailed bridge, used when a managed class implements
			/// ICallbacks.
			/// </summary>
			static Delegate cb_onFailed_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetOnFailed_Ljava_lang_Object_Handler ()
			{
				if (cb_onFailed_Ljava_lang_Object_ == null)
					cb_onFailed_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFailed_Ljava_lang_Object_);
				return cb_onFailed_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java calls this when onFailed is invoked on a managed ICallbacks implementation.
			/// Because the Java interface is generic in T and K, the value arrives as
			/// Java.Lang.Object, and the implementation must cast it.
			/// </summary>
			static void n_OnFailed_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Resolves the receiver as ICallbacks rather than as the invoker, so any managed
				// implementation is reached.
				global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A null argument from Java becomes null here and is still passed to OnFailed.
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFailed (p0!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onFailed on class_ref. It is looked up on the first call and reused
			/// within this invoker instance; each new invoker looks it up again.
			/// </summary>
			IntPtr id_onFailed_Ljava_lang_Object_;
			public unsafe void OnFailed (global::Java.Lang.Object p0)
			{
				// Zero means the ID has not been looked up yet. The lookup uses the signature that
				// takes java.lang.Object, since T is not known here.
				if (id_onFailed_Ljava_lang_Object_ == IntPtr.Zero)
					id_onFailed_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onFailed", "(Ljava/lang/Object;)V");
				// Makes a local reference for p0, or IntPtr.Zero when p0 is null, so Java receives
				// a null argument in that case.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Invokes onFailed on the wrapped Java object through the cached method ID.
				JNIEnv.CallVoidMethod (Handle, id_onFailed_Ljava_lang_Object_, __args);
				// Releases the argument reference once the call has returned.
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Delegate cache for the onSucceeded bridge.
			/// </summary>
			static Delegate cb_onSucceeded_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetOnSucceeded_Ljava_lang_Object_Handler ()
			{
				if (cb_onSucceeded_Ljava_lang_Object_ == null)
					cb_onSucceeded_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSucceeded_Ljava_lang_Object_);
				return cb_onSucceeded_Ljava_lang_Object_;
			}

			/// <summary>
			/// Counterpart of n_OnFailed for successful results; the same casting and null rules
			/// apply.
			/// </summary>
			static void n_OnSucceeded_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSucceeded (p0!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onSucceeded, filled lazily in the same way as the
			/// onFailed ID.
			/// </summary>
			IntPtr id_onSucceeded_Ljava_lang_Object_;
			/// <summary>
			/// Mirrors OnFailed step for step: look up the ID once, pass p0 as a local reference,
			/// make the call, then free that reference.
			/// </summary>
			public unsafe void OnSucceeded (global::Java.Lang.Object p0)
			{
				if (id_onSucceeded_Ljava_lang_Object_ == IntPtr.Zero)
					id_onSucceeded_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "onSucceeded", "(Ljava/lang/Object;)V");
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod (Handle, id_onSucceeded_Ljava_lang_Object_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

		}

		/// <summary>
		/// Peer table for the outer Request class, separate from the builder's table. The getters
		/// below look up their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/networkv2/request/Request", typeof (Request));

		/// <summary>
		/// Handle of the declared Request class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class Request's peer table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Request, such as the one Build returns.
		/// </summary>
		protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/constructor[@name='Request' and count(parameter)=1 and parameter[1][@type='com.dravavex.library.networkv2.request.Request.Builder']]"
		[Register (".ctor", "(Lcom/dravavex/library/networkv2/request/Request$Builder;)V", "")]
		public unsafe Request (global::Com.Dravavex.Library.Networkv2.Request.Request.Builder builder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached because Java is activating
			// this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The finally keeps builder alive until the Java constructor has used its handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is passed to the Java constructor as null; this wrapper does not
				// reject it.
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				// Selects the Java constructor that takes a Request$Builder. The same signature is
				// repeated in FinishCreateInstance and must match it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/dravavex/library/networkv2/request/Request$Builder;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/dravavex/library/networkv2/request/Request$Builder;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (builder);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of the DownloadedFile getter.
		/// </summary>
		static Delegate cb_getDownloadedFile;
		/// <summary>
		/// Reads getDownloadedFile from the Java request on every access; no value is stored on the
		/// managed side.
		/// </summary>
		public virtual unsafe global::Java.IO.File DownloadedFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getDownloadedFile' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDownloadedFile", "()Ljava/io/File;", "GetGetDownloadedFileHandler")]
			get {
				// The wrapper owns the returned local reference. A null Java result gives null
				// despite the non-nullable type.
				return global::Java.Lang.Object.GetObject<global::Java.IO.File>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getDownloadedFile.()Ljava/io/File;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handler named in the getter's Register attribute; it builds the delegate once.
		/// </summary>
		static Delegate GetGetDownloadedFileHandler ()
		{
			if (cb_getDownloadedFile == null)
				cb_getDownloadedFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDownloadedFile);
			return cb_getDownloadedFile;
		}

		/// <summary>
		/// Bridge for Java calls to getDownloadedFile on a managed subclass that overrides
		/// DownloadedFile.
		/// </summary>
		static IntPtr n_GetDownloadedFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DownloadedFile);
		}

		/// <summary>
		/// Delegate cache for the Endpoint getter.
		/// </summary>
		static Delegate cb_getEndpoint;
		/// <summary>
		/// Each read crosses into Java and builds a new managed string, so a loop that reads it
		/// pays that cost every time.
		/// </summary>
		public virtual unsafe string Endpoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getEndpoint' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndpoint", "()Ljava/lang/String;", "GetGetEndpointHandler")]
			get {
				// GetString with TransferLocalRef copies the characters and frees the returned
				// local reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getEndpoint.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetEndpointHandler ()
		{
			if (cb_getEndpoint == null)
				cb_getEndpoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndpoint);
			return cb_getEndpoint;
		}

		/// <summary>
		/// Bridge for Java calls to getEndpoint on a managed subclass.
		/// </summary>
		static IntPtr n_GetEndpoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString gives Java a new local reference to a copy of the managed string.
			return JNIEnv.NewString (__this.Endpoint);
		}

		/// <summary>
		/// Delegate cache for the FileToUpload getter.
		/// </summary>
		static Delegate cb_getFileToUpload;
		public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.FileToUpload FileToUpload {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getFileToUpload' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getFileToUpload", "()Lcom/dravavex/library/networkv2/request/FileToUpload;", "GetGetFileToUploadHandler")]
			get {
				// Wraps whatever FileToUpload object Java returns, and the wrapper owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.FileToUpload>(_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileToUpload.()Lcom/dravavex/library/networkv2/request/FileToUpload;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFileToUploadHandler ()
		{
			if (cb_getFileToUpload == null)
				cb_getFileToUpload = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFileToUpload);
			return cb_getFileToUpload;
		}

		/// <summary>
		/// Bridge for getFileToUpload called from Java.
		/// </summary>
		static IntPtr n_GetFileToUpload (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FileToUpload);
		}

		/// <summary>
		/// Delegate cache for Headers.
		/// </summary>
		static Delegate cb_getHeaders;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> Headers {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getHeaders' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHeaders", "()Ljava/util/List;", "GetGetHeadersHandler")]
			get {
				// FromJniHandle wraps the returned Java list as an IList, and TransferLocalRef
				// hands the returned reference to that wrapper.
				return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeaders.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetHeadersHandler ()
		{
			if (cb_getHeaders == null)
				cb_getHeaders = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeaders);
			return cb_getHeaders;
		}

		/// <summary>
		/// Bridge for getHeaders; the managed list is turned back into a Java list reference for
		/// the caller.
		/// </summary>
		static IntPtr n_GetHeaders (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.ToLocalJniHandle (__this.Headers);
		}

		/// <summary>
		/// Delegate cache for IsMultiPartRequest.
		/// </summary>
		static Delegate cb_isMultiPartRequest;
		public virtual unsafe bool IsMultiPartRequest {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='isMultiPartRequest' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isMultiPartRequest", "()Z", "GetIsMultiPartRequestHandler")]
			get {
				// Returns the Java boolean directly, with no references created.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMultiPartRequest.()Z", this, null);
			}
		}

		static Delegate GetIsMultiPartRequestHandler ()
		{
			if (cb_isMultiPartRequest == null)
				cb_isMultiPartRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMultiPartRequest);
			return cb_isMultiPartRequest;
		}

		/// <summary>
		/// Bridge for isMultiPartRequest; the bool goes back to Java without conversion.
		/// </summary>
		static bool n_IsMultiPartRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMultiPartRequest;
		}

		/// <summary>
		/// Delegate cache for RequestBody.
		/// </summary>
		static Delegate cb_getRequestBody;
		public virtual unsafe string RequestBody {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestBody' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestBody", "()Ljava/lang/String;", "GetGetRequestBodyHandler")]
			get {
				// Copies whatever string getRequestBody returns into a new managed string on each
				// read, or gives null if Java returns null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestBody.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestBodyHandler ()
		{
			if (cb_getRequestBody == null)
				cb_getRequestBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestBody);
			return cb_getRequestBody;
		}

		/// <summary>
		/// Bridge for getRequestBody on a managed subclass.
		/// </summary>
		static IntPtr n_GetRequestBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.RequestBody);
		}

		/// <summary>
		/// Delegate cache for RequestBodyParameters.
		/// </summary>
		static Delegate cb_getRequestBodyParameters;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> RequestBodyParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestBodyParameters' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestBodyParameters", "()Ljava/util/List;", "GetGetRequestBodyParametersHandler")]
			get {
				// Wraps the list returned by getRequestBodyParameters in the same way as Headers.
				return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestBodyParameters.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestBodyParametersHandler ()
		{
			if (cb_getRequestBodyParameters == null)
				cb_getRequestBodyParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestBodyParameters);
			return cb_getRequestBodyParameters;
		}

		static IntPtr n_GetRequestBodyParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.ToLocalJniHandle (__this.RequestBodyParameters);
		}

		/// <summary>
		/// Delegate cache for RequestMethod.
		/// </summary>
		static Delegate cb_getRequestMethod;
		public virtual unsafe string RequestMethod {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestMethod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestMethod", "()Ljava/lang/String;", "GetGetRequestMethodHandler")]
			get {
				// Copies the string getRequestMethod returns, or gives null if Java returns null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestMethod.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestMethodHandler ()
		{
			if (cb_getRequestMethod == null)
				cb_getRequestMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestMethod);
			return cb_getRequestMethod;
		}

		/// <summary>
		/// Bridge for getRequestMethod.
		/// </summary>
		static IntPtr n_GetRequestMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.RequestMethod);
		}

		/// <summary>
		/// Delegate cache for RequestType.
		/// </summary>
		static Delegate cb_getRequestType;
		public virtual unsafe int RequestType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestType", "()I", "GetGetRequestTypeHandler")]
			get {
				// Reads the int directly; no JNI reference is involved.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRequestType.()I", this, null);
			}
		}

		static Delegate GetGetRequestTypeHandler ()
		{
			if (cb_getRequestType == null)
				cb_getRequestType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRequestType);
			return cb_getRequestType;
		}

		/// <summary>
		/// Bridge for getRequestType; the int passes back to Java unchanged.
		/// </summary>
		static int n_GetRequestType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RequestType;
		}

		/// <summary>
		/// Delegate cache for RequestUrl.
		/// </summary>
		static Delegate cb_getRequestUrl;
		public virtual unsafe string RequestUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestUrl' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestUrl", "()Ljava/lang/String;", "GetGetRequestUrlHandler")]
			get {
				// Fetched from Java on each read and copied into a managed string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestUrl.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestUrlHandler ()
		{
			if (cb_getRequestUrl == null)
				cb_getRequestUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrl);
			return cb_getRequestUrl;
		}

		/// <summary>
		/// Bridge for getRequestUrl.
		/// </summary>
		static IntPtr n_GetRequestUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.RequestUrl);
		}

		/// <summary>
		/// Delegate cache for RequestUrlForLogging.
		/// </summary>
		static Delegate cb_getRequestUrlForLogging;
		public virtual unsafe string RequestUrlForLogging {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestUrlForLogging' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestUrlForLogging", "()Ljava/lang/String;", "GetGetRequestUrlForLoggingHandler")]
			get {
				// Calls the separate Java getter getRequestUrlForLogging; this wrapper does not
				// derive its value from RequestUrl.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestUrlForLogging.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestUrlForLoggingHandler ()
		{
			if (cb_getRequestUrlForLogging == null)
				cb_getRequestUrlForLogging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrlForLogging);
			return cb_getRequestUrlForLogging;
		}

		static IntPtr n_GetRequestUrlForLogging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString hands Java a local reference to a copy of the managed string.
			return JNIEnv.NewString (__this.RequestUrlForLogging);
		}

		/// <summary>
		/// Delegate cache for RequestUrlParameters.
		/// </summary>
		static Delegate cb_getRequestUrlParameters;
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter> RequestUrlParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='getRequestUrlParameters' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestUrlParameters", "()Ljava/util/List;", "GetGetRequestUrlParametersHandler")]
			get {
				// Wraps the list returned by getRequestUrlParameters in the same way as Headers.
				return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestUrlParameters.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetRequestUrlParametersHandler ()
		{
			if (cb_getRequestUrlParameters == null)
				cb_getRequestUrlParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestUrlParameters);
			return cb_getRequestUrlParameters;
		}

		/// <summary>
		/// Bridge for getRequestUrlParameters.
		/// </summary>
		static IntPtr n_GetRequestUrlParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Dravavex.Library.Networkv2.Request.RequestParameter>.ToLocalJniHandle (__this.RequestUrlParameters);
		}

		/// <summary>
		/// Delegate cache for the Java method builder, which C# binds as InvokeBuilder.
		/// </summary>
		static Delegate cb_builder;
#pragma warning disable 0169
		static Delegate GetInvokeBuilderHandler ()
		{
			if (cb_builder == null)
				cb_builder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeBuilder);
			return cb_builder;
		}

		/// <summary>
		/// Bridge for Java calls to builder on a managed subclass that overrides InvokeBuilder.
		/// </summary>
		static IntPtr n_InvokeBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Networkv2.Request.Request __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.InvokeBuilder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='Request']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lcom/dravavex/library/networkv2/request/Request$Builder;", "GetInvokeBuilderHandler")]
		public virtual unsafe global::Com.Dravavex.Library.Networkv2.Request.Request.Builder? InvokeBuilder ()
		{
			// The Java method is named builder, but C# does not allow a member with the same name
			// as the nested Builder class, so it is bound as InvokeBuilder. It returns the Java
			// result wrapped, or null.
			return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Networkv2.Request.Request.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod ("builder.()Lcom/dravavex/library/networkv2/request/Request$Builder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
