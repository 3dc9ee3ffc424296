// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Core.Eventbus.Eventpublisher {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='Subscriber']"
	[Register ("com/dravavex/library/core/eventbus/eventpublisher/Subscriber", "", "")]
	public partial interface ISubscriber : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='Subscriber']/method[@name='onNewEvent']"
		[Register ("onNewEvent", "(Ljava/lang/Object;)V", "")]
		void OnNewEvent (global::Java.Lang.Object e);

	}
}
