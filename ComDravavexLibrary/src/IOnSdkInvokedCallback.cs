// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library']/interface[@name='OnSdkInvokedCallback']"
	[Register ("com/dravavex/library/OnSdkInvokedCallback", "", "")]
	public partial interface IOnSdkInvokedCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/interface[@name='OnSdkInvokedCallback']/method[@name='onSdkInvoked']"
		[Register ("onSdkInvoked", "()V", "")]
		void OnSdkInvoked ();

	}
}
