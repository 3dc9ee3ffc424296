using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TordeRix.Models.Fhir
{
    /// <summary>
    /// A FHIR search result: its entries and its paging links.
    /// </summary>
    public class Bundle
    {
        public List<Link> Link { get; set; }
        public List<Entry> Entry { get; set; }

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            Converters = { new ResourceConverter() }
        };

        /// <summary>
        /// Reads a Bundle from its JSON text; each entry's resource becomes the class its
        /// "resourceType" names (a plain Resource for the other kinds).
        /// </summary>
        public static Bundle FromJson(string json) => JsonConvert.DeserializeObject<Bundle>(json, settings);
    }

    public class Link
    {
        public string Relation { get; set; }
        public Uri Url { get; set; }
    }

    public class Entry
    {
        public Uri FullUrl { get; set; }
        public Resource Resource { get; set; }
    }

    /// <summary>
    /// Picks the resource class from the "resourceType" member.
    /// </summary>
    class ResourceConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(Resource);

        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            var json = JObject.Load(reader);
            Resource resource;
            switch ((string)json["resourceType"])
            {
                case "Patient": resource = new Patient(); break;
                case "Observation": resource = new Observation(); break;
                case "Encounter": resource = new Encounter(); break;
                case "MedicationStatement": resource = new MedicationStatement(); break;
                case "DiagnosticReport": resource = new DiagnosticReport(); break;
                case "DocumentReference": resource = new DocumentReference(); break;
                default: resource = new Resource(); break;
            }
            serializer.Populate(json.CreateReader(), resource);
            return resource;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
