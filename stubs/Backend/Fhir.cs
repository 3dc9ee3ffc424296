// Stands in for the FHIR server (DSTU2-shaped JSON) at {server}fhir/: searches on Patient, Observation,
// DiagnosticReport, DocumentReference, MedicationStatement, Encounter, AllergyIntolerance and Condition, reads by
// id, and the attachments (Binary) that reports and documents point to. Also turns FHIR resources into the rows
// that the REST API answers with (ObservationModel, Allergy, ConditionsModel).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Backend
{
    /// <summary>
    /// Filters the in-memory resources lazily, one query parameter at a time, and ignores any
    /// parameter it does not know; a search always answers one unpaged searchset Bundle whose total
    /// is its entry count, with relative Binary attachment URLs rewritten to this server's address.
    /// </summary>
    public record ObservationRow(string id, string category, string observationType, string observationCode, string observationValue,
        string referenceRange, string units, DateTime dateTime, string dateTimePeriod);

    static class Fhir
    {
        const string FhirJson = "application/fhir+json";

        public static void Map(WebApplication app, Store s)
        {
            app.MapGet("/fhir/Binary/{id}", (string id) =>
                s.Binaries.TryGetValue(id, out var b) ? Results.Text(b.data, b.contentType) : Results.NotFound());
            app.MapGet("/fhir/{type}/{id}", (HttpContext c, string type, string id) =>
                Search(s, type, new[] { ("_id", id) }).FirstOrDefault() is JsonObject r
                    ? Results.Text(Absolute(BaseUrl(c), r).ToJsonString(), FhirJson) : Results.NotFound());
            // A resource type with no data, known to FHIR or not, gives an empty Bundle here,
            // where a FHIR server answers a search on an unsupported type with an error.
            app.MapGet("/fhir/{type}", (HttpContext c, string type) =>
                Results.Text(Bundle(c, Search(s, type, c.Request.Query.SelectMany(q => q.Value.Select(v => (q.Key, v))))).ToJsonString(), FhirJson));
        }

        public static string BaseUrl(HttpContext c) => $"{c.Request.Scheme}://{c.Request.Host}{c.Request.PathBase}/fhir/";

        /// <summary>FHIR search: patient/subject, _id, given, family, name, category (comma list), code ([system|]code),
        /// date (ge/gt/le/lt/eq prefixes, repeatable), _sort / _sort:desc = date.</summary>
        public static List<JsonObject> Search(Store s, string type, IEnumerable<(string key, string value)> query)
        {
            var found = s.Fhir.Where(r => (string)r["resourceType"] == type);
            bool? descending = null;
            foreach (var (key, value) in query)
            {
                var v = value ?? "";
                switch (key)
                {
                    case "patient":
                    case "subject":
                        found = found.Where(r => PatientOf(r) == v.Replace("Patient/", ""));
                        break;
                    case "_id":
                        found = found.Where(r => (string)r["id"] == v);
                        break;
                    case "given":
                    case "family":
                        // A name part matches when it contains the value anywhere, ignoring case;
                        // FHIR string search by default matches only when the value equals or
                        // starts the part.
                        found = found.Where(r => Names(r, key).Any(n => n.Contains(v, StringComparison.OrdinalIgnoreCase)));
                        break;
                    case "name":
                        found = found.Where(r => v.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                            .All(w => Names(r, "given").Concat(Names(r, "family")).Any(n => n.Contains(w, StringComparison.OrdinalIgnoreCase))));
                        break;
                    case "category":
                        var categories = v.Split(',');
                        found = found.Where(r => Codings(r["category"]).Any(cd => categories.Contains((string)cd["code"])));
                        break;
                    case "code":
                        // A value of "|code" asks for a system equal to empty text, so a coding
                        // with no system never matches it; in FHIR, "|code" matches exactly the
                        // codings that have no system.
                        var system = v.Contains('|') ? v.Split('|')[0] : null;
                        var code = v.Split('|').Last();
                        // Matching code.text against the code is an extra this stub adds; a plain
                        // FHIR token search compares Coding.code only, and text matching needs the
                        // :text modifier.
                        found = found.Where(r => Codings(r["code"]).Any(cd => (string)cd["code"] == code && (system == null || (string)cd["system"] == system))
                            || string.Equals((string)r["code"]?["text"], code, StringComparison.OrdinalIgnoreCase));
                        break;
                    case "date":
                        foreach (var part in v.Split(','))
                            found = DateFilter(found, part);
                        break;
                    case "_sort":
                    case "_sort:desc":
                        if (v.TrimStart('-') == "date")
                            descending = key == "_sort:desc" || v.StartsWith("-");
                        break;
                }
            }
            if (descending == true)
                found = found.OrderByDescending(When);
            else if (descending == false)
                found = found.OrderBy(When);
            return found.ToList();
        }

        static IEnumerable<JsonObject> DateFilter(IEnumerable<JsonObject> found, string part)
        {
            var prefix = part.Length > 2 && char.IsLetter(part[0]) ? part.Substring(0, 2) : "eq";
            var text = prefix == "eq" && !char.IsLetter(part[0]) ? part : part.Substring(2);
            var start = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            // A value of ten characters or fewer is taken as one whole day and a longer one as one
            // second, so a month such as 2020-01 covers only its first day here, whereas FHIR date
            // ranges follow the precision given and would cover the whole month.
            var end = text.Length <= 10 ? start.AddDays(1) : start.AddSeconds(1);
            // Any prefix other than ge, gt, le and lt, such as ne, is handled as eq here, while
            // FHIR's ne selects what lies outside the range.
            return prefix switch
            {
                "ge" => found.Where(r => When(r) >= start),
                "gt" => found.Where(r => When(r) >= end),
                "le" => found.Where(r => When(r) < end),
                "lt" => found.Where(r => When(r) < start),
                _ => found.Where(r => When(r) >= start && When(r) < end),
            };
        }

        public static string PatientOf(JsonObject r) =>
            ((string)r["subject"]?["reference"] ?? (string)r["patient"]?["reference"] ?? "").Replace("Patient/", "");

        static IEnumerable<string> Names(JsonObject r, string part) =>
            (r["name"] as JsonArray ?? new JsonArray()).SelectMany(n => n[part] is JsonArray a ? a.Select(x => (string)x) : new[] { (string)n[part] })
                .Where(x => x != null);

        /// <summary>The codings of a CodeableConcept, or of a list of them.</summary>
        static IEnumerable<JsonNode> Codings(JsonNode concept) => concept switch
        {
            JsonArray list => list.SelectMany(Codings),
            JsonObject one when one["coding"] is JsonArray codings => codings,
            _ => Enumerable.Empty<JsonNode>(),
        };

        /// <summary>The clinical date of a resource (UTC), DateTime.MinValue when it has none.</summary>
        public static DateTime When(JsonObject r)
        {
            var text = (string)(r["effectiveDateTime"] ?? r["effectivePeriod"]?["start"] ?? r["period"]?["start"] ?? r["created"]
                ?? r["issued"] ?? r["dateAsserted"] ?? r["recordedDate"] ?? r["onsetDateTime"]);
            return text == null ? DateTime.MinValue
                : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }

        public static JsonObject Bundle(HttpContext c, IEnumerable<JsonObject> resources)
        {
            var baseUrl = BaseUrl(c);
            var entries = resources.Select(r => (JsonNode)new JsonObject
            {
                ["fullUrl"] = baseUrl + r["resourceType"] + "/" + r["id"],
                ["resource"] = Absolute(baseUrl, r),
            }).ToArray();
            return new JsonObject
            {
                ["resourceType"] = "Bundle", ["type"] = "searchset", ["total"] = entries.Length,
                ["link"] = new JsonArray(), ["entry"] = new JsonArray(entries),
            };
        }

        /// <summary>A copy of the resource whose relative attachment URLs ("Binary/..") point at this server.</summary>
        static JsonNode Absolute(string baseUrl, JsonNode node)
        {
            var copy = node.DeepClone();
            void Walk(JsonNode n)
            {
                if (n is JsonArray a)
                    foreach (var x in a) Walk(x);
                else if (n is JsonObject o)
                    foreach (var (k, x) in o.ToList())
                        if (k == "url" && x is JsonValue v && v.TryGetValue<string>(out var url) && url.StartsWith("Binary/")) o[k] = baseUrl + url;
                        else Walk(x);
            }
            Walk(copy);
            return copy;
        }

        /// <summary>A patient's observations of one category as the app's ObservationModel rows; an observation with
        /// components gives one row per component.</summary>
        public static List<ObservationRow> Rows(Store s, string patientId, string category)
        {
            var rows = new List<ObservationRow>();
            foreach (var r in Search(s, "Observation", new[] { ("patient", patientId ?? ""), ("category", category) }))
            {
                var cat = (string)Codings(r["category"]).FirstOrDefault()?["code"];
                var coding = Codings(r["code"]).FirstOrDefault();
                var parts = r["component"] is JsonArray comps ? comps.Cast<JsonObject>() : new[] { r };
                foreach (var part in parts)
                {
                    var pc = Codings(part["code"]).FirstOrDefault() ?? coding;
                    var range = part["referenceRange"]?[0];
                    rows.Add(new ObservationRow((string)r["id"], cat, (string)pc?["display"] ?? (string)part["code"]?["text"], (string)pc?["code"],
                        Value(part), range == null ? "-" : $"{Num(range["low"]?["value"])}-{Num(range["high"]?["value"])}",
                        (string)part["valueQuantity"]?["unit"], When(r), null));
                }
            }
            return rows.OrderByDescending(x => x.dateTime).ToList();
        }

        static string Num(JsonNode n) => n == null ? "" : n.GetValue<decimal>().ToString(CultureInfo.InvariantCulture);

        static string Value(JsonObject o) => o["valueQuantity"] != null ? Num(o["valueQuantity"]["value"])
            : (string)o["valueString"] ?? (string)o["valueCodeableConcept"]?["text"];

        /// <summary>AllergyIntolerance resources as the app's Allergy rows.</summary>
        public static List<object> Allergies(Store s, string patientId) =>
            Search(s, "AllergyIntolerance", new[] { ("patient", patientId ?? "") }).Select(r => (object)new
            {
                Substance = (string)r["substance"]?["text"] ?? (string)Codings(r["substance"]).FirstOrDefault()?["display"],
                Category = (string)r["category"],
                Reaction = string.Join(", ", (r["reaction"] as JsonArray ?? new JsonArray())
                    .SelectMany(x => x["manifestation"] as JsonArray ?? new JsonArray()).Select(m => (string)m["text"])),
                Status = (string)r["status"], Criticality = (string)r["criticality"],
                Onset = (string)r["onset"], RecordedDate = (string)r["recordedDate"],
            }).ToList();

        /// <summary>Condition resources as the app's ConditionsModel rows.</summary>
        public static List<object> Conditions(Store s, string patientId) =>
            Search(s, "Condition", new[] { ("patient", patientId ?? "") }).Select(r => (object)new
            {
                Text = (string)r["code"]?["text"] ?? (string)Codings(r["code"]).FirstOrDefault()?["display"],
                Status = (string)r["clinicalStatus"],
                Category = (string)r["category"]?["text"] ?? (string)Codings(r["category"]).FirstOrDefault()?["display"],
                Onset = (string)r["onsetDateTime"], Verified = (string)r["verificationStatus"],
            }).ToList();
    }
}
