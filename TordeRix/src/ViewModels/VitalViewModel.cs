/*
 * Loads a patient's vital-sign readings and turns them into date groups of display rows, switching
 * between an empty message and a list. The constructor starts a background load unless
 * Constant.IsSearchNLP is set; then ProcessLUIS fills the same state from a LUISResult and clears
 * the flag. GetVitalsAsync calls GetVitalCommandExicute, which fills VitalList from the web
 * service, then builds Vitals and VitalsgroupDates. VitalsTrendObservationAsync fetches values for
 * one observation code and shows them in a chart popup.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.Resources;
using TordeRix.Service;
using TordeRix.Webservice;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class VitalViewModel : BaseViewModel
    {
        #region Fields 
        ObservableCollection<ObservationModel> vitalList;
        List<GroupDate> vitalsgroupDates;
        /// <summary>
        /// Takes the patient reference held in Constant.currentPatient when this instance is
        /// created; GetVitalCommandExicute reads this field, so the id sent is the one current at
        /// construction unless CurrentPatient is set.
        /// </summary>
        Patient currentPatient = Constant.currentPatient;
        List<ObservationModel> vitals;

        /// <summary>
        /// Starts true so the empty message shows until a load yields at least one date group; a
        /// failed load leaves both flags at their initial values.
        /// </summary>
        private bool isShowEmptyMessage = true;

        private bool isShowList;
        private ObservableCollection<ObservationModel> trendVitals;
        public VitalViewModel()
        {
            if (!Constant.IsSearchNLP)
            {
                // Runs the load on a thread-pool task without waiting, so the constructor returns
                // before any property is filled; when Constant.IsSearchNLP is set nothing is
                // loaded here.
                Task.Run(async () => await GetVitalsAsync());
            }
        }
        #endregion
        #region PublicMethods  

        public ObservableCollection<ObservationModel> VitalList
        {
            get
            {
                return vitalList;
            }
            set
            {
                SetProperty(ref vitalList, value);
            }
        }
        public List<GroupDate> VitalsgroupDates
        {
            get
            {
                return vitalsgroupDates;
            }
            set
            {
                SetProperty(ref vitalsgroupDates, value);
            }
        }

        public List<ObservationModel> Vitals
        {
            get
            {
                return vitals;
            }
            set
            {
                SetProperty(ref vitals, value);
            }
        }
        public Patient CurrentPatient
        {
            get
            {
                return currentPatient;
            }
            set
            {
                SetProperty(ref currentPatient, value);
            }
        }

        public bool IsShowEmptyMessage
        {
            get
            {
                return isShowEmptyMessage;
            }
            set
            {
                SetProperty(ref isShowEmptyMessage, value);
            }
        }

        public bool IsShowList
        {
            get
            {
                return isShowList;
            }
            set
            {
                SetProperty(ref isShowList, value);
            }
        }

        /// <summary>
        /// Returns true only when the service answers with status 200, after storing the result in
        /// VitalList; no connection, a null response, another status or any exception gives an
        /// alert and false.
        /// </summary>
        async Task<bool> GetVitalCommandExicute()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }

            string URL = string.Empty;
            Rest_Response responseModel = null;
            try
            {
                URL = "Patient/SearchVitals" + "?patientId=" + currentPatient.PatientId;
                responseModel = await WebService.PostData(null, URL, true);
                if (responseModel != null)
                {
                    if (responseModel.status_code == 200)
                    {
                        // A null result becomes an empty collection, so VitalList is never null
                        // after a successful call and the caller can call ToList on it.
                        SubResponseModel<List<ObservationModel>> objresp = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(responseModel.response_body);
                        if (objresp.result != null)
                            VitalList = new ObservableCollection<ObservationModel>(objresp.result);
                        else
                            VitalList = new ObservableCollection<ObservationModel>();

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
            catch (Exception )
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert("Bad Request");
            }
            finally

            {
                // Runs on every path, including the returns inside try, so the loading indicator
                // started by the caller is already hidden before the grouping in GetVitalsAsync
                // runs.
                UserDialogs.Instance.HideLoading();
            }
            return false;
        }

        /// <summary>
        /// Shows the loading indicator and fetches; on success rebuilds Vitals, VitalsgroupDates
        /// and the visibility flags, on failure those properties keep their previous values.
        /// </summary>
        private async Task GetVitalsAsync()
        {
            UserDialogs.Instance.ShowLoading();
            List<GroupDate> dates = new List<GroupDate>();

            bool result = await GetVitalCommandExicute();
            if (result)
            {
                Vitals = VitalList.ToList();
                List<List<ObservationModel>> rowDays = new List<List<ObservationModel>>();
                List<Obs> obs;
                ObservationNew observation = new ObservationNew();
                // Groups readings with exactly equal dateTime values; groups come out in the order
                // their first reading appears in the list, not sorted by date.
                foreach (IGrouping<DateTime, ObservationModel> grp in Vitals.ToList().GroupBy(x => x.dateTime))
                {
                    DateTime date = grp.Key;
                    obs = new List<Obs>();
                    var height = 0;
                    int itemCount = 0;
                    foreach (var item in grp)
                    {
                        observation = new ObservationNew();
                        observation.ObservationCode = item.observationCode;
                        observation.ObservationType = item.observationType;
                        observation.ObservationValue = item.observationValue;

                        // Zero-based even rows get the tint and odd rows keep the default, giving
                        // alternating stripes; three readings at one time yield rows 0 and 2
                        // tinted and a group height of 90.
                        if (itemCount % 2 == 0)
                        {
                            observation.AlternateColor = "#F1F8F9";
                        }

                        observation.Units = item.units;
                        obs.Add(new Obs()
                        { observations = observation });
                        height += 30;
                        itemCount++;
                    }
                    dates.Add(new GroupDate()
                    { dateTime = date, obs = obs, height = height });

                }

                VitalsgroupDates = dates;

                // Exactly one of the two flags is true after a successful load: the empty message
                // for zero groups, the list otherwise.
                if (VitalsgroupDates.Count == 0)
                {
                    IsShowEmptyMessage = true;
                    IsShowList = false;
                }
                else
                {
                    IsShowEmptyMessage = false;
                    IsShowList = true;
                }
            }
            UserDialogs.Instance.HideLoading();
        }

        public ObservableCollection<ObservationModel> TrendVitals
        {
            get { return trendVitals; }
            set
            {
                SetProperty(ref trendVitals, value);
            }
        }

        /// <summary>
        /// Queries trend values for one patient and observation code through FHIRTools and pushes a
        /// chart popup only when the values are judged numeric; the loading indicator is hidden on
        /// both branches.
        /// </summary>
        public async Task VitalsTrendObservationAsync(string PatientId, string ObservationCode)
        {
            UserDialogs.Instance.ShowLoading();

            var obj = new SearchParams();
            obj.PatientID = PatientId;
            obj.ObservationCode = ObservationCode;

            FHIRTools newtool = new FHIRTools();
            List<ObservationModel> vitalsList = await newtool.SearchTrendVitals(obj);

            // isnum is overwritten on each pass, so the chart opens when the last value in the
            // list parses as a double; an empty list leaves it false and no popup is pushed.
            var isnum = false;
            foreach (var item in vitalsList)
            {
                isnum = double.TryParse(item.observationValue, out _);
            }
            if (isnum)
            {
                // Only entries whose code equals the requested one are charted, and the filtered
                // set is kept in TrendVitals.
                TrendVitals = new ObservableCollection<ObservationModel>(vitalsList.Where(o => o.observationCode == ObservationCode).ToList());

                ChartPopUp chart = new ChartPopUp(TrendVitals, true, false);
                await PopupNavigation.Instance.PushAsync(chart);
                UserDialogs.Instance.HideLoading();
            }
            else
            {
                UserDialogs.Instance.HideLoading();
            }
        }
        
        public async Task ProcessLUIS(LUISResult luisresult)
        {
            try
            {
                UserDialogs.Instance.ShowLoading();

                List<GroupDate> dates = new List<GroupDate>();
                this.Vitals = luisresult.Vitals;
                List<List<ObservationModel>> rowDays = new List<List<ObservationModel>>();
                List<Obs> obs;
                ObservationNew observation = new ObservationNew();
                // A null Vitals list throws here; the catch still clears the flag and hides the
                // loading indicator, leaving the earlier groups and flags in place.
                foreach (IGrouping<DateTime, ObservationModel> grp in this.Vitals.ToList().GroupBy(x => x.dateTime))
                {
                    DateTime date = grp.Key;
                    obs = new List<Obs>();
                    var height = 0;
                    int itemCount = 0;
                    foreach (var item in grp)
                    {
                        observation = new ObservationNew();
                        observation.ObservationCode = item.observationCode;
                        observation.ObservationType = item.observationType;
                        observation.ObservationValue = item.observationValue;

                        if (itemCount % 2 == 0)
                        {
                            observation.AlternateColor = "#F1F8F9";
                        }

                        observation.Units = item.units;
                        obs.Add(new Obs()
                        { observations = observation });
                        height += 30;
                        itemCount++;
                    }
                    dates.Add(new GroupDate()
                    { dateTime = date, obs = obs, height = height });

                }

                this.VitalsgroupDates = dates;

                if (this.VitalsgroupDates.Count == 0)
                {
                    IsShowEmptyMessage = true;
                    IsShowList = false;
                }
                else
                {
                    IsShowEmptyMessage = false;
                    IsShowList = true;
                }

                // Clearing the flag lets later VitalViewModel instances load from the service
                // again in their constructor.
                Constant.IsSearchNLP = false;
                UserDialogs.Instance.HideLoading();

            }
            catch (Exception)
            {
                Constant.IsSearchNLP = false;
                UserDialogs.Instance.HideLoading();

            }
        }

        #endregion
    }
}
