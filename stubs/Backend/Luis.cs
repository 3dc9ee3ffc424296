// Stands in for the language-understanding service (LUIS) that the app's LUISService asks:
//   GET {server}luis/predict?q=<recognized text>[&patientId=<current patient's id>]
// It works the intent and entities out of the words of the text and the seeded data, and answers LUISResult JSON:
//   LuisIntent    "Orders" (the word order/orders), "Vitals" (vital/vitals or a vital's name), "Labs" (lab/labs/
//                 laboratory/results or a lab's name), "PatientSearch" (a patient named, by room or by name), or "None"
//   LuisDetail    the entities as one readable line; SpeechRequest: the text as sent
//   Entities      {Room, PatientName, PatientId, Observations[], Orders[{ID, OrderName, Category, PatientId}]}
//   FhirBundle    Bundle of the matching Patient resources; Vitals / Labs: the patient's ObservationModel rows (only
//                 the named lab or vital when one is named) for the Vitals / Labs intents
// The patient is the one in the named room ("room 5"), else the one whose first or last name is said, else patientId.
// FhirBundle, Vitals and Labs are filled only for a caller with a valid bearer token and patient-list access.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Backend
{
    static class Luis
    {
        public static void Map(WebApplication app, Store s) =>
            app.MapGet("/luis/predict", (HttpContext c) => Results.Json(Predict(s, c, c.Request.Query["q"].ToString(), c.Request.Query["patientId"].ToString())));

        static string Words(string text) => " " + string.Join(' ', Regex.Split(text.ToLowerInvariant(), "[^a-z0-9]+").Where(w => w != "")) + " ";

        static object Predict(Store s, HttpContext c, string q, string currentPatientId)
        {
            var text = Words(q);
            bool Has(string phrase) => Words(phrase).Trim() != "" && text.Contains(Words(phrase));

            var room = Regex.Match(text, @" room (?:number |no )?([a-z]?\d+) ").Groups[1].Value;
            var named = s.Patients.Where(p => Has(p.firstName) || Has(p.lastName))
                .OrderByDescending(p => (Has(p.firstName) ? 1 : 0) + (Has(p.lastName) ? 1 : 0)).ToList();
            var saidName = named.Count > 0 ? $"{named[0].firstName} {named[0].lastName}"
                : Regex.Match(text, @" (?:named|called) ([a-z]+(?: [a-z]+)?) $").Groups[1].Value.Trim();
            var observations = s.Codes.Where(kv => kv.Value.category != null && (kv.Value.say ?? new List<string> { kv.Value.name }).Any(Has)).ToList();
            var orders = s.Orderables.Where(o => (o.say ?? new List<string> { o.OrderName }).Any(Has)).ToList();

            var intent = Has("order") || Has("orders") ? "Orders"
                : Has("vital") || Has("vitals") ? "Vitals"
                : Has("lab") || Has("labs") || Has("laboratory") || Has("results") ? "Labs"
                : observations.Count > 0 ? (observations[0].Value.category == "laboratory" ? "Labs" : "Vitals")
                : room != "" || saidName != "" ? "PatientSearch"
                : "None";

            var patient = room != "" ? s.Patients.FirstOrDefault(p => string.Equals(p.roomId, room, StringComparison.OrdinalIgnoreCase))
                : named.FirstOrDefault() ?? s.Patients.FirstOrDefault(p => p.patientId == currentPatientId);
            var category = intent == "Labs" ? "laboratory" : "vital-signs";
            var wanted = observations.Where(kv => kv.Value.category == category).ToList();
            var codes = wanted.SelectMany(kv => new[] { kv.Key }.Concat(kv.Value.components ?? new List<string>())).ToHashSet();

            object bundle = null;
            List<ObservationRow> labs = null, vitals = null;
            var me = s.UserFromToken(c.Request.Headers.Authorization.ToString());
            if (me != null && me.CanRead("patient_list"))
            {
                var patients = intent == "PatientSearch" && room == "" && named.Count == 0 && saidName != ""
                    ? Fhir.Search(s, "Patient", new[] { ("name", saidName) })
                    : Fhir.Search(s, "Patient", Array.Empty<(string, string)>())
                        .Where(r => intent == "PatientSearch" && room == "" ? named.Any(p => p.patientId == (string)r["id"]) : (string)r["id"] == patient?.patientId).ToList();
                bundle = patients.Count > 0 || intent == "PatientSearch" ? Fhir.Bundle(c, patients) : null;
                if (patient != null && intent is "Labs" or "Vitals")
                {
                    var rows = Fhir.Rows(s, patient.patientId, category).Where(r => codes.Count == 0 || codes.Contains(r.observationCode)).ToList();
                    if (intent == "Labs") labs = rows; else vitals = rows;
                }
            }

            var detail = new List<string> { intent };
            if (room != "") detail.Add("room " + room);
            if (saidName != "") detail.Add("patient " + saidName);
            if (wanted.Count > 0) detail.Add(string.Join(", ", wanted.Select(kv => kv.Value.name)));
            if (orders.Count > 0) detail.Add("orders " + string.Join(", ", orders.Select(o => o.OrderName)));
            return new
            {
                LuisIntent = intent, LuisDetail = string.Join("; ", detail), SpeechRequest = q,
                FhirBundle = bundle, Vitals = vitals, Labs = labs, LabsNextUrl = (string)null,
                Entities = new
                {
                    Room = room, PatientName = saidName, PatientId = patient?.patientId,
                    Observations = wanted.Select(kv => kv.Value.name).ToList(),
                    Orders = orders.Select(o => new { o.ID, o.OrderName, o.Category, PatientId = patient?.patientId }).ToList(),
                },
            };
        }
    }
}
