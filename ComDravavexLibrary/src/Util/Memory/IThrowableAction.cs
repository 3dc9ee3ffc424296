// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library.Util.Memory {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library.util.memory']/interface[@name='ThrowableAction']"
	[Register ("com/dravavex/library/util/memory/ThrowableAction", "", "")]
	public partial interface IThrowableAction : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library.util.memory']/interface[@name='ThrowableAction']/method[@name='run']"
		[Register ("run", "()V", "")]
		void Run ();

	}
}
