/*
 * Fetches a patient's clinical data in two ways and turns it into app models. One way sends FHIR
 * searches straight to the configured server through this instance's HttpClient. The other calls
 * the app backend through WebService.PostData, using paths under "Patient/". FHIRRequestMessage
 * builds GET search URIs from a key/value dictionary, and WithEndDate adds the second "date" bound
 * that a dictionary cannot hold. ProcessBundle flattens Observation bundles into ObservationModel
 * rows for the lab and vital searches. The static condition and medication collections are shared
 * by every instance and are rebuilt on each load. Most methods catch their own exceptions and hand
 * back an empty list, an empty Bundle or null rather than throwing.
 */
using TordeRix.Models;
using TordeRix.Models.Fhir;
using Newtonsoft.Json;
using Syncfusion.SfChart.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection.Emit;
using Xamarin.Forms;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Newtonsoft.Json.Linq;
using Acr.UserDialogs;
using TordeRix.Converters;
using AgefromDOBConverter = TordeRix.Converters.AgefromDOBConverter;
using Patient = TordeRix.Models.Patient;
using Newtonsoft.Json.Serialization;
using TordeRix.Global;
using TordeRix.Webservice;

namespace TordeRix.Service
{
    public partial class FHIRTools
    {
        /// <summary>
        /// Base URI for every direct FHIR call, read once from Settings in the constructor.
        /// Relative resource names such as "Observation" are resolved against it, so a server
        /// change in Settings only reaches instances created afterwards.
        /// </summary>
        private Uri endpoint;
        /// <summary>
        /// Per-instance client used for all direct FHIR requests; backend calls go through
        /// WebService instead.
        /// </summary>
        HttpClient httpclient;

        /// <summary>
        /// Creating an instance requires Settings.CurrentFHIRServer to be set, because its URI is
        /// dereferenced here.
        /// </summary>
        public FHIRTools()
        {
            endpoint = Settings.CurrentFHIRServer.URI;
            httpclient = new HttpClient();

        }

        /// <summary>
        /// Shared by all instances and null until GroupCondition first runs. Create_conditions adds
        /// to it, so it must be created before that method is called.
        /// </summary>
        public static ObservableCollection<ConditionsModel> CreateConditionData { get; set; }
        /// <summary>
        /// Replaced as a whole by Create_MedicationData each time GetMedications succeeds; null
        /// before that.
        /// </summary>
        public static ObservableCollection<MedicationModel> CreateMedicationData { get; set; }


        #region Private Methods

        // Read data into Collection after group conditions by category
        async public void GroupCondition(ObservableCollection<ConditionsModel> _conditions) 
        { 
            // Nothing here is awaited, so the work finishes before the caller resumes. GroupBy
            // keeps groups in order of first appearance, so flattening the groups puts
            // same-category conditions next to each other. For example, categories A, B, A come
            // out as A, A, B. A null argument throws inside the try and is swallowed, leaving an
            // empty collection.
            try 
            { 
                // The collection is replaced before filling, so views bound to the old instance
                // keep the old items. A failure part-way leaves a partly filled new collection.
                CreateConditionData=new ObservableCollection<ConditionsModel>(); 
                var items = _conditions.GroupBy(x => x.Category).Select(grp => grp.ToList()).ToList(); 

             
                foreach (var item in items) 
                {  
                    foreach (var sub in item) 
                    { 
                        Create_conditions(sub); 
                    } 
                } 
            } 
            catch (Exception e) 
            { 
            } 
        }

        /// <summary>
        /// Copies only Text, Status, Category, Onset and Verified into a fresh model, so other
        /// fields of the input are not carried over. Needs CreateConditionData to exist already.
        /// </summary>
        public void Create_conditions(ConditionsModel _data)
        {

            CreateConditionData.Add(new ConditionsModel
            {
                Text = _data.Text,
                Status = _data.Status,
                Category = _data.Category,
                Onset = _data.Onset,
                Verified = _data.Verified
            });


        }
        /// <summary>
        /// Rebuilds the shared medication collection sorted by Status. OrderBy is stable, so
        /// medications with equal status keep their input order, and null statuses sort first.
        /// </summary>
        public void Create_MedicationData(ObservableCollection<MedicationModel> data)
        {
           
            CreateMedicationData = new ObservableCollection<MedicationModel>();
            var items = data.OrderBy(x => x.Status);
            foreach (var item in items)
            {
                CreateMedicationData.Add(item);
            }
        }

