/*
 * Marker attribute with no members, tied through the Android annotation to the Java annotation
 * com.dravavex.library.model.session.SessionParameter.
 */
using System;

namespace Com.Dravavex.Library.Model.Session {
	[global::Android.Runtime.Annotation ("com.dravavex.library.model.session.SessionParameter")]
	public class SessionParameterAttribute : global::System.Attribute
	{
		public SessionParameterAttribute ()
		{
		}
	}
}
