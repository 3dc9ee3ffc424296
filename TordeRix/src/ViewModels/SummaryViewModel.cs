/*
 * Loads a patient's lab and vital observations for a summary screen, and derives from them the
 * latest values, the lab range flags and the trend charts. The constructor starts GetSummary in
 * the background. GetSummary fetches labs and then vitals through the web service, hands both
 * lists to FHIRTools.PullObservations, and fills the latest-vitals, latest-labs and empty-message
 * properties from the result. Selecting an observation starts a lab-trend search, and numeric
 * results open a chart popup. Every request reads the patient id from Constant.currentPatient, so
 * that must be set before the view model is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using TordeRix.Models;
using System.Threading.Tasks;
using TordeRix.Global;
using Xamarin.Essentials;
using TordeRix.Service;
using System.Runtime.CompilerServices;
using TordeRix.Popups;
using Rg.Plugins.Popup.Services;

using System.Net.Http.Headers;
using System.Net.Http;
using Xamarin.CommunityToolkit.Extensions;
using UserDialogs = Acr.UserDialogs.UserDialogs;
using TordeRix.Webservice;
using Newtonsoft.Json;
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using Microsoft.CognitiveServices.Speech.Transcription;
using System.Threading.Tasks;

namespace TordeRix.ViewModels
{
    public class SummaryViewModel : BaseViewModel
    {
        /// <summary>
        /// The summary load is started without being awaited, so the constructor returns before any
        /// data arrives and the properties fill in later as the requests complete.
        /// </summary>
        public SummaryViewModel()
        {
            Task.Run(async () =>
            {
                await GetSummary();
            });
        }

        #region-----------------Properties--------------------
        //To populate summary module
        ObservableCollection<SummaryModel> _SummaryList = new ObservableCollection<SummaryModel>();
        public ObservableCollection<SummaryModel> SummaryList
        {
            get
            {
                return _SummaryList;
            }
            set
            {
                _SummaryList = value;
                OnPropertyChanged("SummaryList");
            }
        }

        //To Populate Observation tab in the summary module POW
        ObservableCollection<ObservationModel> observationList;
        public ObservableCollection<ObservationModel> ObservationList
        {
            get { return observationList; }
            set { SetProperty(ref observationList, value); }
        }

        //To Populate the info in Vitals Tab POW
        private ObservableCollection<ObservationModel> vitalList;
        public ObservableCollection<ObservationModel> VitalList
        {
            get { return vitalList; }
            set { SetProperty(ref vitalList, value); }
        }

        //To populate Latest Vitals in vitals tab in summary POW
        private VitalSigns latestVitals;
        public VitalSigns LatestVitals
        {
            get { return latestVitals; }
            set { SetProperty(ref latestVitals, value); }
        }
        private DateTime latestLabsDate;
        public DateTime LatestLabsDate
        {
            get { return latestLabsDate; }
            set { SetProperty(ref latestLabsDate, value); }
        }
        private List<ObservationModel> latestLabs;
        public List<ObservationModel> LatestLabs
        {
            get { return latestLabs; }
            set { SetProperty(ref latestLabs, value); }
        }
        private ObservableCollection<ObservationModel> latestLabsList;
        public ObservableCollection<ObservationModel> LatestLabsList
        {
            get { return latestLabsList; }
            set { SetProperty(ref latestLabsList, value); }
        }

        //For Latest Labs Model .. Graphical representation of lab (high/low label in UI)
        private List<LatestLab> latestLab;
        public List<LatestLab> LatestLab
        {
            get { return latestLab; }
            set { SetProperty(ref latestLab, value); }
        }

        /// <summary>
        /// Starts true so the empty message shows until GetSummary finds at least one latest lab.
        /// </summary>
        private bool isShowEmptyMessage = true;

        public bool IsShowEmptyMessage
        {
            get { return isShowEmptyMessage; }
            set { SetProperty(ref isShowEmptyMessage, value); }
        }


        bool isShowList;
        public bool IsShowList
        {
            get { return isShowList; }
            set { SetProperty(ref isShowList, value); }
        }

        ObservationModel selectedObservations;
        public ObservationModel SelectedObservations
        {
            get { return selectedObservations; }
            set
            {
                // SetProperty's result gates the search, so selecting the observation that is
                // already selected starts no new lookup; the lookup runs on the thread pool and is
                // not awaited by the setter.
                if (SetProperty(ref selectedObservations, value))
                {
                    try
                    {
                        Task.Run(async () => { await TrendObservationAsync(Constant.currentPatient.PatientId, value.observationCode); });
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        private ObservableCollection<ObservationModel> trendlabs;
        public ObservableCollection<ObservationModel> TrendLabs
        {
            get { return trendlabs; }
            set { SetProperty(ref trendlabs, value); }
        }

        private ObservableCollection<ObservationModel> trendVitals;
        public ObservableCollection<ObservationModel> TrendVitals
        {
            get { return trendVitals; }
            set { SetProperty(ref trendVitals, value); }
        }
        #endregion --------------------------Properties------------------------

        #region -------------------------Web Service Call Method for pulling Observations and Vitals from FHIR service---------------------
        //Prefer calling methods instead of command
        public async Task GetSummary()
        {
            FHIRTools fhirTools = new FHIRTools();
            await Task.Run(async () =>
            {
                // Proceeds only when the vitals request succeeded, because
                // GetObservationCommandExicute returns the vitals result rather than the lab
                // result.
                if (await GetObservationCommandExicute())
                {
                    (LatestVitals,LatestLabs) = await fhirTools.PullObservations(Constant.currentPatient.PatientId,(observationList ?? new ObservableCollection<ObservationModel>()).ToList(), vitalList.ToList());
                    // PullObservations receives the lab list, or an empty one when none was
                    // loaded, together with the vitals list, and returns the latest vital signs
                    // and latest labs as a pair; a null lab list skips every update below,
                    // including the blood-pressure split.
                    if (LatestLabs != null)
                    {
                        // Builds the range-flagged LatestLab list from the same labs; it contains
                        // no await, so it finishes before the date and list below are set.
                        await CallLatestLabs(latestLabs);
                        // The first lab's dateTime stands for the date of the whole set; with no
                        // labs it falls back to DateTime.MinValue.
                        LatestLabsDate = LatestLabs.FirstOrDefault()?.dateTime ?? default(DateTime);
                        LatestLabsList = new ObservableCollection<ObservationModel>(LatestLabs);
                        // The two flags are always set opposite to each other: an empty lab list
                        // shows the message and hides the list, and any labs do the reverse.
                        if (LatestLabsList.Count == 0)
                        {
                            IsShowEmptyMessage = true;
                            IsShowList = false;
                        }
                        else
                        {
                            IsShowEmptyMessage = false;
                            IsShowList = true;
                        }
                        if (latestVitals != null && LatestVitals.BP != null)
                        {
                            // BP is stored as one string and split on '/', so "120/80" yields
                            // SystolicBP "120" and DiastolicBP "80".
                            var d = LatestVitals.BP.Split('/');
                            LatestVitals.SystolicBP = d[0];
                            LatestVitals.DiastolicBP = d[1];

                        }


                    }
                }
            });

        }

        //To call vitals
        private async Task<bool> GetObservationCommandExicute()
        {

            // When offline, neither request is made and the summary stops here with false.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;

            }
            string requestUrl = string.Empty;
            Rest_Response responseData = null;
            // Every path past the connectivity check goes on to the vitals request, whether the
            // lab call succeeded, returned a non-200 code, returned nothing or threw, and the
            // vitals result becomes this method's result.
            try
            {
                // The observationCode parameter is sent with no value.
                requestUrl = "Patient/SearchlLaboratory?patientId=" + Constant.currentPatient.PatientId + "&observationCode=";
                responseData = await WebService.PostData(null, requestUrl,true);

                if (responseData != null)
                {
                    if (responseData.status_code == 200)
                    {
                        var patientListData = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(responseData.response_body);
                        // A successful response with a null result still replaces ObservationList,
                        // with an empty collection.
                        if (patientListData.result != null)
                        {
                            ObservationList = new ObservableCollection<ObservationModel>(patientListData.result);
                        }
                        else
                        {
                            ObservationList = new ObservableCollection<ObservationModel>();
                        }
                        return await GetVitalCommandExicute();

                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Bad Request");
                    }
                        return await GetVitalCommandExicute();
                }
                else
                {
                    UserDialogs.Instance.Alert("Bad Request");
                }

                    return await GetVitalCommandExicute();


            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
                return await GetVitalCommandExicute();
            }
            finally
            {
                // Runs only after the vitals call awaited in try or catch has completed, so the
                // loading indicator is hidden once both requests are done.
                UserDialogs.Instance.HideLoading();
            }

        }

        private async Task<bool> GetVitalCommandExicute()
        {

            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;

            }
            string requestUrl = string.Empty;
            Rest_Response responseData = null;
            try
            {
                requestUrl = "Patient/SearchVitals?patientId=" + Constant.currentPatient.PatientId;
                responseData = await WebService.PostData(null, requestUrl, true);

                if (responseData != null)
                {
                    // Only a 200 response returns true; a null result in that response still
                    // counts as success and leaves VitalList empty.
                    if (responseData.status_code == 200)
                    {
                        var patientListData = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(responseData.response_body);
                        if (patientListData.result != null)
                        {
                            VitalList = new ObservableCollection<ObservationModel>(patientListData.result);
                        }
                        else
                        {
                            VitalList = new ObservableCollection<ObservationModel>();
                        }
                        return true;

                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Bad Request");
                        return false;
                    }

                }
                else
                {
                    UserDialogs.Instance.Alert("Bad Request");
                    return false;
                }



            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
            // Reached only after an exception, so a failed request also yields false.
            return false;
        }

        //Calling Trend API to get observation trend POW
        public async Task VitalsTrendObservationAsync(string PatientId, string ObservationCode)
        {
            UserDialogs.Instance.ShowLoading();
            SearchParams searchparams = new SearchParams();
            searchparams.PatientID = PatientId;
            searchparams.ObservationCode = ObservationCode;
            FHIRTools fhirTools = new FHIRTools();
            List<ObservationModel> data = await fhirTools.SearchTrendVitals(searchparams);
            // isNum is overwritten on each pass, so after the loop it reflects only the last item:
            // values "5.1" then "pending" show the alert, while "pending" then "5.1" open the
            // chart, and an empty result leaves it false.
            bool isNum = false;
            foreach (ObservationModel item in data)
            {
                isNum = double.TryParse(item.observationValue, out double number);
            }
            if (isNum)
            {
                // Items are filtered to the requested code only here, so the numeric check above
                // also looked at any other codes returned.
                TrendVitals = new ObservableCollection<ObservationModel>(data.Where(o => o.observationCode == ObservationCode).ToList());
                // Unlike TrendObservationAsync, this pushes the popup without posting to the UI
                // thread, and it passes the two flags in the reverse order from the lab chart.
                ChartPopUp showVitalsInfo = new ChartPopUp(TrendVitals, true, false);
                await PopupNavigation.Instance.PushAsync(showVitalsInfo);
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                UserDialogs.Instance.Alert("No available Trends");
                UserDialogs.Instance.HideLoading();
            }
        }
        //Calling API Trend API to get observation trend POW
        public async Task TrendObservationAsync(string PatientId, string ObservationCode)
        {
            // Started from the SelectedObservations setter on a thread-pool thread; the catch
            // hides the loading indicator if the search or the popup setup throws.
            try
            {
                UserDialogs.Instance.ShowLoading();
                SearchParams searchparams = new SearchParams();
                searchparams.PatientID = PatientId;
                searchparams.ObservationCode = ObservationCode;
                FHIRTools fhirTools = new FHIRTools();
                List<ObservationModel> data = await fhirTools.SearchTrendLabs(searchparams);
                bool isNum = false;
                foreach (ObservationModel item in data)
                {
                    isNum = double.TryParse(item.observationValue, out double number);
                }
                // Follows the same last-item rule for isNum as VitalsTrendObservationAsync.
                if (isNum == true)
                {
                    TrendLabs = new ObservableCollection<ObservationModel>(data.Where(o => o.observationCode == ObservationCode).ToList());
                    ChartPopUp showLabChartInfo = new ChartPopUp(TrendLabs, false, true);
                    // The push is posted to the UI thread because this method runs on a
                    // thread-pool thread when the setter starts it.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await PopupNavigation.Instance.PushAsync(showLabChartInfo);
                    });

                    UserDialogs.Instance.HideLoading();

                }
                else
                {
                    UserDialogs.Instance.Alert("No available Trends");
                    UserDialogs.Instance.HideLoading();
                }
            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            

        }

        //To convert information in observation Tab to Labs - Graphical representation of labs in observation Tab POW
        public async Task CallLatestLabs(List<ObservationModel> data)
        {
            // Produces one LatestLab per input item, in the same order, copying code, type, value,
            // range and units; RangeLevel is added only when a range exists and both it and the
            // value parse.
            LatestLab latestlab = null;
            List<LatestLab> latestlabList = new List<LatestLab>();
            foreach (ObservationModel item in data)
            {
                latestlab = new LatestLab();
                latestlab.ObservationCode = item.observationCode;
                latestlab.ObservationType = item.observationType;
                latestlab.ObservationValue = item.observationValue;
                latestlab.referenceRange = item.referenceRange;
                latestlab.Units = item.units;
                #region
                // A range of "-" marks a missing range, so no level is set.
                if (item.referenceRange != "-")
                {
                    var result = item.referenceRange;
                    // A range without '-' gives a one-element array, so reading RangeVal[1] throws
                    // and is caught below; like a non-numeric bound or value, this leaves the
                    // level unset.
                    string[] RangeVal = result.Split('-');
                    try
                    {
                        // Values are compared without rounding, e.g. against a range of "3.5-5.1"
                        // a value of 5.4 is flagged High.
                        Decimal firstvalue = Decimal.Parse(RangeVal[0].ToString());
                        Decimal secondvalue = Decimal.Parse(RangeVal[1].ToString());
                        Decimal actualValue = Decimal.Parse(item.observationValue);
                        // Comparing against both bounds makes the result independent of their
                        // order; a value inside the range or equal to a bound sets neither level,
                        // so 4.0 or 5.1 against "3.5-5.1" leaves RangeLevel unset.
                        if (actualValue > secondvalue && actualValue > firstvalue)
                        {
                            latestlab.RangeLevel = "High";
                        }
                        // For example, 2.9 against "3.5-5.1" is below both bounds and is flagged
                        // Low.
                        if (actualValue < firstvalue && actualValue < secondvalue)
                        {
                            latestlab.RangeLevel = "Low";
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                #endregion
                latestlabList.Add(latestlab);
            }
            // Assigned once after the loop, so the bound view receives the complete list in one
            // change.
            LatestLab = latestlabList;
        }
        #endregion
    }
}