        /// <summary>
        /// Resolves _uri against the server base, so it may be relative or absolute. The call
        /// blocks the calling thread until the whole body has been read. Returns null on any
        /// exception, including a malformed _uri, which is checked before the note type.
        /// </summary>
        public string GetDocumentReference(string _uri, string _noteType)
        {

            try
            {
                Uri uri = new Uri(endpoint, _uri);

                // PDF note types are answered with a fixed message instead of being downloaded; a
                // null _noteType goes on to the download.
                if (_noteType != null && _noteType.Contains("pdf"))
                {
                    string _content = "Unable to open PDF documents at this time";
                    return _content;
                }

                // The status code is not checked, so an error response's body comes back as if it
                // were the document text.
                return httpclient.GetAsync(uri).Result.Content.ReadAsStringAsync().Result;
            }
            catch (Exception e)
            {
                return null;
            }

        }
        /// <summary>
        /// Vitals for the current patient from the backend. The patient id comes from
        /// Constant.currentPatient, not from _searchParams.PatientID; only ObservationCode is read
        /// from the parameters. An alert is shown on a null or non-200 response, and an empty list
        /// is returned on any failure.
        /// </summary>
        public async Task<List<ObservationModel>> SearchVitals(SearchParams _searchParams)
        {
            List<ObservationModel> _vitalsigns = new List<ObservationModel>();

            string path = string.Empty;
            TordeRix.Models.Rest_Response Responseresult = null;
            try
            {
                path = "Patient/SearchVitals?patientId="+Constant.currentPatient.PatientId + "&observationCode=" + _searchParams.ObservationCode;

               Responseresult= await WebService.PostData(null, path, true);
               if(Responseresult!=null)
               {
                   if(Responseresult.status_code==200)
                   {
                    // The body wraps the list in SubResponseModel.result; a null result leaves the
                    // empty list in place.
                    var resultTest = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(Responseresult.response_body);
                    if (resultTest.result != null)
                    _vitalsigns =resultTest.result;
                   }
                   else{
                     UserDialogs.Instance.Alert("Bad Request");
                   }
                  
               }
               else{
                     UserDialogs.Instance.Alert("Bad Request");
               }
              
                return _vitalsigns;

            }
            catch (Exception e)
            {
                return _vitalsigns;

            }
        }
        /// <summary>
        /// Same backend flow as SearchVitals but for labs, and without alerts. Whatever happens,
        /// the shared loading indicator is hidden, so a spinner the caller showed is dismissed when
        /// this returns.
        /// </summary>
        public async Task<List<ObservationModel>> SearchLabs(SearchParams _searchParams)
        {
            List<ObservationModel> _labs = new List<ObservationModel>();

            try
            {

                string path = string.Empty;
                TordeRix.Models.Rest_Response Responseresult = null;
                try
                {
                    path = "Patient/SearchlLaboratory?patientId="+Constant.currentPatient.PatientId + "&observationCode=" + _searchParams.ObservationCode;

                    // A null response or a non-200 status falls through and returns the empty list
                    // silently.
                    Responseresult= await WebService.PostData(null, path, true);
                    if (Responseresult != null)
                    {
                        if (Responseresult.status_code == 200)
                        {
                            var resultTest = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(Responseresult.response_body);
                            if (resultTest.result != null)
                                _labs = resultTest.result;
                        }

                    }
                }
                catch (Exception w)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
              
                return _labs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return _labs;
            }
        }
        /// <summary>
        /// Unlike SearchLabs, this one posts the whole SearchParams object as the request body
        /// instead of putting values in the path.
        /// </summary>
        public async Task<List<ObservationModel>> SearchLUISLabs(SearchParams _searchParams)
        {
            List<ObservationModel> _labs = new List<ObservationModel>();

            try
            {

                string path = string.Empty;
                TordeRix.Models.Rest_Response Responseresult = null;
                try
                {
                    path = "Patient/SearchLaboratory";

                  Responseresult=  await WebService.PostData(_searchParams, path, true);
                  if(Responseresult!=null)
                  {
                      if(Responseresult.status_code==200)
                      {
                    var resultTest = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(Responseresult.response_body);
                        if (resultTest.result != null)
                            _labs = resultTest.result;
                      }
                     
                  }
                }
                catch (Exception w)
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
                finally
                {
                    Acr.UserDialogs.UserDialogs.Instance.HideLoading();
                }
              
                return _labs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return _labs;
            }
        }
        /// <summary>
        /// Direct FHIR Observation search for lab results, newest first. The optional filters are a
        /// start date, an end date, a LOINC-coded ObservationCode and a Labtype code. Entries are
        /// turned into rows by ProcessBundle; any exception yields the rows gathered so far, or an
        /// empty list.
        /// </summary>
        public async Task<List<ObservationModel>> SearchTrendLabs(SearchParams _searchParams)
        {
            List<ObservationModel> _labs = new List<ObservationModel>();

            try
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("subject", _searchParams.PatientID);
                dictionary.Add("category", "laboratory");
                dictionary.Add("_sort:desc", "date");

                //Start
                if (_searchParams.StartDate != System.DateTime.MinValue)
                {
                    // The "ge" prefix is the FHIR greater-or-equal comparator; only the date part
                    // is sent, so the bound starts at the beginning of that day.
                    dictionary.Add("date", "ge" + _searchParams.StartDate.ToString("yyyy-MM-dd"));
                }

                //End
                string endDate = null;
                // The end bound is kept out of the dictionary because "date" may already be a key
                // there and a Dictionary cannot hold it twice. WithEndDate appends it as a
                // repeated query parameter, which FHIR reads as a range.
                if (_searchParams.EndDate != System.DateTime.MinValue)
                {
                    endDate = "le" + _searchParams.EndDate.ToString("yyyy-MM-dd");
                }

                if (_searchParams.ObservationCode != null)
                {
                    // FHIR token format system|code, so the code matches only within the LOINC
                    // system; Labtype below is sent exactly as given.
                    dictionary.Add("code", "http://loinc.org|" + _searchParams.ObservationCode);
                }
                 if (_searchParams.Labtype != null)
                {
                    dictionary.Add("code", _searchParams.Labtype);
                }

                // The response status is not checked; an error body that does not parse as a
                // Bundle throws and ends in the catch.
                var result = await httpclient.SendAsync(WithEndDate(FHIRRequestMessage("Observation", dictionary, "application/json+fhir"), endDate));
                var content = await result.Content.ReadAsStringAsync();
                var bundle = Bundle.FromJson(content);

                // ProcessBundle appends to _labs in place, so rows added before a failure inside
                // it are still returned by the catch.
                ProcessBundle(ref httpclient, bundle, ref _labs);
                return _labs;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return _labs;
            }
        }

