/*
 * Exposes the HTTP verb names DELETE, GET, POST and PUT as C# string constants, bound to the Java
 * class com/dravavex/library/networkv2/request/RequestMethod through the Register attributes.
 * Being const, each value is copied into calling assemblies at compile time, so editing one only
 * reaches callers after they rebuild.
 */
using System;
using Android.Runtime;

namespace Com.Dravavex.Library.Networkv2.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestMethod']"
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/RequestMethod", DoNotGenerateAcw=true)]
	public abstract class RequestMethod : Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestMethod']/field[@name='DELETE']"
		[Register ("DELETE")]
		public const string Delete = "DELETE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestMethod']/field[@name='GET']"
		[Register ("GET")]
		public const string Get = "GET";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestMethod']/field[@name='POST']"
		[Register ("POST")]
		public const string Post = "POST";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestMethod']/field[@name='PUT']"
		[Register ("PUT")]
		public const string Put = "PUT";

		/// <summary>
		/// Internal, so nothing outside this assembly can derive from the class, and being abstract
		/// it is never instantiated; it only carries constants.
		/// </summary>
		internal RequestMethod ()
		{
		}
	}
	
	/// <summary>
	/// Registered to the same Java class as RequestMethod. Because Obsolete has error set to true,
	/// any reference to this name fails to compile.
	/// </summary>
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/RequestMethod", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'RequestMethod' type. This type will be removed in a future release.", true)]
	public abstract class RequestMethodConsts : Com.Dravavex.Library.Networkv2.Request.RequestMethod {
		/// <summary>
		/// Private, so with the class abstract nothing can derive from it or create it.
		/// </summary>
		private RequestMethodConsts ()
		{
		}
	}
}
