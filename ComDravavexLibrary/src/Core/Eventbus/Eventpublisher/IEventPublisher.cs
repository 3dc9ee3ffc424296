// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Core.Eventbus.Eventpublisher {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='EventPublisher']"
	[Register ("com/dravavex/library/core/eventbus/eventpublisher/EventPublisher", "", "")]
	public partial interface IEventPublisher : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='EventPublisher']/method[@name='post']"
		[Register ("post", "(Ljava/lang/Object;)V", "")]
		void Post (global::Java.Lang.Object e);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='EventPublisher']/method[@name='postError']"
		[Register ("postError", "(Ljava/lang/Throwable;)V", "")]
		void PostError (global::Java.Lang.Throwable throwable);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.core.eventbus.eventpublisher']/interface[@name='EventPublisher']/method[@name='subscribe']"
		[Register ("subscribe", "(Lcom/dravavex/library/core/eventbus/eventpublisher/Subscriber;)Lcom/dravavex/library/core/eventbus/eventpublisher/Unsubscribable;", "")]
		global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.IUnsubscribable Subscribe (global::Com.Dravavex.Library.Core.Eventbus.Eventpublisher.ISubscriber subscriber);

	}
}