        /// <summary>
        /// Same as SearchTrendLabs but for vital signs and without Labtype. The bounds are
        /// converted to UTC and written with the sortable "s" pattern, so they carry a time of day
        /// rather than a whole date.
        /// </summary>
        public async Task<List<ObservationModel>> SearchTrendVitals(SearchParams _searchParams)
        {
            List<ObservationModel> _vitalsigns = new List<ObservationModel>();

            try
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("subject", _searchParams.PatientID);
                dictionary.Add("category", "vital-signs");
                dictionary.Add("_sort:desc", "date");

                //Start
                if (_searchParams.StartDate != System.DateTime.MinValue)
                {
                    // ToUniversalTime treats a DateTime of unspecified kind as local time, so the
                    // bound shifts by the device's UTC offset.
                    dictionary.Add("date", "ge" + _searchParams.StartDate.ToUniversalTime().ToString("s"));
                }

                //End
                string endDate = null;
                if (_searchParams.EndDate != System.DateTime.MinValue)
                {
                    endDate = "le" + _searchParams.EndDate.ToUniversalTime().ToString("s");
                }

                if (_searchParams.ObservationCode != null)
                {
                    dictionary.Add("code", "http://loinc.org|" + _searchParams.ObservationCode);
                }

                var result = await httpclient.SendAsync(WithEndDate(FHIRRequestMessage("Observation", dictionary, "application/json+fhir"), endDate));
                var content = await result.Content.ReadAsStringAsync();
                var bundle = Bundle.FromJson(content);

                ProcessBundle(ref httpclient, bundle, ref _vitalsigns);
                return _vitalsigns;
            }
            catch (Exception e)
            {
                // Failures are swallowed without logging and return whatever rows were collected.
                return _vitalsigns;

            }
        }

        /// <summary>
        /// Parses the string with the invariant culture, so month comes first. It then passes the
        /// DateTime to AgefromDOBConverter and turns the converter's result into an int; a result
        /// that Convert.ToInt32 cannot handle throws to the caller.
        /// </summary>
        private int convertAge(string dob)
        {
            AgefromDOBConverter converter = new AgefromDOBConverter();
            return Convert.ToInt32(converter.Convert(DateTime.Parse(dob, CultureInfo.InvariantCulture), typeof(string), null, CultureInfo.CurrentCulture));

        }

        /// <summary>
        /// Returns a fixed set of ten demo patients, placed in rooms "1" to "10", flagged as test
        /// data and not assigned. It awaits the database room query before building the list.
        /// </summary>
        public async Task<List<Patient>> LoadCernerTestPatients()
        {
            List<Patient> demoPatients = new List<Patient>();

            await App.Database.GetOccupiedRooms();

            //create our demo patients here.
            demoPatients.Add(new Patient() { FirstName = "Nancy", LastName = "Smart", DOB = DateTime.Parse("8/11/1980", CultureInfo.InvariantCulture), Age = convertAge("8/11/1980"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(85)), ChiefComplaint = "Pregnancy with bleeding", FullName = "Nancy Smart", Gender = "female", EncounterPriority = "urg", PatientId = "12724066", TestData = true, AssignedPatient = false, RoomId = "1" });
            // DateTime.Parse reads these DOB strings with the invariant culture, so the first
            // number is always the month, whatever the device locale.
            demoPatients.Add(new Patient() { FirstName = "Joe", LastName = "Smart", FullName = "Joe Smart", Gender = "male", DOB = DateTime.Parse("4/29/1976", CultureInfo.InvariantCulture), Age = convertAge("4/29/1976"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(60)), ChiefComplaint = "Chest Pain", EncounterPriority = "urg", PatientId = "12724067", TestData = true, AssignedPatient = false, RoomId = "2" });
            demoPatients.Add(new Patient() { FirstName = "Wilma", LastName = "Smart", FullName = "Wilma Smart", Gender = "female", DOB = DateTime.Parse("3/16/1947", CultureInfo.InvariantCulture), Age = convertAge("3/16/1947"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(35)), ChiefComplaint = "Hyperglycemia", EncounterPriority = "urg", PatientId = "12724065", TestData = true, AssignedPatient = false, RoomId = "3" });
            demoPatients.Add(new Patient() { FirstName = "Valerie", LastName = "Smart", FullName = "Valerie Smart", Gender = "female", DOB = DateTime.Parse("4/15/1984", CultureInfo.InvariantCulture), Age = convertAge("4/15/1984"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(43)), ChiefComplaint = "Ankle Pain", EncounterPriority = "s-urg", PatientId = "12724071", TestData = true, AssignedPatient = false, RoomId = "4" });
            demoPatients.Add(new Patient() { FirstName = "Frederick", LastName = "Smart", FullName = "Frederick Smart", Gender = "male", DOB = DateTime.Parse("8/22/1946", CultureInfo.InvariantCulture), Age = convertAge("8/22/1946"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(24)), ChiefComplaint = "Back Pain", EncounterPriority = "urg", PatientId = "12742396", TestData = true, AssignedPatient = false, RoomId = "5" });
            demoPatients.Add(new Patient() { FirstName = "Sandy", LastName = "Smart", FullName = "Sandy Smart", Gender = "female", DOB = DateTime.Parse("11/15/2019", CultureInfo.InvariantCulture), Age = convertAge("11/15/2019"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(10)), ChiefComplaint = "Wheezing", EncounterPriority = "emg", PatientId = "12742399", TestData = true, AssignedPatient = false, RoomId = "6" });
            demoPatients.Add(new Patient() { FirstName = "Timmy", LastName = "Smart", FullName = "Timmy Smart", Gender = "male", DOB = DateTime.Parse("2/19/2012", CultureInfo.InvariantCulture), Age = convertAge("2/19/2012"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(10)), ChiefComplaint = "Bee Sting", EncounterPriority = "imm", PatientId = "12724069", TestData = true, AssignedPatient = false, RoomId = "7" });
            demoPatients.Add(new Patient() { FirstName = "BabyBoy", LastName = "Smart", FullName = "BabyBoy Smart", Gender = "male", DOB = DateTime.Parse("3/2/2020", CultureInfo.InvariantCulture), Age = convertAge("3/2/2020"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(10)), ChiefComplaint = "Rash", EncounterPriority = "s-urg", PatientId = "12742397", TestData = true, AssignedPatient = false, RoomId = "8" });
            demoPatients.Add(new Patient() { FirstName = "Hailey", LastName = "Smart", FullName = "Hailey Smart", Gender = "female", DOB = DateTime.Parse("12/2/2003", CultureInfo.InvariantCulture), Age = convertAge("12/2/2003"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(32)), ChiefComplaint = "Cough", EncounterPriority = "s-urg", PatientId = "12724068", TestData = true, AssignedPatient = false, RoomId = "9" });
            demoPatients.Add(new Patient() { FirstName = "Tim", LastName = "Smart", FullName = "Tim Smart", Gender = "male", DOB = DateTime.Parse("1/2/1970", CultureInfo.InvariantCulture), Age = convertAge("1/2/1970"), ArrivalDateTime = DateTime.Now.Subtract(TimeSpan.FromMinutes(5)), ChiefComplaint = "Shortness of Breath", EncounterPriority = "imm", PatientId = "12742386", TestData = true, AssignedPatient = false, RoomId = "10" });

            // A new list on every call; nothing here is written to the database.
            return demoPatients;
        }
        /// <summary>
        /// Fills in eleven fixed patient ids, placed in rooms "1" to "11". For each one it reads
        /// the encounter from the backend and the demographics from the FHIR server. It then prints
        /// each patient as a C# object initializer and inserts all of them into the local database.
        /// Being async void, its exceptions cannot be awaited or caught by a caller.
        /// </summary>
        async static void UpdatePatientList()
        {
            SearchParams searchParams = new SearchParams();
            // A fresh instance reads the current server from Settings, so lookups go to whichever
            // server is configured at the time of the call.
            FHIRTools fHIRTools = new FHIRTools();

             List<Patient> demoPatients = new List<Patient>();
             demoPatients.Add(new Patient() { PatientId = "e9ee599b-5902-48b2-954d-c3a6b1b2531d", RoomId = "1"});
             demoPatients.Add(new Patient() { PatientId = "9eef82b2-223a-41e3-92da-467240de4213", RoomId = "2"});
             demoPatients.Add(new Patient() { PatientId = "06df83f5-dbaa-41b2-bbb2-bfa36d2aa93c", RoomId = "3"});
             demoPatients.Add(new Patient() { PatientId = "2de8d271-8f1b-4c95-b252-aa3b4369217b", RoomId = "4"});
             demoPatients.Add(new Patient() { PatientId = "34d3e4dc-72a9-4d8b-b09e-f9a13ca36ace", RoomId = "5"});
             demoPatients.Add(new Patient() { PatientId = "3bdaca36-e63c-4249-9c9b-e89f1968e83e", RoomId = "6"});
             demoPatients.Add(new Patient() { PatientId = "5f525249-5405-4f8a-b7cf-7f2d847a5078", RoomId = "7"});
             demoPatients.Add(new Patient() { PatientId = "d267af4d-71fe-46ff-a707-9730eb7b6efb", RoomId = "8"});
             demoPatients.Add(new Patient() { PatientId = "d4837f74-9bb1-4485-bdfd-9e6713543735", RoomId = "9"});
             demoPatients.Add(new Patient() { PatientId = "df1c1ada-6caa-4b3d-8646-be9150753901", RoomId = "10"});
            demoPatients.Add(new Patient() { PatientId = "5dc1d957-bd8f-4958-b3ac-58613865a81e", RoomId = "11"});

            foreach (var patient in demoPatients)
            {
                searchParams.PatientID = patient.PatientId;

                //Get Encounters for patient.
                var result = await fHIRTools.SearchEncounters(patient.PatientId);
                // A bundle without entries is skipped. Only the first entry is used, and only when
                // it is an Encounter.
                var resource = result.Entry?.FirstOrDefault()?.Resource;
                if (resource?.ResourceType == "Encounter")
                {
                    var encounter = resource as Models.Fhir.Encounter;

                    // The foreach variable and demoPatients[index] refer to the same object, since
                    // assigning members of a foreach variable only compiles for reference types.
                    // Both styles of assignment below therefore update the list entry.
                    int index=demoPatients.FindIndex(p => p.PatientId == patient.PatientId);

                    demoPatients[index].EncounterId = encounter.Id;
                    patient.ArrivalDateTime = encounter.Period.Start;
                    patient.ChiefComplaint = encounter.Reason?.FirstOrDefault()?.Text;
                    // Priority is the first coding's code of the encounter priority; a missing
                    // reason or priority leaves null.
                    patient.EncounterPriority = encounter.Priority?.Coding?.FirstOrDefault()?.Code;

                }

                // GetPatient returns null on any failure, in which case the demographic fields
                // keep their defaults.
                var _patientResource = await fHIRTools.GetPatient(patient.PatientId);
                if (_patientResource != null)
                {
                    patient.Age = _patientResource.Age;
                    patient.DOB = _patientResource.DOB;
                    patient.FullName = _patientResource.FullName;
                    patient.FirstName = _patientResource.FirstName;
                    patient.LastName = _patientResource.LastName;
                    patient.Gender = _patientResource.Gender;
                    patient.TestData = true;
                    // Marked assigned, unlike the demo list from LoadCernerTestPatients, which
                    // sets AssignedPatient to false.
                    patient.AssignedPatient = true;
                
                }

                // Dates are printed with DateTime's default current-culture formatting, so the
                // printed DateTime.Parse text depends on the device locale.
                Console.WriteLine($"new Models.Patient(){{PatientId = \"{patient.PatientId}\", RoomId=\"{patient.RoomId}\", ArrivalDateTime=DateTime.Parse(\"{patient.ArrivalDateTime}\"), AssignedPatient=true, EncounterId=\"{patient.EncounterId}\", EncounterPriority=\"{patient.EncounterPriority}\", Age={patient.Age},  ChiefComplaint=\"{patient.ChiefComplaint}\", DOB=DateTime.Parse(\"{patient.DOB}\"), FirstName=\"{patient.FirstName}\", LastName=\"{patient.LastName}\", FullName=\"{patient.FullName}\", Gender=\"{patient.Gender}\", TestData=true }}");
            }

            Console.WriteLine("Loaded patients");

            // Every patient in the list is inserted, including ones whose encounter or patient
            // lookup found nothing.
            var returnResult= await App.Database.InsertPatientsAsync(demoPatients);
            Console.WriteLine($"Writing {returnResult} patients to database.");
        }

        /// <summary>
        /// Reads a patient's encounters through the backend. When offline it shows an alert and
        /// returns an empty Bundle. Every path returns a non-null Bundle, and the finally hides the
        /// loading indicator on each of them, including the early returns.
        /// </summary>
        private async Task<Bundle> SearchEncounters(string patientID)
        {

            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return new Bundle();
            }

            string path = string.Empty;
            Models.Fhir.Bundle searchResult = null;
            TordeRix.Models.Rest_Response Responseresult = null;
            try
            {
                path = "Patient/SearchEncounter?patientId="+patientID ;

               Responseresult= await WebService.PostData(null, path, true);
               if (Responseresult != null)
               {
                   if (Responseresult.status_code == 200)
                   {
                       // The backend wraps the FHIR Bundle JSON in a "result" property; it is
                       // turned back into text so Bundle.FromJson can parse it.
                       var obj = JObject.Parse(Responseresult.response_body);
                       // A body with no "result" property makes this ToString throw a
                       // NullReferenceException, which ends in the catch and the empty Bundle at
                       // the end.
                       var resultConv = ((object)obj["result"]).ToString();
                       var resultOP = Bundle.FromJson(resultConv);
                       if (resultOP != null)
                           searchResult = resultOP;
                       else
                           searchResult = new Bundle();
                      
                       return searchResult;
                   }
                   else
                   {
                       UserDialogs.Instance.Alert("Bad Request");
                       return searchResult = new Bundle();
                   }

               }
               
                UserDialogs.Instance.Alert("Bad Request");
                return searchResult = new Bundle();

            }
            catch (Exception e)
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
        
            }
            finally
            {
                Acr.UserDialogs.UserDialogs.Instance.HideLoading();
            }
            return searchResult = new Bundle();
        }

        /// <summary>
        /// Looks up one Patient by id with a FHIR _id search and maps it to the app's Patient
        /// model. A bundle with no entries, or a first entry that is not a Patient, throws a
        /// NullReferenceException inside the try, and the method returns null.
        /// </summary>
        public async Task<Models.Patient> GetPatient(string patientID)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("_id", patientID);
            try
            {
                var result = await httpclient.SendAsync(FHIRRequestMessage("Patient", dictionary, "application/json+fhir"));
                var content = await result.Content.ReadAsStringAsync();
                var bundle = Bundle.FromJson(content);
                var patient = bundle.Entry.FirstOrDefault().Resource as Models.Fhir.Patient;

                Models.Patient p = new Models.Patient();
                p.DOB = patient.BirthDate;
                // Age is computed from the FHIR birth date at the time of the call.
                var agevar = new AgefromDOBConverter().Convert(patient.BirthDate, typeof(string), null, CultureInfo.CurrentCulture);
                p.Age = Convert.ToInt32(agevar);

                var namevar = new PatientNameConverter().Convert(patient.Name, typeof(string), null, CultureInfo.CurrentCulture)?.ToString();
                p.FullName = namevar;

                // Given and Family are read as collections, so the first given name and the first
                // family value of the first name entry are used; any missing level gives null.
                p.FirstName = patient.Name?.FirstOrDefault()?.Given?.FirstOrDefault();
                p.LastName = patient.Name?.FirstOrDefault()?.Family?.FirstOrDefault();
                p.PatientId = patient.Id;
                p.Gender = patient.Gender;

                return p;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message??"");

            }
            return null;
        }

        /// <summary>
        /// Create an HttpRequestMessage for a standard FHIR search
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="dictionary"></param>
        /// <param name="acceptType"></param>
        /// <returns></returns>
        private HttpRequestMessage FHIRRequestMessage(string resource, Dictionary<string, string> dictionary, string acceptType = "application/json+fhir")
        {
            //FHIR search usings HTTP GET with data passed via RequestUri
            UriBuilder ub = new UriBuilder(new Uri(endpoint, resource));
            string parameters = string.Join("&", dictionary.Select(x => $"{x.Key}={x.Value}"));

            // FormUrlEncodedContent percent-encodes each key and value and joins the pairs with
            // '&'. For example, subject=123 and category=laboratory become
            // "subject=123&category=laboratory". Reading this in-memory content with .Result waits
            // for no network I/O.
            var content = new FormUrlEncodedContent(dictionary);
            var queryString = content.ReadAsStringAsync().Result;

            // Assigning Query replaces any query that the resource string already had.
            ub.Query = queryString;
            //Send request using our ub
            HttpRequestMessage request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                Headers = { Accept = { new MediaTypeWithQualityHeaderValue(acceptType) } },
                RequestUri = ub.Uri
            };



            return request;
        }

        /// <summary>
        /// Adds a second "date" parameter after the query built from the dictionary, so the request
        /// URI must already have a query for the '&amp;' to be valid. EscapeDataString encodes
        /// reserved characters; for example, the colons of an "s"-formatted time are sent as %3A.
        /// </summary>
        private HttpRequestMessage WithEndDate(HttpRequestMessage request, string endDate)
        {
            if (endDate != null)
                request.RequestUri = new Uri(request.RequestUri.AbsoluteUri + "&date=" + Uri.EscapeDataString(endDate));
            return request;
        }


        /// <summary>
        /// Reads the patient's MedicationStatements from the FHIR server. It stores them, sorted by
        /// status, in the shared CreateMedicationData and returns a text summary with one line per
        /// statement in bundle order. Returns null when the bundle has no entries or anything
        /// throws.
        /// </summary>
        public async Task<string> GetMedications(SearchParams _searchParams)
        {
            try
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("patient", _searchParams.PatientID);

                var result = await httpclient.SendAsync(FHIRRequestMessage("MedicationStatement", dictionary, "application/json+fhir"));
                var content = await result.Content.ReadAsStringAsync();
                var bundle = Bundle.FromJson(content);

                if (bundle.Entry == null)
                {
                    return null;

                }
                ObservableCollection<MedicationModel> Medicationresult = new ObservableCollection<MedicationModel>();

                foreach (var entry in bundle.Entry)
                {
                    // An entry of any other resource type gives null here, and the next access
                    // throws, so the catch returns null for the whole call.
                    var medicationStatement = entry.Resource as MedicationStatement;

                    MedicationModel data = new MedicationModel();

                    if (medicationStatement.MedicationReference != null)
                    {
                        data.Name = medicationStatement.MedicationReference.Display;
                    }
                    // When a statement has both a reference and a coded medication, the coded text
                    // wins because it is assigned last.
                    if (medicationStatement.MedicationCodeableConcept != null)
                    {
                        data.Name = medicationStatement.MedicationCodeableConcept.Text;
                    }

                    data.Dosage = medicationStatement.Dosage?.FirstOrDefault()?.Text ?? medicationStatement?.Dosage?.FirstOrDefault()?.Text;
                    data.Source = medicationStatement.InformationSource?.Display;
                    // DateAsserted is formatted with the current culture's default pattern.
                    data.DateAsserted = medicationStatement.DateAsserted.ToString();

                    data.Status = medicationStatement.Status;

                    if (medicationStatement.EffectivePeriod != null)
                    {
                        data.EffectiveStart = medicationStatement.EffectivePeriod.Start.ToString("MM/dd/yyyy");

                        // DateTime.MinValue is treated as "no end date", leaving EffectiveEnd
                        // unset.
                        if (medicationStatement.EffectivePeriod.End != DateTime.MinValue)
                        {
                            data.EffectiveEnd = medicationStatement.EffectivePeriod.End.ToString("MM/dd/yyyy");
                        }
                    }

                    // When a single effective date is present it overrides the period start set
                    // above.
                    if (medicationStatement.EffectiveDateTime != DateTime.MinValue)
                    {
                        data.EffectiveStart = medicationStatement.EffectiveDateTime.ToString("MM/dd/yyyy");
                    }
                    Medicationresult.Add(data);
                }
                String textresult = String.Empty;

                foreach (var item in Medicationresult)
                {
                    // Each line reads "Name(Status), Dosage - Start-End"; a missing end leaves the
                    // line ending in "-".
                    textresult += item.Name + "(" + item.Status + "), " + item.Dosage + " - " + item.EffectiveStart + "-" + item.EffectiveEnd + "\n";
                }
                // The shared collection is sorted by status, while the returned text keeps the
                // bundle's order.
                Create_MedicationData(Medicationresult);
                Console.WriteLine(textresult);

                return textresult;
            }
            catch (Exception w)
            {
                Console.WriteLine("ToString: " + w.ToString());

                return null;
            }
        }

        /// <summary>
        /// Pages through lab observations. With no NextURL it sends the same first-page search as
        /// SearchTrendLabs; otherwise it fetches the server's next link as given. It returns this
        /// page's rows with the next link, or with null on the last page. If the request or parse
        /// fails, the incoming NextURL is returned unchanged, so the caller can retry the same
        /// page.
        /// </summary>
        public async Task<(List<ObservationModel>, string)> SearchLabsPagination(SearchParams _searchParams)
        {
            List<ObservationModel> _labs = new List<ObservationModel>();

            string nextURL=	_searchParams.NextURL;
            try
            {
                HttpResponseMessage result;
                Models.Fhir.Bundle bundle;
                if(nextURL!=null)
                {
                    // A new HttpRequestMessage defaults to GET; only the Accept header is added,
                    // since the next link already carries the full query.
                    HttpRequestMessage CurrentNextUrl= new HttpRequestMessage();
                CurrentNextUrl.RequestUri =new System.Uri(nextURL);
                CurrentNextUrl.Headers.Add("Accept", "application/json+fhir");
                
                 result=await httpclient.SendAsync(CurrentNextUrl);
                }
                else
                {
                 Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("subject", _searchParams.PatientID);
                dictionary.Add("category", "laboratory");
                dictionary.Add("_sort:desc", "date");

                //Start
                if (_searchParams.StartDate != System.DateTime.MinValue)
                {
                    dictionary.Add("date", "ge" + _searchParams.StartDate.ToString("yyyy-MM-dd"));
                }

                //End
                string endDate = null;
                if (_searchParams.EndDate != System.DateTime.MinValue)
                {
                    endDate = "le" + _searchParams.EndDate.ToString("yyyy-MM-dd");
                }

                if (_searchParams.ObservationCode != null)
                {
                    dictionary.Add("code", "http://loinc.org|" + _searchParams.ObservationCode);
                }
                if (_searchParams.Labtype != null)
                {
                    dictionary.Add("code",  _searchParams.Labtype);
                }

                 result=await httpclient.SendAsync(WithEndDate(FHIRRequestMessage("Observation", dictionary, "application/json+fhir"), endDate));
                }
              
                var content=   await result.Content.ReadAsStringAsync();
                     bundle = Bundle.FromJson(content);

                // Only a link with the "next" relation sets nextURL; without one, null is
                // returned.
                nextURL = null;
                foreach (var entry in bundle.Link)
                {
                    if (entry.Relation == "next")
                    {
                        // If several links are marked "next", the last one wins.
                        nextURL = entry.Url.AbsoluteUri;
                    }
                }
                ProcessBundle(ref httpclient, bundle, ref _labs);
                return (_labs,nextURL);

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return (_labs,nextURL);
            }
        }

        /// <summary>
        /// Flattens an Observation bundle into rows, keeping only observations whose first category
        /// coding is "laboratory" or "vital-signs". An observation with components yields one row
        /// per component; any other observation yields one row. The break at the end means the loop
        /// body runs at most once, so only the entries of the given bundle page are read.
        /// </summary>
        private void ProcessBundle(ref HttpClient client, Bundle bundle, ref List<ObservationModel> _observations)
        {
            var settings = new JsonSerializerSettings()
            {
                TypeNameHandling = TypeNameHandling.All
            };

            int index = 0;
            while (bundle != null && bundle.Entry != null)
            {
                index += bundle.Entry.Count;

                foreach (var entry in bundle.Entry)
                {
                    // A non-Observation entry, or one with no category coding, throws here, before
                    // the per-entry try. That ends the whole pass, and the caller's catch returns
                    // the rows added so far.
                    var observation = entry.Resource as Models.Fhir.Observation;
                    var labData = observation.Code;
                    var category = observation.Category.Coding.FirstOrDefault().Code;

                    if( category == "laboratory"|| category=="vital-signs")
                    {

                        
                    var coding = labData.Coding?.FirstOrDefault();

                    try
                    {
                        // A null Component list makes this test false, so such observations take
                        // the single-row path below.
                        if (observation.Component?.Count > 0)
                        {
                            foreach (var item in observation.Component)
                            {
                               // Component label falls back from the coding display to the code
                               // text, and then to the literal "Component".
                               var item_type= item.Code.Coding?.FirstOrDefault()?.Display??item.Code.Text??"Component";
                                // A component without its own code takes the parent's first
                                // coding. If that is also missing, the throw ends this
                                // observation's remaining components through the catch below.
                                var item_code= item.Code.Coding?.FirstOrDefault()?.Code??coding.Code;
                                ObservationModel result = new ObservationModel
                                {
                                    id = observation.Id,
                                    category = category,
                                    observationType = item_type,
                                    observationCode = item_code,
                                    referenceRange = $"{item.ReferenceRange?.FirstOrDefault()?.Low?.Value}-{ item.ReferenceRange?.FirstOrDefault()?.High?.Value}",
                                };

                                if (observation.EffectiveDateTime.HasValue)
                                {
                                    // The nullable timestamp is turned into text and back with the
                                    // current culture, so dateTime holds local-format precision
                                    // only.
                                    result.dateTime = DateTime.Parse(observation.EffectiveDateTime.ToString());
                                }
                                else if (observation.EffectivePeriod != null)
                                {
                                    // "yyy" pads the year to at least three digits, so four-digit
                                    // years print in full.
                                    result.dateTimePeriod = observation.EffectivePeriod.Start.ToString("MM/dd/yyy") + "-" + observation.EffectivePeriod.End.ToString("MM/dd/yyy");
                                }

                            if (item.ValueQuantity != null)
                            {
                                    result.units = item.ValueQuantity.Unit;
                                    result.observationValue = $"{item.ValueQuantity.Value}";
                                    
                            }
                            else
                            {
                                // Takes the first value form that is not null, in the order
                                // listed, as the display value.
                                result.observationValue = item.ValueCodeableConcept?.ToString()??item.ValueString??item.ValueRange?.ToString()
                                   ??item.ValueRatio?.ToString()??item.ValueSampledData?.ToString()??item.ValueAttachment?.ToString()
                                    ??item.ValueTime.ToString()??item.ValueDateTime.ToString() ??item.ValuePeriod?.ToString();
                                }
                                _observations.Add(result);
                            }

                            // Skips the single-row path, so a component observation never also
                            // adds a row for itself.
                            continue;
                        }
                        var lablabelused = "";
                        var observationcodeused = "";
                        // Without a coding, the code text serves as both the label and the code.
                        if (coding != null)
                        {
                            lablabelused = coding.Display ?? labData.Text;
                            observationcodeused = coding.Code;

                        }
                        else
                        {
                            lablabelused = labData.Text;
                            observationcodeused = labData.Text;
                        }

                        ObservationModel result1 = new ObservationModel
                        {
                            id = observation.Id,
                            category = observation.Category.Coding.FirstOrDefault().Code,
                            observationType = lablabelused,
                            observationCode = observationcodeused
                        };
                        if (observation.EffectiveDateTime.HasValue)
                        {
                            result1.dateTime = DateTime.Parse(observation.EffectiveDateTime.ToString());
                        }
                        else if (observation.EffectivePeriod != null)
                        {
                            result1.dateTimePeriod = observation.EffectivePeriod.Start.ToString("MM/dd/yyy") + "-" + observation.EffectivePeriod.End.ToString("MM/dd/yyy");
                        }
                        try
                        {
                            result1.referenceRange = $"{observation.ReferenceRange?.FirstOrDefault()?.Low?.Value}-{ observation.ReferenceRange?.FirstOrDefault()?.High?.Value}";
                        }
                        catch
                        {

                        }

                            // A quantity supplies both number and unit. A coded value shows only
                            // its text, and other value forms fall through to the same chain used
                            // for components.
                            if (observation.ValueQuantity != null)
                            {
                                result1.units = observation.ValueQuantity.Unit;
                                result1.observationValue = $"{observation.ValueQuantity.Value}";

                            }
                            else if (observation.ValueCodeableConcept != null)
                            {
                                var valueCodableConept = observation.ValueCodeableConcept;
                                result1.observationValue = valueCodableConept.Text;
                            }
                            else
                            {
                                result1.observationValue = observation.ValueCodeableConcept?.ToString() ?? observation.ValueString ?? observation.ValueRange?.ToString()
                                   ?? observation.ValueRatio?.ToString() ?? observation.ValueSampledData?.ToString() ?? observation.ValueAttachment?.ToString()
                                    ?? observation.ValueTime.ToString() ?? observation.ValueDateTime.ToString() ?? observation.ValuePeriod?.ToString();
                                
                            }

                        _observations.Add(result1);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);

                    }

                    }
                    
                }
                     break;
            }
        }

        /// <summary>
        /// Sends two blocking requests for _uri: a FHIR-style GET with _reportType as the Accept
        /// header and an empty query, and a plain GET. It returns the body of the first one. Any
        /// exception returns null.
        /// </summary>
        public string GetDiagnosticReport(string _uri, string _reportType)
        {
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                // An empty dictionary gives an empty query, so this is a plain read of _uri with a
                // custom Accept type.
                HttpResponseMessage email = httpclient.SendAsync(FHIRRequestMessage(_uri, dictionary, _reportType)).Result;
                Uri uri = new Uri(endpoint, _uri);
                HttpResponseMessage httpResponseMessage = httpclient.GetAsync(uri).Result;

                var test = email.Content.ReadAsStringAsync().Result;
                var content = httpResponseMessage.Content.ReadAsStringAsync().Result;

                return _reportType.Contains("html") ? test : test;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Search for Radiology DiagnosticReports
        /// </summary>
        /// <param name="_searchParams"></param>
        /// <returns></returns>
        public async Task<Models.Fhir.Bundle> SearchRadiology(SearchParams _searchParams)
        {
            // Searches DiagnosticReports for a patient, newest first, in the imaging categories
            // listed; the comma-separated category value is a FHIR OR across those codes. The raw
            // Bundle is returned to the caller without checking the response status. On failure an
            // error record is written to the local database and null is returned.
            try
            {

                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                dictionary.Add("patient", _searchParams.PatientID);
                dictionary.Add("_sort:desc", "date");

                //CT scan	CT
                //Ultrasound	US
                //Angiography	AU
                //CT Angiography	CTA
                //Contrast Ultrasound	CUS
                //MRI	NMR
                //MRS	NMS
                //Other Ultrasound	OUS
                //Radiology	RAD
                //X-ray	XR
                //Diagnostic Ultrasound	RUS
                //Vascular Ultrasound	VUS
                //X - ray with contrast	XRC
                dictionary.Add("category", "CT,US,AU,CTH,CUS,NMR,NMS,OUS,RAD,RUS,RX,VUS,XRC");

                //Start
                if (_searchParams.StartDate != System.DateTime.MinValue)
                {
                    // Date bounds follow the same ge/le pattern as the lab searches, with the end
                    // bound added through WithEndDate.
                    dictionary.Add("date", "ge" + _searchParams.StartDate.ToString("yyyy-MM-dd"));
                }

                //End
                string endDate = null;
                if (_searchParams.EndDate != System.DateTime.MinValue)
                {
                    endDate = "le" + _searchParams.EndDate.ToString("yyyy-MM-dd");
                }

                var result = await httpclient.SendAsync(WithEndDate(FHIRRequestMessage("DiagnosticReport", dictionary, "application/json+fhir"), endDate));
                var content = await result.Content.ReadAsStringAsync();
                var bundle = Bundle.FromJson(content);

                return bundle;

            }
            catch (Exception e)
            {
                TordeRix.Models.Log log = new TordeRix.Models.Log();
                log.DateTime = DateTime.Now;
                log.EventType = 5;
                log.Message = e.Message;
                log.Source = "App";

                // The log write is awaited, so the caller receives null only after the record has
                // been stored.
                await App.Database.WritetoLogAsync(log);
                return null;
            }
        }

        #endregion
    }

}
