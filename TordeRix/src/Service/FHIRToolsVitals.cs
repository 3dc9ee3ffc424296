/*
 * Reduces observation lists that were already fetched into what a patient summary shows: the
 * latest vital signs, with high or low icons, and the labs from the most recent lab day.
 * PullObservations is the entry point and runs GetLatestVitals and GetLatestLabs on the given
 * lists without any network call. searchFHIR builds a general Observation or Patient search using
 * the httpclient and FHIRRequestMessage of the other part of this class. Failures in the summary
 * path make PullObservations return (null, null) rather than throw.
 */
using TordeRix.Models;
using TordeRix.Models.Fhir;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using System.Threading.Tasks;
using TordeRix.Webservice;
using TordeRix.Global;

namespace TordeRix.Service
{
    public partial class FHIRTools
    {
        #region Public Methods

        /// <summary>
        /// Nothing is awaited, so this runs synchronously. A null listVital or listlabs, including
        /// the defaults, throws inside the try and returns (null, null).
        /// </summary>
        public async Task<(VitalSigns, List<ObservationModel>)> PullObservations(string patientID, List<ObservationModel> listlabs = null, List<ObservationModel> listVital = null)
        {


            Models.VitalSigns latestvitalSigns = null;
            List<ObservationModel> latestLabs = null;
            // Get Vital signs for patientID
            try
            {
                // An empty vitals list gives an empty VitalSigns object. A list with rows but no
                // "vital-signs" category makes Max throw, which also ends in (null, null).
                latestvitalSigns = GetLatestVitals(listVital);
                List<ObservationModel> observations = new List<ObservationModel>(listlabs);
                latestLabs = GetLatestLabs(observations);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return (null, null);
            }

            return (latestvitalSigns, latestLabs);
        }

