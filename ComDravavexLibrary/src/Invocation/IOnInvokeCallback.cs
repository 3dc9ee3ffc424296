// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Invocation {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.invocation']/interface[@name='OnInvokeCallback']"
	[Register ("com/dravavex/library/invocation/OnInvokeCallback", "", "")]
	public partial interface IOnInvokeCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.invocation']/interface[@name='OnInvokeCallback']/method[@name='onInvoke']"
		[Register ("onInvoke", "()V", "")]
		void OnInvoke ();

	}
}
