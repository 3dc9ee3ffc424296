// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library']/interface[@name='OnSdkDismissCallback']"
	[Register ("com/dravavex/library/OnSdkDismissCallback", "", "")]
	public partial interface IOnSdkDismissCallback : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/interface[@name='OnSdkDismissCallback']/method[@name='call']"
		[Register ("call", "(Lcom/dravavex/library/OnSdkDismissCallback$DismissType;Lcom/dravavex/library/OnSdkDismissCallback$ReportType;)V", "")]
		void Call (global::Com.Dravavex.Library.OnSdkDismissCallbackDismissType p0, global::Com.Dravavex.Library.OnSdkDismissCallbackReportType p1);

	}
}
