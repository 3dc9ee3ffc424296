/*
 * Maps Java class names under two package prefixes to .NET types, registering one lookup callback
 * per prefix that builds its table on first use and resolves names through a shared helper.
 */
using Android.Runtime;

namespace Java.Interop {

	/// <summary>
	///  Registers the Java to .NET type mappings with the Mono for Android runtime.
	/// </summary>
	internal class __TypeRegistrations {
		/// <summary>
		/// Both tables stay null until their lookup first runs, so each is built lazily.
		/// </summary>
		static string[] package_com_dravavex_library_core_eventbus_eventpublisher_mappings;
		static string[] package_com_dravavex_library_mappings;

		public static void RegisterPackages ()
		{
			// Prefixes and converters pair by position; reordering one array alone sends a package
			// to the wrong table.
			TypeManager.RegisterPackages (
					new string[] { "com/dravavex/library/core/eventbus/eventpublisher", "com/dravavex/library" },
					new System.Converter<string,System.Type> [] { lookup_com_dravavex_library_core_eventbus_eventpublisher_package, lookup_com_dravavex_library_package }
			);
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string typeName = TypeManager.LookupTypeMapping (mappings, javaType);
			// A Java name with no entry in the table yields null instead of a type.
			if (typeName == null)
				return null;
			return System.Type.GetType (typeName);
		}

		static System.Type lookup_com_dravavex_library_core_eventbus_eventpublisher_package (string klass)
		{
			if (package_com_dravavex_library_core_eventbus_eventpublisher_mappings == null) {
				// Entries read "java/name:.NET.Name", with Java's $ dropped, so
				// Subscriber$DefaultImpls becomes SubscriberDefaultImpls.
				package_com_dravavex_library_core_eventbus_eventpublisher_mappings = new string [] {
					"com/dravavex/library/core/eventbus/eventpublisher/Subscriber$DefaultImpls:Com.Dravavex.Library.Core.Eventbus.Eventpublisher.SubscriberDefaultImpls",
				};
			}
			return Lookup (package_com_dravavex_library_core_eventbus_eventpublisher_mappings, klass);
		}

		static System.Type lookup_com_dravavex_library_package (string klass)
		{
			if (package_com_dravavex_library_mappings == null) {
				package_com_dravavex_library_mappings = new string [] {
					"com/dravavex/library/OnSdkDismissCallback$DismissType:Com.Dravavex.Library.OnSdkDismissCallbackDismissType",
					"com/dravavex/library/OnSdkDismissCallback$ReportType:Com.Dravavex.Library.OnSdkDismissCallbackReportType",
				};
			}
			return Lookup (package_com_dravavex_library_mappings, klass);
		}
	}
}
