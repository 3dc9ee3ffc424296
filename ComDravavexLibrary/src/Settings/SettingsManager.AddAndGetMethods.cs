/*
 * Exposes a Java settings class to .NET and lets Java call back into .NET. Each public virtual
 * member calls the Java method through `_members`, using a "name.signature" id. Each static `n_`
 * method is the reverse entry point: Java calls it with raw JNI handles, it finds the managed peer
 * for `this`, and it calls the virtual .NET member, so a .NET subclass override runs. Each
 * `Get…Handler` method creates that callback's delegate the first time it is asked for and keeps
 * it in a static field; the `Register` attribute names the handler. JNI local references created
 * here are deleted in `finally` blocks, and `GC.KeepAlive` holds argument wrappers until the Java
 * call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Settings {

	public partial class SettingsManager : global::Java.Lang.Object {

		/// <summary>
		/// Entry point Java uses to read the users-page flag. A `bool` needs no handle conversion,
		/// so the value goes straight back to the JNI caller.
		/// </summary>
		static bool n_IsUsersPageEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` leaves the `this` reference owned by the Java caller; the wrapper
			// only borrows it. The `!` treats a live `this` handle as always having a managed
			// peer.
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// For a .NET subclass that overrides the property, its getter runs; otherwise the base
			// getter goes back to the Java method.
			return __this.UsersPageEnabled;
		}

		/// <summary>
		/// The cached delegate lets the runtime bind the Java setter to `n_SetUsersPageEnabled_Z`.
		/// The delegate type's name follows the JNI shape: env and `this` pointers, a boolean
		/// argument, void return.
		/// </summary>
		static Delegate GetSetUsersPageEnabled_ZHandler ()
		{
			if (cb_setUsersPageEnabled_Z == null)
				cb_setUsersPageEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUsersPageEnabled_Z);
			return cb_setUsersPageEnabled_Z;
		}

		/// <summary>
		/// Java-to-.NET path for the setter; it forwards the boolean unchanged.
		/// </summary>
		static void n_SetUsersPageEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UsersPageEnabled = enabled;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='isUsersPageEnabled' and count(parameter)=0]"
		public virtual unsafe bool UsersPageEnabled {
			// Binds the getter to Java `isUsersPageEnabled` with JNI signature `()Z` (no
			// arguments, boolean result). The third argument names the method that supplies the
			// callback delegate.
			[Register ("isUsersPageEnabled", "()Z", "GetIsUsersPageEnabledHandler")]
			get {
				// `_members` looks up the Java method by this "name.signature" string, so it must
				// match the `Register` attribute exactly.
				const string __id = "isUsersPageEnabled.()Z";
				// The call is virtual on the Java side, so an override in a Java subclass is the
				// one that runs. `null` is passed because the method takes no arguments.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
			// The setter maps to `setUsersPageEnabled` with signature `(Z)V`: one boolean in,
			// nothing returned.
			[Register ("setUsersPageEnabled", "(Z)V", "GetSetUsersPageEnabled_ZHandler")]
			set {
				const string __id = "setUsersPageEnabled.(Z)V";
				// One argument slot is allocated on the stack, with no heap allocation; the
				// pointer is why the property is `unsafe`.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Supplies the callback delegate for `getUuid`. `PP_L` means env and `this` pointers in,
		/// one object reference out.
		/// </summary>
		static Delegate GetGetUuidHandler ()
		{
			if (cb_getUuid == null)
				cb_getUuid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUuid);
			return cb_getUuid;
		}

		/// <summary>
		/// Returns a raw JNI handle, because Java expects a `String` reference rather than a .NET
		/// string.
		/// </summary>
		static IntPtr n_GetUuid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `NewString` makes a new local reference holding a copy of the managed string. The
			// Java caller receives it, and the JVM releases local references when the native call
			// returns.
			return JNIEnv.NewString (__this.Uuid);
		}

		/// <summary>
		/// Delegate provider for `setUuid`, taking one object reference and returning void.
		/// </summary>
		static Delegate GetSetUuid_Ljava_lang_String_Handler ()
		{
			if (cb_setUuid_Ljava_lang_String_ == null)
				cb_setUuid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUuid_Ljava_lang_String_);
			return cb_setUuid_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET path for `setUuid`; the string arrives as a handle and is converted before
		/// the property is assigned.
		/// </summary>
		static void n_SetUuid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `GetString` copies the Java string into a .NET string. `DoNotTransfer` means the
			// incoming reference stays owned by Java and is not deleted here.
			string? uuid = JNIEnv.GetString (native_uuid, JniHandleOwnership.DoNotTransfer);
			__this.Uuid = uuid;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getUuid' and count(parameter)=0]"
		public virtual unsafe string Uuid {
			// Binds the getter to `getUuid`, with signature `()Ljava/lang/String;`.
			[Register ("getUuid", "()Ljava/lang/String;", "GetGetUuidHandler")]
			get {
				const string __id = "getUuid.()Ljava/lang/String;";
				// `TransferLocalRef` lets `GetString` take ownership of the returned local
				// reference and release it after copying, so no JNI reference builds up across
				// repeated reads.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Setter bound to `setUuid(String)`.
			[Register ("setUuid", "(Ljava/lang/String;)V", "GetSetUuid_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUuid.(Ljava/lang/String;)V";
				// This local reference is created before the `try`, so the `finally` below can
				// always delete it, even if the Java method throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The Java method receives a reference to the temporary Java string, not the
					// .NET string itself.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference matters most on threads that make many calls
					// without returning to Java; without it, local references accumulate.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Supplies the callback delegate for `getWelcomeMessageState`.
		/// </summary>
		static Delegate GetGetWelcomeMessageStateHandler ()
		{
			if (cb_getWelcomeMessageState == null)
				cb_getWelcomeMessageState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWelcomeMessageState);
			return cb_getWelcomeMessageState;
		}

		/// <summary>
		/// Returns the state object to Java as a JNI handle.
		/// </summary>
		static IntPtr n_GetWelcomeMessageState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `ToLocalJniHandle` gives Java a fresh local reference to the peer's underlying Java
			// object, separate from the reference the wrapper holds.
			return JNIEnv.ToLocalJniHandle (__this.WelcomeMessageState);
		}

		/// <summary>
		/// Supplies the callback delegate for the state setter, whose Java parameter type is the
		/// nested class `WelcomeMessage$State`.
		/// </summary>
		static Delegate GetSetWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_Handler ()
		{
			if (cb_setWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_ == null)
				cb_setWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_);
			return cb_setWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_;
		}

		/// <summary>
		/// Java-to-.NET setter path; the incoming state handle becomes a managed wrapper before
		/// assignment.
		/// </summary>
		static void n_SetWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_ (IntPtr jnienv, IntPtr native__this, IntPtr native_welcomeMessageState)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `GetObject` returns the managed wrapper for this Java object, borrowing the
			// reference (`DoNotTransfer`). A zero handle gives `null`, hence the nullable local.
			global::Com.Dravavex.Library.UI.Onboarding.WelcomeMessage.State? welcomeMessageState = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.UI.Onboarding.WelcomeMessage.State> (native_welcomeMessageState, JniHandleOwnership.DoNotTransfer);
			__this.WelcomeMessageState = welcomeMessageState;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getWelcomeMessageState' and count(parameter)=0]"
		public virtual unsafe global::Com.Dravavex.Library.UI.Onboarding.WelcomeMessage.State WelcomeMessageState {
			// The `$` in the signature is the JNI spelling of the nested Java class
			// `WelcomeMessage.State`.
			[Register ("getWelcomeMessageState", "()Lcom/dravavex/library/ui/onboarding/WelcomeMessage$State;", "GetGetWelcomeMessageStateHandler")]
			get {
				const string __id = "getWelcomeMessageState.()Lcom/dravavex/library/ui/onboarding/WelcomeMessage$State;";
				// The returned local reference is handed to the wrapper (`TransferLocalRef`), so
				// the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.UI.Onboarding.WelcomeMessage.State> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setWelcomeMessageState", "(Lcom/dravavex/library/ui/onboarding/WelcomeMessage$State;)V", "GetSetWelcomeMessageState_Lcom_dravavex_library_ui_onboarding_WelcomeMessage_State_Handler")]
			set {
				// The setter creates no JNI reference of its own. It passes the wrapper's existing
				// handle, so its `finally` only keeps the value alive.
				const string __id = "setWelcomeMessageState.(Lcom/dravavex/library/ui/onboarding/WelcomeMessage$State;)V";
				try {
					 JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// `null` goes to Java as a null reference (`IntPtr.Zero`). Any other value
					// passes the handle of its Java object; the cast reaches `Handle` on
					// `Java.Lang.Object`.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Without `KeepAlive`, the wrapper could become unreachable after `Handle` is
					// read and be collected during the Java call, releasing the handle the call is
					// still using.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Supplies the delegate for the `Uri` overload of `addExtraAttachmentFile`. `PPLL_V` means
		/// two object references in, void out.
		/// </summary>
		static Delegate GetAddExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_Handler ()
		{
			if (cb_addExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_ == null)
				cb_addExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_);
			return cb_addExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET entry for the `Uri` overload. It wraps both references without taking
		/// ownership, then calls the virtual overload chosen by the C# static type
		/// `Android.Net.Uri`.
		/// </summary>
		static void n_AddExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attachmentUri, IntPtr native_fileNameWithExtension)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java `Uri` arrives as a zero handle and becomes `null` here; it is passed on
			// unchanged.
			global::Android.Net.Uri? attachmentUri = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_attachmentUri, JniHandleOwnership.DoNotTransfer);
			string? fileNameWithExtension = JNIEnv.GetString (native_fileNameWithExtension, JniHandleOwnership.DoNotTransfer);
			__this.AddExtraAttachmentFile (attachmentUri, fileNameWithExtension);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='addExtraAttachmentFile' and count(parameter)=2 and parameter[1][@type='android.net.Uri'] and parameter[2][@type='java.lang.String']]"
		[Register ("addExtraAttachmentFile", "(Landroid/net/Uri;Ljava/lang/String;)V", "GetAddExtraAttachmentFile_Landroid_net_Uri_Ljava_lang_String_Handler")]
		public virtual unsafe void AddExtraAttachmentFile (global::Android.Net.Uri? attachmentUri, string? fileNameWithExtension)
		{
			// Two `addExtraAttachmentFile` overloads exist, so this id's signature,
			// `(Landroid/net/Uri;Ljava/lang/String;)V`, is what selects the `Uri` version on the
			// Java side.
			const string __id = "addExtraAttachmentFile.(Landroid/net/Uri;Ljava/lang/String;)V";
			// Only the file name needs a new Java object; the `Uri` already has one and is passed
			// by its existing handle.
			IntPtr native_fileNameWithExtension = JNIEnv.NewString (fileNameWithExtension);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null `Uri` reaches Java as a null reference; otherwise its wrapper's handle is
				// passed.
				__args [0] = new JniArgumentValue ((attachmentUri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attachmentUri).Handle);
				__args [1] = new JniArgumentValue (native_fileNameWithExtension);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The `finally` undoes both preparations: it deletes the temporary string
				// reference and keeps the `Uri` wrapper alive until the Java call returns.
				JNIEnv.DeleteLocalRef (native_fileNameWithExtension);
				GC.KeepAlive (attachmentUri);
			}
		}

		/// <summary>
		/// Supplies the delegate for the `byte[]` overload of `addExtraAttachmentFile`.
		/// </summary>
		static Delegate GetAddExtraAttachmentFile_arrayBLjava_lang_String_Handler ()
		{
			if (cb_addExtraAttachmentFile_arrayBLjava_lang_String_ == null)
				cb_addExtraAttachmentFile_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddExtraAttachmentFile_arrayBLjava_lang_String_);
			return cb_addExtraAttachmentFile_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET entry for the byte-array overload, with copy-back semantics for the array.
		/// </summary>
		static void n_AddExtraAttachmentFile_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data, IntPtr native_fileNameWithExtension)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// `GetArray` copies the Java `byte[]` into a new .NET array, so the managed method
			// works on a copy, not on the Java array.
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? fileNameWithExtension = JNIEnv.GetString (native_fileNameWithExtension, JniHandleOwnership.DoNotTransfer);
			// Because the managed method received a copy, any bytes it changes must be written
			// back for the Java caller to see them. For a 1,000-byte array, all 1,000 bytes are
			// copied in before the call and back out after it.
			__this.AddExtraAttachmentFile (data, fileNameWithExtension);
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='addExtraAttachmentFile' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.lang.String']]"
		[Register ("addExtraAttachmentFile", "([BLjava/lang/String;)V", "GetAddExtraAttachmentFile_arrayBLjava_lang_String_Handler")]
		public virtual unsafe void AddExtraAttachmentFile (byte[]? data, string? fileNameWithExtension)
		{
			// The `([BLjava/lang/String;)V` signature (`[B` is a Java byte array) selects the
			// byte-array overload on the Java side.
			const string __id = "addExtraAttachmentFile.([BLjava/lang/String;)V";
			// `NewArray` allocates a Java array and copies `data` into it. The Java method sees
			// that copy, not the .NET array.
			IntPtr native_data = JNIEnv.NewArray (data);
			IntPtr native_fileNameWithExtension = JNIEnv.NewString (fileNameWithExtension);
			// Both local references are created before the `try`, so the `finally` can clean up
			// whichever applies.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_data);
				__args [1] = new JniArgumentValue (native_fileNameWithExtension);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// When `data` is null there is no Java array to copy back or delete, so this step
				// applies only to non-null input.
				if (data != null) {
					// Copies the Java array's contents back into `data`, so changes the Java
					// method makes to the bytes are visible to the .NET caller. This mirrors the
					// callback's copy-back above.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// The file-name reference is deleted whether or not `data` was null.
				JNIEnv.DeleteLocalRef (native_fileNameWithExtension);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Supplies the delegate for `addPrivateViews`, which takes one Java array reference.
		/// </summary>
		static Delegate GetAddPrivateViews_arrayLandroid_view_View_Handler ()
		{
			if (cb_addPrivateViews_arrayLandroid_view_View_ == null)
				cb_addPrivateViews_arrayLandroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddPrivateViews_arrayLandroid_view_View_);
			return cb_addPrivateViews_arrayLandroid_view_View_;
		}

		/// <summary>
		/// Java-to-.NET entry for `addPrivateViews`; the Java `View[]` becomes a managed array of
		/// wrappers.
		/// </summary>
		static void n_AddPrivateViews_arrayLandroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_views)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each element of the Java array is wrapped as a managed `View` (borrowing each
			// reference). The result is a new .NET array, not a view onto the Java one.
			global::Android.Views.View[]? views = (global::Android.Views.View[]?) JNIEnv.GetArray (native_views, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Views.View));
			__this.AddPrivateViews (views);
			// After the managed call, element references are written back into the Java array. A
			// managed override that replaces or clears slots is then seen by the Java caller.
			if (views != null)
				JNIEnv.CopyArray<global::Android.Views.View> (views, native_views);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='addPrivateViews' and count(parameter)=1 and parameter[1][@type='android.view.View...']]"
		[Register ("addPrivateViews", "([Landroid/view/View;)V", "GetAddPrivateViews_arrayLandroid_view_View_Handler")]
		public virtual unsafe void AddPrivateViews (params global::Android.Views.View[]? views)
		{
			// The Java side takes a varargs `View...`, which JNI sees as a plain array parameter,
			// `[Landroid/view/View;`.
			const string __id = "addPrivateViews.([Landroid/view/View;)V";
			// With `params`, a call like `AddPrivateViews(a, b)` builds a two-element array, and a
			// call with no arguments passes an empty array rather than null. Only an explicit
			// `null` reaches this line as null.
			IntPtr native_views = JNIEnv.NewArray<global::Android.Views.View> (views);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_views);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and deletion are skipped for a null `views`, since no Java array was
				// built for it.
				if (views != null) {
					// Copies element references from the Java array back into `views`, so slots
					// the Java method replaced show up in the caller's array.
					JNIEnv.CopyArray<global::Android.Views.View> (native_views, views);
					JNIEnv.DeleteLocalRef (native_views);
				}
				// Keeps the managed array, and so its element wrappers, reachable until the Java
				// call and copy-back are done.
				GC.KeepAlive (views);
			}
		}

		/// <summary>
		/// Supplies the delegate for the varargs `addTags`.
		/// </summary>
		static Delegate GetAddTags_arrayLjava_lang_String_Handler ()
		{
			if (cb_addTags_arrayLjava_lang_String_ == null)
				cb_addTags_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTags_arrayLjava_lang_String_);
			return cb_addTags_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Java-to-.NET entry for `addTags`: it converts the Java `String[]`, calls the managed
		/// method, then writes the array back.
		/// </summary>
		static void n_AddTags_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tags)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each Java string is copied into a .NET string; a null element stays null.
			string[]? tags = (string[]?) JNIEnv.GetArray (native_tags, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.AddTags (tags);
			// Writes the possibly modified managed strings back into the Java array so the Java
			// caller sees the same contents.
			if (tags != null)
				JNIEnv.CopyArray (tags, native_tags);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='addTags' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("addTags", "([Ljava/lang/String;)V", "GetAddTags_arrayLjava_lang_String_Handler")]
		public virtual unsafe void AddTags (params string[]? tags)
		{
			// `[Ljava/lang/String;` is the JNI form of the Java `String...` parameter.
			const string __id = "addTags.([Ljava/lang/String;)V";
			// `NewArray` creates a Java `String[]` holding new Java copies of each tag.
			IntPtr native_tags = JNIEnv.NewArray (tags);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tags);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The null check matches the other array methods: no Java array means nothing to
				// copy back or delete.
				if (tags != null) {
					// After the call, the Java strings are copied back as .NET strings, replacing
					// the caller's elements with whatever the Java array holds.
					JNIEnv.CopyArray (native_tags, tags);
					JNIEnv.DeleteLocalRef (native_tags);
				}
				GC.KeepAlive (tags);
			}
		}

		/// <summary>
		/// Supplies the delegate that the `Register` attribute on
		/// `InvokeAutoScreenRecordingEnabled` points to.
		/// </summary>
		static Delegate GetInvokeAutoScreenRecordingEnabledHandler ()
		{
			if (cb_autoScreenRecordingEnabled == null)
				cb_autoScreenRecordingEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_InvokeAutoScreenRecordingEnabled);
			return cb_autoScreenRecordingEnabled;
		}

		/// <summary>
		/// Java-to-.NET entry for `autoScreenRecordingEnabled`; it returns the managed method's
		/// boolean directly.
		/// </summary>
		static bool n_InvokeAutoScreenRecordingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InvokeAutoScreenRecordingEnabled ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='autoScreenRecordingEnabled' and count(parameter)=0]"
		[Register ("autoScreenRecordingEnabled", "()Z", "GetInvokeAutoScreenRecordingEnabledHandler")]
		public virtual unsafe bool InvokeAutoScreenRecordingEnabled ()
		{
			// `()Z`: no arguments, boolean result, so no argument buffer or reference cleanup is
			// needed.
			const string __id = "autoScreenRecordingEnabled.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `autoScreenRecordingMaxDuration`. `PP_I` means it returns a
		/// Java `int`.
		/// </summary>
		static Delegate GetAutoScreenRecordingMaxDurationHandler ()
		{
			if (cb_autoScreenRecordingMaxDuration == null)
				cb_autoScreenRecordingMaxDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_AutoScreenRecordingMaxDuration);
			return cb_autoScreenRecordingMaxDuration;
		}

		/// <summary>
		/// The managed result goes back to Java unchanged, since both sides use 32-bit integers.
		/// </summary>
		static int n_AutoScreenRecordingMaxDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AutoScreenRecordingMaxDuration ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='autoScreenRecordingMaxDuration' and count(parameter)=0]"
		[Register ("autoScreenRecordingMaxDuration", "()I", "GetAutoScreenRecordingMaxDurationHandler")]
		public virtual unsafe int AutoScreenRecordingMaxDuration ()
		{
			// `()I` names a no-argument Java method returning `int`.
			const string __id = "autoScreenRecordingMaxDuration.()I";
			// The Java `int` comes back as a C# `int` with the same 32-bit range; no handle is
			// involved.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `clearExtraAttachmentFiles`.
		/// </summary>
		static Delegate GetClearExtraAttachmentFilesHandler ()
		{
			if (cb_clearExtraAttachmentFiles == null)
				cb_clearExtraAttachmentFiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearExtraAttachmentFiles);
			return cb_clearExtraAttachmentFiles;
		}

		/// <summary>
		/// Java-to-.NET entry that runs the managed `ClearExtraAttachmentFiles`, letting a .NET
		/// override replace the Java behaviour.
		/// </summary>
		static void n_ClearExtraAttachmentFiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearExtraAttachmentFiles ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='clearExtraAttachmentFiles' and count(parameter)=0]"
		[Register ("clearExtraAttachmentFiles", "()V", "GetClearExtraAttachmentFilesHandler")]
		public virtual unsafe void ClearExtraAttachmentFiles ()
		{
			// No arguments and a void result, so the call passes `null` arguments and returns
			// nothing.
			const string __id = "clearExtraAttachmentFiles.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `geLastForegroundTime`. `PP_J` means a Java `long` result.
		/// </summary>
		static Delegate GetGeLastForegroundTimeHandler ()
		{
			if (cb_geLastForegroundTime == null)
				cb_geLastForegroundTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GeLastForegroundTime);
			return cb_geLastForegroundTime;
		}

		/// <summary>
		/// Passes the managed 64-bit result straight back to Java.
		/// </summary>
		static long n_GeLastForegroundTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GeLastForegroundTime ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='geLastForegroundTime' and count(parameter)=0]"
		[Register ("geLastForegroundTime", "()J", "GetGeLastForegroundTimeHandler")]
		public virtual unsafe long GeLastForegroundTime ()
		{
			// The method name `geLastForegroundTime` here must match the Java method name exactly
			// for the lookup to succeed; `J` in `()J` is a Java `long`.
			const string __id = "geLastForegroundTime.()J";
			// A Java `long` and a C# `long` are both 64-bit signed, so the value is returned
			// without conversion or range loss.
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `getFeatureState`. `PPLZ_L` means an object reference and a
		/// boolean in, an object reference out.
		/// </summary>
		static Delegate GetGetFeatureState_Lcom_dravavex_library_Feature_ZHandler ()
		{
			if (cb_getFeatureState_Lcom_dravavex_library_Feature_Z == null)
				cb_getFeatureState_Lcom_dravavex_library_Feature_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_GetFeatureState_Lcom_dravavex_library_Feature_Z);
			return cb_getFeatureState_Lcom_dravavex_library_Feature_Z;
		}

		/// <summary>
		/// Java-to-.NET entry for `getFeatureState`: it wraps the feature argument, passes the
		/// boolean through, and returns the result as a JNI handle.
		/// </summary>
		static IntPtr n_GetFeatureState_Lcom_dravavex_library_Feature_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_feature, bool defaultState)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Dravavex.Library.Feature? feature = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Feature> (native_feature, JniHandleOwnership.DoNotTransfer);
			// A null managed result becomes a zero handle, which Java sees as `null`. Otherwise
			// Java gets a new local reference to the state object.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetFeatureState (feature, defaultState));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getFeatureState' and count(parameter)=2 and parameter[1][@type='com.dravavex.library.Feature'] and parameter[2][@type='boolean']]"
		[Register ("getFeatureState", "(Lcom/dravavex/library/Feature;Z)Lcom/dravavex/library/Feature$State;", "GetGetFeatureState_Lcom_dravavex_library_Feature_ZHandler")]
		public virtual unsafe global::Com.Dravavex.Library.Feature.State? GetFeatureState (global::Com.Dravavex.Library.Feature? feature, bool defaultState)
		{
			// The return type `Feature$State` in this signature is the nested Java class exposed
			// as `Feature.State`.
			const string __id = "getFeatureState.(Lcom/dravavex/library/Feature;Z)Lcom/dravavex/library/Feature$State;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null `feature` is passed to Java as a null reference; the Java method decides
				// what that means.
				__args [0] = new JniArgumentValue ((feature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) feature).Handle);
				// The boolean is passed by value in the second slot, in the parameter order of the
				// signature.
				__args [1] = new JniArgumentValue (defaultState);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// If Java returns `null`, the handle is zero and the result is `null`, which is
				// why the return type is nullable. Otherwise the wrapper takes ownership of the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Feature.State> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only `feature` needs keeping alive. The boolean is a value, and the result's
				// reference now belongs to the returned wrapper.
				GC.KeepAlive (feature);
			}
		}

		/// <summary>
		/// Supplies the delegate for `getDravavexLocale`, taking a context reference and returning
		/// a `Locale` reference.
		/// </summary>
		static Delegate GetGetDravavexLocale_Landroid_content_Context_Handler ()
		{
			if (cb_getDravavexLocale_Landroid_content_Context_ == null)
				cb_getDravavexLocale_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetDravavexLocale_Landroid_content_Context_);
			return cb_getDravavexLocale_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-.NET entry: it wraps the context, calls the managed method, and returns the
		/// locale as a new local reference (zero for `null`).
		/// </summary>
		static IntPtr n_GetDravavexLocale_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetDravavexLocale (context));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getDravavexLocale' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDravavexLocale", "(Landroid/content/Context;)Ljava/util/Locale;", "GetGetDravavexLocale_Landroid_content_Context_Handler")]
		public virtual unsafe global::Java.Util.Locale? GetDravavexLocale (global::Android.Content.Context? context)
		{
			// The signature ties this to the Java overload taking an `android.content.Context` and
			// returning `java.util.Locale`.
			const string __id = "getDravavexLocale.(Landroid/content/Context;)Ljava/util/Locale;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned `Locale` reference is owned by the wrapper that `GetObject`
				// produces; a null result gives `null`.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the context wrapper until the Java call has finished using its handle.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Supplies the delegate for `getSessionStitchingTimeoutInSeconds`. `PPI_I` means an `int`
		/// in and an `int` out.
		/// </summary>
		static Delegate GetGetSessionStitchingTimeoutInSeconds_IHandler ()
		{
			if (cb_getSessionStitchingTimeoutInSeconds_I == null)
				cb_getSessionStitchingTimeoutInSeconds_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetSessionStitchingTimeoutInSeconds_I);
			return cb_getSessionStitchingTimeoutInSeconds_I;
		}

		/// <summary>
		/// The default value from Java is forwarded unchanged, and the managed result is returned
		/// to Java as-is.
		/// </summary>
		static int n_GetSessionStitchingTimeoutInSeconds_I (IntPtr jnienv, IntPtr native__this, int defaultSessionTimeoutInSeconds)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetSessionStitchingTimeoutInSeconds (defaultSessionTimeoutInSeconds);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionStitchingTimeoutInSeconds' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSessionStitchingTimeoutInSeconds", "(I)I", "GetGetSessionStitchingTimeoutInSeconds_IHandler")]
		public virtual unsafe int GetSessionStitchingTimeoutInSeconds (int defaultSessionTimeoutInSeconds)
		{
			// `(I)I`: one `int` argument, `int` result. With only primitives, no references are
			// created, so there is no `try`/`finally`.
			const string __id = "getSessionStitchingTimeoutInSeconds.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The default is sent to the Java method, which returns the value to use. For example,
			// passing 1800 gives back whatever timeout the Java side computes from that default.
			__args [0] = new JniArgumentValue (defaultSessionTimeoutInSeconds);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='getSessionsSyncConfigurations' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSessionsSyncConfigurations", "(Landroid/content/Context;)Lcom/dravavex/library/model/session/config/SessionsConfig;", "")]
		public static unsafe global::Com.Dravavex.Library.Model.Session.Config.SessionsConfig? GetSessionsSyncConfigurations (global::Android.Content.Context? context)
		{
			// This member is static, and its `Register` attribute names no handler, so Java has no
			// callback into .NET for it and a subclass cannot override it.
			const string __id = "getSessionsSyncConfigurations.(Landroid/content/Context;)Lcom/dravavex/library/model/session/config/SessionsConfig;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// `StaticMethods` calls the Java static method on the class itself, with no `this`
				// instance.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned reference is owned by the wrapper; a null Java result becomes
				// `null`.
				return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Model.Session.Config.SessionsConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The context must stay reachable because its handle was passed to the static
				// call.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Supplies the delegate for `incrementSessionsCount`.
		/// </summary>
		static Delegate GetIncrementSessionsCountHandler ()
		{
			if (cb_incrementSessionsCount == null)
				cb_incrementSessionsCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_IncrementSessionsCount);
			return cb_incrementSessionsCount;
		}

		/// <summary>
		/// Java-to-.NET entry that forwards to the virtual `IncrementSessionsCount`, where a .NET
		/// override can run.
		/// </summary>
		static void n_IncrementSessionsCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IncrementSessionsCount ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='incrementSessionsCount' and count(parameter)=0]"
		[Register ("incrementSessionsCount", "()V", "GetIncrementSessionsCountHandler")]
		public virtual unsafe void IncrementSessionsCount ()
		{
			// No arguments and no result; any counting is done by the Java method.
			const string __id = "incrementSessionsCount.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `release`.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Java-to-.NET entry that forwards to the managed `Release`.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.settings']/class[@name='SettingsManager']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// A plain void call to the Java `release` method on this instance. It is not the
			// wrapper's own `Dispose`, so the managed peer and its handle stay valid after the
			// call.
			const string __id = "release.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Supplies the delegate for `removePrivateViews`, which takes one `View` array reference.
		/// </summary>
		static Delegate GetRemovePrivateViews_arrayLandroid_view_View_Handler ()
		{
			if (cb_removePrivateViews_arrayLandroid_view_View_ == null)
				cb_removePrivateViews_arrayLandroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemovePrivateViews_arrayLandroid_view_View_);
			return cb_removePrivateViews_arrayLandroid_view_View_;
		}

		/// <summary>
		/// Java-to-.NET entry for removing private views, with the same array handling as
		/// `n_AddPrivateViews`.
		/// </summary>
		static void n_RemovePrivateViews_arrayLandroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_views)
		{
			global::Com.Dravavex.Library.Settings.SettingsManager __this = global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Settings.SettingsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java `View[]` becomes a new managed array of wrappers, borrowing each element
			// reference.
			global::Android.Views.View[]? views = (global::Android.Views.View[]?) JNIEnv.GetArray (native_views, JniHandleOwnership.DoNotTransfer, typeof (global::Android.Views.View));
			__this.RemovePrivateViews (views);
			// Element references are copied back into the Java array so the Java caller sees any
			// slots the managed method replaced.
			if (views != null)
				JNIEnv.CopyArray<global::Android.Views.View> (views, native_views);
		}
	}
}
