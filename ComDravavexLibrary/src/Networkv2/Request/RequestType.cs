/*
 * Exposes request kinds as integer codes, bound to the Java class
 * com/dravavex/library/networkv2/request/RequestType. Normal is 1, MultiPart is 2 and FileDownload
 * is 3, while Undefined is -1, outside that range. As const values they are compiled into callers,
 * so a changed code only takes effect in other assemblies once they are rebuilt.
 */
using System;
using Android.Runtime;

namespace Com.Dravavex.Library.Networkv2.Request {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestType']"
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/RequestType", DoNotGenerateAcw=true)]
	public abstract class RequestType : Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestType']/field[@name='FILE_DOWNLOAD']"
		[Register ("FILE_DOWNLOAD")]
		public const int FileDownload = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestType']/field[@name='MULTI_PART']"
		[Register ("MULTI_PART")]
		public const int MultiPart = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestType']/field[@name='NORMAL']"
		[Register ("NORMAL")]
		public const int Normal = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.dravavex.library.networkv2.request']/class[@name='RequestType']/field[@name='UNDEFINED']"
		[Register ("UNDEFINED")]
		public const int Undefined = (int) -1;

		/// <summary>
		/// Internal, so code outside this assembly cannot subclass the holder; as an abstract class
		/// it never has instances.
		/// </summary>
		internal RequestType ()
		{
		}
	}
	
	/// <summary>
	/// Maps to the same Java class as RequestType. Obsolete with error set to true makes every use
	/// of this name a compile error.
	/// </summary>
	[global::Android.Runtime.Register ("com/dravavex/library/networkv2/request/RequestType", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'RequestType' type. This type will be removed in a future release.", true)]
	public abstract class RequestTypeConsts : Com.Dravavex.Library.Networkv2.Request.RequestType {
		/// <summary>
		/// Private, and the only constructor, so nothing can derive from or construct this class.
		/// </summary>
		private RequestTypeConsts ()
		{
		}
	}
}