        /// <summary>
        /// Builds one VitalSigns from the newest readings. Values are parsed with decimal.Parse in
        /// the current culture, so a non-numeric reading throws to PullObservations. The reference
        /// ranges come from PatientHelper, not from the observations.
        /// </summary>
        private VitalSigns GetLatestVitals(List<ObservationModel> observations)
        {


            if (observations.Count > 0)
            {

                // Sorted newest first, so every FirstOrDefault below picks the most recent match.
                // Max on dateTime throws when no row has the "vital-signs" category.
                var mylist = observations.OrderByDescending(o => o.dateTime).ToList();
                // Find the most recent Vital sign date
                DateTime date = observations.Where(c => c.category == "vital-signs" ).Max(d => d.dateTime);

                // Find vitals signs that occurred within the last 24 hours of the Vital date
                DateTime _searchdate = date.Date.Subtract(TimeSpan.FromHours(24));
                // The window starts at midnight of the newest vital-sign day, minus 24 hours. For
                // example, a newest reading at 14:00 on day D gives a window from 00:00 on day
                // D-1. Rows with observationCode 41653-7 pass whatever their category.
                var latestObs = mylist.Where(x => x.dateTime >= _searchdate && (x.category== "vital-signs"|| x.observationCode=="41653-7")).ToList();

                // Return vital signs as a VitalSigns object

                VitalSigns vitalSigns = new VitalSigns();
                // DateTime is the start of the window, not the time of any reading.
                vitalSigns.DateTime = _searchdate;
                // FirstOrDefault picks the first match in list order, which is newest first. When
                // several glucose readings fall in the window, the newest one is shown. A
                // null observationType throws here.
                var glucose = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("glucose"))?.observationValue;
                if (glucose != null)
                {
                    // Math.Round on decimal rounds halves to even by default: 98.5 becomes 98 and
                    // 99.5 becomes 100.
                    vitalSigns.Glucose = Math.Round((decimal.Parse(glucose)), 0);
                }
                var heartrate = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("heart_rate")||x.observationType.ToLower().Contains("heart rate"))?.observationValue;
                if (heartrate != null)
                {
                    vitalSigns.HR = Math.Round((decimal.Parse(heartrate)), 0);
                }
                var temperature = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("temperature"))?.observationValue;
                if (temperature != null)
                {
                    // Temperature keeps one decimal, so 37.25 becomes 37.2 under
                    // round-half-to-even.
                    vitalSigns.Temp = Math.Round((decimal.Parse(temperature)), 1);
                }
                var respiratory = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("respiratory_rate")|| x.observationType.ToLower().Contains("resp rate"))?.observationValue;
                if (respiratory != null)
                {
                    vitalSigns.RR = Math.Round((decimal.Parse(respiratory)));
                }
                var oxygen = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("oxygen_saturation")|| x.observationType.ToLower().Contains("sao2"))?.observationValue;
                if (oxygen != null)
                {
                    vitalSigns.SPO2 = Math.Round((decimal.Parse(oxygen)));
                }
                var systolic = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("systolic"))?.observationValue;
                var diastolic = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("diastolic"))?.observationValue;
                // BP is set only when both parts exist. For example, 120.4 and 79.6 give "120/80".
                // The BP reference ranges are assigned only in this case.
                if (systolic != null && diastolic != null)
                {
                    vitalSigns.BP = Math.Round(Convert.ToDouble(systolic), 0).ToString() + "/" + Math.Round(Convert.ToDouble(diastolic), 0).ToString();

                vitalSigns.SystolicBPreferenceRange=	PatientHelper.SystolicBloodPressure;
                vitalSigns.DiastolicBPreferenceRange=	PatientHelper.DiastolicBloodPressure;

                }
                // The BP code shown is the code of the newest systolic row.
                vitalSigns.BPObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("systolic")|| x.observationType.ToLower().Contains("systolic"))?.observationCode;
                 var GlucoseObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("glucose"))?.observationCode;
                var GlucoseReferencerange = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("glucose"))?.referenceRange;
                vitalSigns.GlucoseObservationCode=GlucoseObservationCode;
                // Reference ranges for each vital are fixed strings from PatientHelper, in
                // "min-max" form.
                vitalSigns.GlucosereferenceRange=	PatientHelper.Glucose;
                
                var HRObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("heart_rate")|| x.observationType.ToLower().Contains("heart rate"))?.observationCode;
                var HRreferenceRange = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("heart_rate")|| x.observationType.ToLower().Contains("heart rate"))?.referenceRange;

                   vitalSigns.HRObservationCode=HRObservationCode;
                vitalSigns.HRreferenceRange=PatientHelper.HeartRate;
                
                var TempObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("temperature"))?.observationCode;
                var Tempreferencerange = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("temperature"))?.referenceRange;
                vitalSigns.TempObservationCode=TempObservationCode ;
                vitalSigns.TempreferenceRange=	PatientHelper.Temperature;

                var RRObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("respiratory_rate") || x.observationType.ToLower().Contains("resp rate"))?.observationCode;
                var RRreferencerange = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("respiratory_rate")|| x.observationType.ToLower().Contains("resp rate"))?.referenceRange;
                vitalSigns.RRObservationCode=RRObservationCode ;
                vitalSigns.RRreferenceRange=	PatientHelper.RespRate;

                var SPO2ObservationCode= latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("oxygen_saturation")|| x.observationType.ToLower().Contains("sao2"))?.observationCode;
                var SPO2referencerange = latestObs.FirstOrDefault(x => x.observationType.ToLower().Contains("oxygen_saturation")|| x.observationType.ToLower().Contains("sao2"))?.referenceRange;
                vitalSigns.SPO2ObservationCode=SPO2ObservationCode ;
                vitalSigns.SPO2referenceRange=	PatientHelper.SaO2SpO2Saturation;

                try
                {
                    

                    // Each range is split on '-' into a min and a max. These checks share one
                    // catch, so a throw here, such as a reading that cannot be parsed, skips every
                    // later vital's icon and leaves it unset.
                    var hrref = vitalSigns.HRreferenceRange.Split('-');
                    var hrrefmin=Math.Round(decimal.Parse(hrref[0].ToString()));
                    var hrrefmax=Math.Round(decimal.Parse(hrref[1].ToString()));
                    var hrref_current=Math.Round(decimal.Parse(vitalSigns.HR.ToString()));
                    // The four conditions together reduce to current > max. For example, with a
                    // range of 60-100, an HR of 110 gets the high icon, 50 gets the low icon, and
                    // 60 through 100 leave the icon unset.
                    if(hrrefmin<hrref_current &&hrrefmax<hrref_current &&hrref_current>hrrefmax &&hrref_current>hrrefmin )
                    {
                        vitalSigns.HrImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }

                    // Below the minimum, which also implies below the maximum for a well-ordered
                    // range.
                    if(hrref_current<hrrefmin &&hrref_current<hrrefmax)
                    {
                        vitalSigns.HrImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }


                     var rrref = vitalSigns.RRreferenceRange.Split('-');
                    var rrrefmin=Math.Round(decimal.Parse(rrref[0].ToString()));
                    var rrrefmax=Math.Round(decimal.Parse(rrref[1].ToString()));
                    var rrref_current=Math.Round(decimal.Parse(vitalSigns.RR.ToString()));
                    if(rrrefmin<rrref_current &&rrrefmax<rrref_current &&rrref_current>rrrefmax &&rrref_current>rrrefmin )
                    {
                        vitalSigns.RrImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }

                    if(rrref_current<rrrefmin &&rrref_current<rrrefmax)
                    {
                        vitalSigns.RrImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }

                      var spo2ref = vitalSigns.SPO2referenceRange.Split('-');
                    var spo2refmin=Math.Round(decimal.Parse(spo2ref[0].ToString()));
                    var spo2refmax=Math.Round(decimal.Parse(spo2ref[1].ToString()));
                    var spo2ref_current=Math.Round(decimal.Parse(vitalSigns.SPO2.ToString()));
                    if(spo2refmin<spo2ref_current &&spo2refmax<spo2ref_current &&spo2ref_current>spo2refmax &&spo2ref_current>spo2refmin )
                    {
                        vitalSigns.Sp02ImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }

                    if(spo2ref_current<spo2refmin &&spo2ref_current<spo2refmax)
                    {
                        vitalSigns.Sp02ImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }


                     var glucoseref = vitalSigns.GlucosereferenceRange.Split('-');
                    var glucoserefmin=Math.Round(decimal.Parse(glucoseref[0].ToString()));
                    var glucoserefmax=Math.Round(decimal.Parse(glucoseref[1].ToString()));
                    var glucoseref_current=Math.Round(decimal.Parse(vitalSigns.Glucose.ToString()));
                    if(glucoserefmin<glucoseref_current &&glucoserefmax<glucoseref_current &&glucoseref_current>glucoserefmax &&glucoseref_current>glucoserefmin )
                    {
                        vitalSigns.GlucoseImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }

                    if(glucoseref_current<glucoserefmin &&glucoseref_current<glucoserefmax)
                    {
                        vitalSigns.GlucoseImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }

                    
                    var tempref = vitalSigns.TempreferenceRange.Split('-');
                    var tempref_min=Math.Round(decimal.Parse(tempref[0].ToString()));
                    var tempref_max=Math.Round(decimal.Parse(tempref[1].ToString()));
                    // The stored temperature is rounded to a whole number for this check. For
                    // example, 37.6 is compared as 38.
                    var current_temp=Math.Round(decimal.Parse(vitalSigns.Temp.ToString()));
                    if(tempref_min<current_temp && tempref_max<current_temp &&current_temp>tempref_max &&current_temp>tempref_min )
                    {
                        vitalSigns.TempImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }

                    if(current_temp<tempref_min &&current_temp<tempref_max)
                    {
                        vitalSigns.TempImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }

                   

                    var systolicref = vitalSigns.SystolicBPreferenceRange.Split('-');
                    var systolicref_min=Math.Round(decimal.Parse(systolicref[0].ToString()));
                    var systolicref_max=Math.Round(decimal.Parse(systolicref[1].ToString()));
                    var systolicref_current=Math.Round(decimal.Parse(vitalSigns.SystolicBP?.ToString()));
                    if(systolicref_min<systolicref_current&&systolicref_max<systolicref_current &&systolicref_current>systolicref_max&&systolicref_current>systolicref_min)
                    {
                        vitalSigns.SystolicBpImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }


                    if(systolicref_current<systolicref_min&&systolicref_current<systolicref_max)
                    {
                        vitalSigns.SystolicBpImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }

                     var diastolicref = vitalSigns.DiastolicBPreferenceRange.Split('-');
                    var diastolicref_min=Math.Round(decimal.Parse(diastolicref[0].ToString()));
                    var diastolicref_max=Math.Round(decimal.Parse(diastolicref[1].ToString()));
                    var diastolicref_current=Math.Round(decimal.Parse(vitalSigns.DiastolicBP?.ToString()));
                    if(diastolicref_min<diastolicref_current&&  diastolicref_max<diastolicref_current && diastolicref_current>diastolicref_max && diastolicref_current>diastolicref_min)
                    {
                        vitalSigns.DiastolicBpImageRange=EmbeddedSourceror.SourceFor("high_icon.png");
                    }


                    if(diastolicref_current<diastolicref_min&&  diastolicref_current<diastolicref_max)
                    {
                        vitalSigns.DiastolicBpImageRange=EmbeddedSourceror.SourceFor("downRange.png");
                    }
                    
                }
                catch (Exception)
                {
                    
                    
                }

                // The icons set above are part of the returned object; vitals whose check never
                // ran keep their default icon.
                return vitalSigns;
            }

            //This should never happen since at this point we know we have relevant 
            //vital signs for visit.

            VitalSigns vitals = new VitalSigns();

            return vitals;
        }



        /// <summary>
        /// Search FHIR Server for observations that match search parameters
        /// </summary>
        /// <returns></returns>
        public async Task<Models.Fhir.Bundle> searchFHIR(SearchParams searchParams)
        {
            // Builds a search from SearchParams. A non-null ObservationType gives an Observation
            // search, with "labs" or "vitals" setting the category; any other value sets no
            // category. A null ObservationType gives a Patient search. Returns null when the
            // request or parse fails.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            string resourceType;

            if (searchParams.ObservationType != null)
            {
                switch (searchParams.ObservationType)
                {
                    case "labs":
                        dictionary.Add("category", "laboratory");
                        break;
                    case "vitals":
                        dictionary.Add("category", "vital-signs");
                        break;
                }
                resourceType = "Observation";
            }
            else
            {
                resourceType = "Patient";
            }

            if (searchParams.FirstName != null)
            {
                // FirstName goes to FHIR "given" and LastName to "name"; personName is used only
                // when first name, last name and id are all null, so "name" is never added twice.
                dictionary.Add("given", searchParams.FirstName);
            }
            if (searchParams.LastName != null)
            {
                dictionary.Add("name", searchParams.LastName);
            }
            if (searchParams.FirstName == null && searchParams.LastName == null && searchParams.PatientID == null)
            {
                dictionary.Add("name", searchParams.personName);
            }

            if (searchParams.PatientID != null)
            {
                // The id filters Patient by its own _id and Observation by subject.
                if (resourceType == "Patient")
                {
                    dictionary.Add("_id", searchParams.PatientID);
                }
                else
                {
                    dictionary.Add("subject", searchParams.PatientID);

                }
            }

            if (searchParams.ObservationCode != null)
            {
                // The code is sent without a system prefix, unlike the lab searches, which add the
                // LOINC system.
                dictionary.Add("code", searchParams.ObservationCode);
            }

            Models.Fhir.Bundle searchResult = null;
            try
            {
                //send our request
                var response = await httpclient.SendAsync(FHIRRequestMessage(resourceType, dictionary));

                //Get result string
                var result = await response.Content.ReadAsStringAsync();

                //Parse returend Bundle JSON
                searchResult = Bundle.FromJson(result);
            }
            catch (Exception e)
            {

                Console.WriteLine(e.Message);
            }
            return searchResult;

        }





        #endregion

        #region Private Methods

        /// <summary>
        /// Keeps the lab rows from the start of the newest lab day onward. For example, a newest
        /// lab at 14:00 on day D keeps the lab rows from 00:00 on day D. An empty list returns a
        /// new empty list; a list with no "laboratory" rows makes Max throw to PullObservations.
        /// </summary>
        private List<ObservationModel> GetLatestLabs(List<ObservationModel> observations)
        {

            if (observations.Count > 0)
            {
                // Find the most recent laboratory date
                DateTime date = observations.Where(c => c.category == "laboratory" ).Max(d => d.dateTime);

                DateTime _searchdate = date.Date;

                // Find laboratory values that occurred on or after the start of the laboratory date
                var latestObs = observations.Where(x => x.dateTime >= _searchdate && (x.category == "laboratory")).ToList();

                return latestObs;
            }

            //This should never happen since at this point we know we have relevant 
            //laboratory values for visit.

            return new List<ObservationModel>();
        }
                #endregion




    }

}
