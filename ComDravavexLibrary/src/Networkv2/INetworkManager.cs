// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Networkv2 {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.networkv2']/interface[@name='INetworkManager']"
	[Register ("com/dravavex/library/networkv2/INetworkManager", "", "")]
	public partial interface INetworkManager : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/interface[@name='INetworkManager']/method[@name='doRequest']"
		[Register ("doRequest", "(Ljava/lang/String;ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V", "")]
		void DoRequest (string ibgNetworkWorker, int requestType, global::Com.Dravavex.Library.Networkv2.Request.Request request, global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks callback);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.networkv2']/interface[@name='INetworkManager']/method[@name='doRequestOnSameThread']"
		[Register ("doRequestOnSameThread", "(ILcom/dravavex/library/networkv2/request/Request;Lcom/dravavex/library/networkv2/request/Request$Callbacks;)V", "")]
		void DoRequestOnSameThread (int requestType, global::Com.Dravavex.Library.Networkv2.Request.Request request, global::Com.Dravavex.Library.Networkv2.Request.Request.ICallbacks callback);

	}
}
