using Microsoft.CognitiveServices.Speech;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.ViewModels;
using TordeRix.Views;
using Xamarin.Forms;
using Patient = TordeRix.Models.Patient;

namespace TordeRix.Service
{
    /// <summary>
    /// Asks the language-understanding service (GET {server}luis/predict?q=text&amp;patientId=current)
    /// for the intent of a recognized phrase and acts on it: the labs or vitals of a patient (the one
    /// in the room or of the name said, else the current one), a patient search, orders for a
    /// patient. A phrase that matches no intent, or no known patient, gives null and changes nothing.
    /// </summary>
    public class LUISService
    {
        static readonly HttpClient client = new HttpClient();

        public async Task<LUISResult> ProcessIntent(SpeechRecognitionResult result, Patient patient = null)
        {
            if (string.IsNullOrWhiteSpace(result?.Text))
                return null;
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, Constant.Server + "luis/predict?q=" + Uri.EscapeDataString(result.Text)
                    + "&patientId=" + Uri.EscapeDataString(patient?.PatientId ?? ""));
                request.Headers.Authorization = new AuthenticationHeaderValue("bearer", Constant.Token);
                var response = await client.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                    return null;
                var luis = JObject.Parse(await response.Content.ReadAsStringAsync());
                var luisResult = new LUISResult
                {
                    LuisIntent = (string)luis["LuisIntent"],
                    LuisDetail = (string)luis["LuisDetail"],
                    SpeechRequest = (string)luis["SpeechRequest"],
                    LabsNextUrl = (string)luis["LabsNextUrl"],
                    FhirBundle = luis["FhirBundle"]?.Type == JTokenType.Object ? Bundle.FromJson(luis["FhirBundle"].ToString()) : null,
                    Vitals = luis["Vitals"]?.ToObject<List<ObservationModel>>(),
                    Labs = luis["Labs"]?.ToObject<List<ObservationModel>>()
                };

                // The patient named by room or by name, as this device knows it (the home list).
                var entities = luis["Entities"];
                if (!string.IsNullOrEmpty((string)entities?["Room"]))
                    patient = await App.Database.GetPatientfromRoomAsync((string)entities["Room"]);
                else if (!string.IsNullOrEmpty((string)entities?["PatientId"]) && (string)entities["PatientId"] != patient?.PatientId)
                    patient = await App.Database.GetPatientAsync((string)entities["PatientId"]);

                switch (luisResult.LuisIntent)
                {
                    case "Labs":
                        if (patient == null || luisResult.Labs == null)
                            return null;
                        await ShowPatient(patient, 2, "LabProcessLUIS", luisResult);
                        return luisResult;
                    case "Vitals":
                        if (patient == null || luisResult.Vitals == null)
                            return null;
                        await ShowPatient(patient, 1, "VitalProcessLUIS", luisResult);
                        return luisResult;
                    case "PatientSearch":
                        if (luisResult.FhirBundle == null)
                            return null;
                        await Device.InvokeOnMainThreadAsync(() =>
                            Constant.navigation.PushAsync(new PatientSearchPage(new PatientSearchViewModel(luisResult.FhirBundle))));
                        return luisResult;
                    case "Orders":
                        var orders = entities?["Orders"]?.ToObject<List<PatientOrders>>();
                        if (patient == null || orders == null || orders.Count == 0)
                            return null;
                        orders.ForEach(o => o.PatientId = patient.PatientId);
                        Constant.currentPatient = patient;
                        await Device.InvokeOnMainThreadAsync(() =>
                            Constant.navigation.PushAsync(new PatientOrderPage(new PatientOrderViewModel(patient, orders), patient)));
                        return luisResult;
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Opens the patient on the given tab. IsSearchNLP keeps the tabs' view models from loading
        /// while the page is built; the message then hands the result to the tab (its ProcessLUIS).
        /// </summary>
        async Task ShowPatient(Patient patient, int tab, string message, LUISResult luisResult)
        {
            await Device.InvokeOnMainThreadAsync(async () =>
            {
                Constant.currentPatient = patient;
                Constant.SelectedTabIndex = tab;
                Constant.IsSearchNLP = true;
                var page = new PatientDetailPage(patient);
                Constant.IsSearchNLP = false;
                await Constant.navigation.PushAsync(page);
                MessagingCenter.Send<object, LUISResult>(this, message, luisResult);
            });
        }
    }
}
