using Microsoft.CognitiveServices.Speech;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.ViewModels;
using TordeRix.Views;
using Xamarin.Forms;

namespace TordeRix.Service
{
    /// <summary>
    /// Asks the language-understanding service ({server}luis/predict?q=text) for the intent of a
    /// recognized phrase and acts on it: the labs or vitals of a patient (the one in the room named,
    /// else the current one), a patient search by name, an order for a patient. A phrase that
    /// matches no intent, or names no known patient, gives null and changes nothing.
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
                var body = await client.GetStringAsync(Constant.Server + "luis/predict?q=" + Uri.EscapeDataString(result.Text));
                var luis = JObject.Parse(body);
                var luisResult = new LUISResult
                {
                    SpeechRequest = result.Text,
                    LuisIntent = (string)luis["topScoringIntent"]?["intent"],
                    LuisDetail = body
                };

                var room = Entity(luis, "room");
                if (room != null)
                    patient = await App.Database.GetPatientfromRoomAsync(room);
                var fhirTools = new FHIRTools();

                switch (luisResult.LuisIntent)
                {
                    case "ShowLabs":
                        if (patient == null)
                            return null;
                        Constant.currentPatient = patient;
                        luisResult.Labs = await fhirTools.SearchLUISLabs(new SearchParams { PatientID = patient.PatientId, ObservationType = "labs", ObservationCode = Entity(luis, "lab") });
                        await ShowPatient(patient, 2, "LabProcessLUIS", luisResult);
                        return luisResult;
                    case "ShowVitals":
                        if (patient == null)
                            return null;
                        Constant.currentPatient = patient;
                        luisResult.Vitals = await fhirTools.SearchVitals(new SearchParams { PatientID = patient.PatientId, ObservationType = "vitals" });
                        await ShowPatient(patient, 1, "VitalProcessLUIS", luisResult);
                        return luisResult;
                    case "SearchPatient":
                        luisResult.FhirBundle = await fhirTools.searchFHIR(new SearchParams { personName = Entity(luis, "name") });
                        await Device.InvokeOnMainThreadAsync(() =>
                            Constant.navigation.PushAsync(new PatientSearchPage(new PatientSearchViewModel(luisResult.FhirBundle))));
                        return luisResult;
                    case "PlaceOrder":
                        if (patient == null || Entity(luis, "order") == null)
                            return null;
                        Enum.TryParse(Entity(luis, "category"), true, out CategoryCode category);
                        var orders = new List<PatientOrders>
                        {
                            new PatientOrders { OrderName = Entity(luis, "order"), PatientId = patient.PatientId, Category = (int)category }
                        };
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
                Constant.SelectedTabIndex = tab;
                Constant.IsSearchNLP = true;
                var page = new PatientDetailPage(patient);
                Constant.IsSearchNLP = false;
                await Constant.navigation.PushAsync(page);
                MessagingCenter.Send<object, LUISResult>(this, message, luisResult);
            });
        }

        static string Entity(JObject luis, string type) =>
            (string)luis["entities"]?.FirstOrDefault(e => (string)e["type"] == type)?["entity"];
    }
}
