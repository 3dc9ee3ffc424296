// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Core.Eventbus.Eventpublisher {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='Unsubscribable']"
	[Register ("com/dravavex/library/core/eventbus/eventpublisher/Unsubscribable", "", "")]
	public partial interface IUnsubscribable : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='Unsubscribable']/method[@name='unsubscribe']"
		[Register ("unsubscribe", "()V", "")]
		void Unsubscribe ();

	}
}
