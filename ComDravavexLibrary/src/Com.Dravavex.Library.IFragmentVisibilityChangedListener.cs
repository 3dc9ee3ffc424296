// Binding type the first commit uses but holds no file for, written as the binding generator writes it.
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dravavex.Library {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dravavex.library']/interface[@name='FragmentVisibilityChangedListener']"
	[Register ("com/dravavex/library/FragmentVisibilityChangedListener", "", "")]
	public partial interface IFragmentVisibilityChangedListener : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.dravavex.library']/interface[@name='FragmentVisibilityChangedListener']/method[@name='onVisibilityChanged']"
		[Register ("onVisibilityChanged", "(Z)V", "")]
		void OnVisibilityChanged (bool p0);

	}
}
