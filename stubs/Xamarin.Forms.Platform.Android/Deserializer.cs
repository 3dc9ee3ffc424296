// Stand-in for the Android platform's store of Application.Properties: a file in the app's local data folder,
// so the properties outlive the App instance as they do on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

[assembly: Xamarin.Forms.Dependency (typeof (Xamarin.Forms.Platform.Android.Deserializer))]

namespace Xamarin.Forms.Platform.Android
{
	internal sealed class Deserializer : IDeserializer
	{
		static string PropertyStore => Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "PropertyStore.forms");

		public Task<IDictionary<string, object>> DeserializePropertiesAsync ()
		{
			if (!File.Exists (PropertyStore))
				return Task.FromResult<IDictionary<string, object>> (null);
			using (var stream = File.OpenRead (PropertyStore))
				return Task.FromResult ((IDictionary<string, object>)new DataContractSerializer (typeof (Dictionary<string, object>)).ReadObject (stream));
		}

		public Task SerializePropertiesAsync (IDictionary<string, object> properties)
		{
			Directory.CreateDirectory (Path.GetDirectoryName (PropertyStore));
			using (var stream = File.Create (PropertyStore))
				new DataContractSerializer (typeof (Dictionary<string, object>)).WriteObject (stream, new Dictionary<string, object> (properties));
			return Task.CompletedTask;
		}
	}
}
