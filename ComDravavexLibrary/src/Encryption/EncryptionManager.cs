/*
 * Exposes a Java class's encryption routines to managed code by forwarding each call through JNI.
 * Each method turns its managed argument into a Java local reference. It then finds the Java
 * method by its "name.signature" key in the shared _members table, invokes it, and converts the
 * returned Java object back into a managed byte array or string. The encrypt and decrypt overloads
 * are static and need no object. GetIv is the one instance call, made on an object such as the one
 * Instance returns.
 */
using System;
using Android.Runtime;

namespace Com.Dravavex.Library.Encryption {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.encryption']/class[@name='EncryptionManager']"
	[global::Android.Runtime.Register ("com/dravavex/library/encryption/EncryptionManager", DoNotGenerateAcw=true)]
	public sealed class EncryptionManager : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wraps an existing Java object, and transfer tells the runtime how to treat the given
		/// reference. No public constructor is declared, so outside code gets an object through
		/// Instance.
		/// </summary>
		internal EncryptionManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared lookup table for the Java class. Every call below finds its Java method by a
		/// "name.signature" key, which must match the Java declaration exactly or the lookup fails
		/// at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/dravavex/library/encryption/EncryptionManager", typeof (EncryptionManager));

		[Register ("INSTANCE")]
		public static EncryptionManager Instance {
			// Reads the Java static field INSTANCE on every access and wraps its handle.
			// TransferLocalRef lets the wrapper take over and release the local reference that the
			// field read returns.
			get { return global::Java.Lang.Object.GetObject<global::Com.Dravavex.Library.Encryption.EncryptionManager> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/dravavex/library/encryption/EncryptionManager;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[Register ("decrypt", "([B)[B", "")]
		public static unsafe byte [] Decrypt (byte[] data)
		{
			// Builds a Java array from data; when data is null, the check in finally skips both
			// the copy-back and the release.
			var __a = JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decrypt.([B)[B", __args);
				// TransferLocalRef frees the returned Java array's local reference once its
				// contents are in a new managed byte array.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// Copies the Java array back into data, so any change the Java method made to
					// its argument shows up in the caller's array, and then frees the local
					// reference.
					JNIEnv.CopyArray (__a, data);
					JNIEnv.DeleteLocalRef (__a);
				}
				// Keeps data reachable until the JNI call and the copy-back have finished.
				GC.KeepAlive (data);
			}
		}

		[Register ("decrypt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Decrypt (string data)
		{
			var __a = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decrypt.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the Java string made from data even when the Java call throws.
				JNIEnv.DeleteLocalRef (__a);
			}
		}

		[Register ("decrypt", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
		public static unsafe string Decrypt (string data, int ivVersion)
		{
			var __a = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				// ivVersion goes across as a plain Java int; the two-argument signature key, not
				// the value, selects this Java overload.
				__args [1] = new global::Java.Interop.JniArgumentValue (ivVersion);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decrypt.(Ljava/lang/String;I)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__a);
			}
		}

		[Register ("encrypt", "([B)[B", "")]
		public static unsafe byte [] Encrypt (byte[] data)
		{
			var __a = JNIEnv.NewArray (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.([B)[B", __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (data != null) {
					// Same copy-back into data and release as in Decrypt(byte[]).
					JNIEnv.CopyArray (__a, data);
					JNIEnv.DeleteLocalRef (__a);
				}
				GC.KeepAlive (data);
			}
		}

		[Register ("encrypt", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string Encrypt (string data)
		{
			var __a = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__a);
			}
		}

		[Register ("encrypt", "(Ljava/lang/String;I)Ljava/lang/String;", "")]
		public static unsafe string Encrypt (string data, int ivVersion)
		{
			var __a = JNIEnv.NewString (data);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (__a);
				__args [1] = new global::Java.Interop.JniArgumentValue (ivVersion);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("encrypt.(Ljava/lang/String;I)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java string built from data on every path out of the method.
				JNIEnv.DeleteLocalRef (__a);
			}
		}

		[Register ("getIv", "()[B", "")]
		public unsafe byte [] GetIv ()
		{
			const string __id = "getIv.()[B";
			// Nonvirtual call with no arguments: the getIv declared on this Java class runs on
			// this object, without override lookup.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// These constants repeat the Java class's static final values, so managed code can read
		/// them without a JNI lookup.
		/// </summary>
		[global::Android.Runtime.Register ("IV_V1")]
		public const int IvV1 = (int) 1;

		[global::Android.Runtime.Register ("IV_V2")]
		public const int IvV2 = (int) 2;

		[global::Android.Runtime.Register ("LINE_FEED")]
		public const string LineFeed = "\n\r";
	}
}
