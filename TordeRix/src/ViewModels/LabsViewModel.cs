/*
 * Loads a patient's lab observations and groups them by timestamp into GroupDate rows for display.
 * The data comes either from a web request or from a LUIS result passed to the constructor. The
 * parameterless constructor starts GetLabsAsync, unless Global.Constant.IsSearchNLP is set;
 * GetLabsAsync calls GetObservationCommandExicute to fill ObservationList and then builds
 * LabgroupDates from it. The LUISResult constructor starts ProcessLUIS instead, which builds the
 * same grouping from luisresult.Labs and clears IsSearchNLP. Both paths set IsShowList and
 * IsShowEmptyMessage together, while TrendObservationAsync separately fetches one code's history
 * for a chart popup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Models;
using TordeRix.Popups;
using TordeRix.Service;
using TordeRix.Webservice;
using static Acr.UserDialogs.UserDialogs;


namespace TordeRix.ViewModels
{
    public class LabsViewModel : BaseViewModel
    {
        private ObservableCollection<ObservationModel> trendlabs;
        private ObservableCollection<GroupDate> labgroupDates;
        private List<ObservationModel> labs;
        /// <summary>
        /// Captured from Global.Constant.currentPatient when the view model is created; its
        /// PatientId builds the request URL, and reassigning the global afterwards does not change
        /// this field.
        /// </summary>
        private Patient currentPatient = Global.Constant.currentPatient;
        private ObservableCollection<ObservationModel> observationList;
        private bool isShowList;
        /// <summary>
        /// Starts true so the empty message is visible until a load completes.
        /// </summary>
        private bool isShowEmptyMessage = true;

        public LabsViewModel()
        {
            // When a natural-language search is pending, the LUIS constructor supplies the data,
            // so the web fetch is skipped.
            if (!Global.Constant.IsSearchNLP)
            {
                // The load runs on a task that is not awaited, so the constructor returns before
                // data arrives and the bound properties update later through SetProperty.
                Task.Run(async () =>
                {
                    await GetLabsAsync();
                });
            }
        }

        public LabsViewModel(LUISResult luisresult)
        {
            Task.Run(async () =>
            {
                await ProcessLUIS(luisresult);
            });
        }

        public ObservableCollection<ObservationModel> TrendLabs
        {
            get => trendlabs;
            set => SetProperty(ref trendlabs, value);
        }

        public Patient CurrentPatient
        {
            get => currentPatient;
            set => SetProperty(ref currentPatient, value);
        }

        public ObservableCollection<GroupDate> LabgroupDates
        {
            get => labgroupDates;
            set => SetProperty(ref labgroupDates, value);
        }

        public List<ObservationModel> Labs
        {
            get => labs;
            set => SetProperty(ref labs, value);
        }

        public ObservableCollection<ObservationModel> ObservationList
        {
            get => observationList;
            set => SetProperty(ref observationList, value);
        }

        public bool IsShowEmptyMessage
        {
            get => isShowEmptyMessage;
            set => SetProperty(ref isShowEmptyMessage, value);
        }

        public bool IsShowList
        {
            get => isShowList;
            set => SetProperty(ref isShowList, value);
        }

         /// <summary>
         /// Fetches observations, then builds one GroupDate per distinct dateTime, keeping only
         /// entries whose value parses as a double.
         /// </summary>
         private async Task GetLabsAsync()
        {
            Instance.ShowLoading();
            var groupDates = new ObservableCollection<GroupDate>();
            var add = new ObservationNew();
            var x = add.ObservationCode;


            await GetObservationCommandExicute();
            // If the fetch failed before ObservationList was ever assigned, observationList is
            // null, so an empty collection is used and the empty message ends up shown.
            Labs = new List<ObservationModel>(observationList ?? new ObservableCollection<ObservationModel>());
             IEnumerable<IGrouping<DateTime, ObservationModel>> query;
            var grouObservations = new List<List<ObservationModel>>();
            // Groups come out in order of first appearance: items at 9:00, 10:00, 9:00 give a 9:00
            // group with two items, then a 10:00 group.
            query = from item in Labs.ToList()
                    group item by item.dateTime;
            List<Obs> list;
            ObservationNew _ObservationNew = new ObservationNew();

            foreach (IGrouping<DateTime, ObservationModel> group in query)
            {
                var datetime = group.Key;
                list = new List<Obs>();
                int height = 0;
                int index = 0;
                foreach (ObservationModel data in group)
                {
                    _ObservationNew = new ObservationNew();
                    _ObservationNew.ObservationCode = data.observationCode;
                    _ObservationNew.ObservationType = data.observationType;
                    _ObservationNew.ObservationValue = data.observationValue;
                    _ObservationNew.Units = data.units;
                    // index counts every item in the group, including ones dropped below, so
                    // striping follows position in the raw group. If the second of three items is
                    // non-numeric, items one and three are both striped and end up adjacent.
                    if (index % 2 == 0)
                    {
                        _ObservationNew.AlternateColor = "#F1F8F9";
                    }

                    // This parse decides whether the row is kept: "5.4" is added, while text such
                    // as "Positive" is skipped.
                    var result = double.TryParse(data.observationValue, out var number);

                    try
                    {
                        if (result)
                        {
                            // Runs only for values double accepted; a value like "1e5" passes
                            // double.TryParse but decimal.Parse rejects the exponent, so it
                            // reaches the catch and gets an empty referenceRange.
                            Math.Round(decimal.Parse(data.observationValue));
                        }
                         _ObservationNew.ShowColor =  System.Drawing.Color.SkyBlue;
                    }
                    catch (Exception)
                    {
                        _ObservationNew.ShowColor = System.Drawing.Color.SkyBlue;
                        _ObservationNew.referenceRange = "";
                     }
                    if (result)
                    {
                        list.Add(new Obs() { observations = _ObservationNew });
                        // Height grows by 42 per kept row: three numeric values give a group
                        // height of 126.
                        height += 42;
                    }
                    index++;
                }
                // A group whose values are all non-numeric is still added, with an empty obs list
                // and height 0, and it counts toward LabgroupDates.Count.
                groupDates.Add(new GroupDate() { dateTime = datetime, obs = list, height = height });
            }
            LabgroupDates = groupDates;
            // The two flags are always set as a pair, so exactly one of the list or the empty
            // message is visible.
            if (LabgroupDates.Count == 0)
            {
                IsShowEmptyMessage = true;
                IsShowList = false;
            }
            else
            {
                IsShowEmptyMessage = false;
                IsShowList = true;
            }
            Instance.HideLoading();
        }

         /// <summary>
         /// Returns true only after a 200 response. With no connection it alerts and returns false
         /// before the try, without touching ObservationList. A null result, a non-200 status or
         /// any exception, including a deserialization failure, shows "Bad Request" and returns
         /// false. The finally block hides the loading indicator on every path through the try,
         /// including the successful return.
         /// </summary>
         private async Task<bool> GetObservationCommandExicute()
        {
            if (!Global.Constant.IsConnected)
            {
                await Instance.AlertAsync("Internet not available");
                return false;
            }
            var api_slug = string.Empty;
            Rest_Response result = null;
            try
            {
                // observationCode is left empty in the query string; if currentPatient is null,
                // the property access throws inside the try and ends in the "Bad Request" alert.
                api_slug = "Patient/SearchlLaboratory?patientId=" + currentPatient.PatientId + "&observationCode=";

                result = await WebService.PostData(null, api_slug, true);
                if (result != null)
                {
                    if (result.status_code == 200)
                    {
                        // A null result list becomes an empty collection, so a successful call
                        // never leaves ObservationList null.
                        var content = JsonConvert.DeserializeObject<SubResponseModel<List<ObservationModel>>>(result.response_body);
                        if (content.result != null)
                            ObservationList = new ObservableCollection<ObservationModel>(content.result);
                        else
                            ObservationList = new ObservableCollection<ObservationModel>();
                        Instance.HideLoading();
                        return true;
                    }
                    else
                    {
                        Instance.Alert("Bad Request");
                    }
                }
                else
                {
                    Instance.Alert("Bad Request");
                }
            }
            catch (Exception ex)
            {
                Instance.HideLoading();
                Instance.Alert("Bad Request");
            }
            finally
            {
                Instance.HideLoading();
            }
            return false;
        }

        /// <summary>
        /// Loads the history for one observation code through FHIRTools and opens a chart popup
        /// when the values are numeric; otherwise it alerts that no trends are available.
        /// </summary>
        public async Task TrendObservationAsync(string PatientId, string ObservationCode)
        {
            Instance.ShowLoading();
            var param = new SearchParams
            {
                PatientID = PatientId,
                ObservationCode = ObservationCode,
            };

            var SearchTrend = new FHIRTools();
            var Trends = await SearchTrend.SearchTrendLabs(param);
            // Overwritten on each pass, so after the loop it reflects only whether the last
            // trend's value parses as a double; an empty Trends leaves it false.
            var IsTrendExist = false;
            foreach (var trend in Trends)
            {
                var result = double.TryParse(trend.observationValue, out var number);
                IsTrendExist = result;
            }
            if (IsTrendExist)
            {
                // Only trends whose code equals the requested code reach the chart, even if the
                // search returned others.
                TrendLabs = new ObservableCollection<ObservationModel>(Trends.Where(o => o.observationCode == ObservationCode).ToList());
                var popup = new ChartPopUp(TrendLabs, false, true);
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(popup);
                Instance.HideLoading();
            }
            else
            {
                Instance.Alert("No available Trends");
                Instance.HideLoading();
            }
        }

        /// <summary>
        /// Builds the same date grouping as GetLabsAsync, but from luisresult.Labs. The whole body
        /// is wrapped so any failure, such as a null Labs list, only hides the loading indicator
        /// and clears the search flag.
        /// </summary>
        public async Task ProcessLUIS(LUISResult luisresult)
        {
            try
            {
                Instance.ShowLoading();
                var groupDates = new ObservableCollection<GroupDate>();
                Labs = luisresult.Labs;
                var grouObservations = new List<List<ObservationModel>>();
                var query = from item in Labs.ToList()
                            group item by item.dateTime;
                List<Obs> list;
                ObservationNew _ObservationNew = new ObservationNew();

                foreach (IGrouping<DateTime, ObservationModel> group in query)
                {
                    var datetime = group.Key;
                    list = new List<Obs>();
                    int height = 0;
                    int index = 0;
                    foreach (ObservationModel data in group)
                    {
                        _ObservationNew = new ObservationNew();
                        _ObservationNew.ObservationCode = data.observationCode;
                        _ObservationNew.ObservationType = data.observationType;
                        _ObservationNew.ObservationValue = data.observationValue;
                        _ObservationNew.Units = data.units;
                        if (index % 2 == 0)
                        {
                            _ObservationNew.AlternateColor = "#F1F8F9";
                        }

                        var result = double.TryParse(data.observationValue, out var number);

                        try
                        {                            
                            // Unlike GetLabsAsync, the decimal parse runs for every value, so text
                            // values throw into the catch and get an empty referenceRange; they
                            // are still dropped below because result is false.
                            Math.Round(decimal.Parse(data.observationValue));
                            _ObservationNew.ShowColor = System.Drawing.Color.SkyBlue;
                        }
                        catch (Exception)
                        {
                            _ObservationNew.ShowColor = System.Drawing.Color.SkyBlue;
                            _ObservationNew.referenceRange = "";
                        } 
                        if (result)
                        {
                            list.Add(new Obs() { observations = _ObservationNew });
                            height += 42;
                        }
                        index++;
                    }
                    groupDates.Add(new GroupDate() { dateTime = datetime, obs = list, height = height });
                }
                LabgroupDates = groupDates;
                if (LabgroupDates.Count == 0)
                {
                    IsShowEmptyMessage = true;
                    IsShowList = false;
                }
                else
                {
                    IsShowEmptyMessage = false;
                    IsShowList = true;
                }
                Instance.HideLoading();
                // Clearing the flag on both the success and failure paths lets the next
                // parameterless LabsViewModel fetch from the web service again.
                Global.Constant.IsSearchNLP = false;
            }
            catch (Exception ex)
            {
                Instance.HideLoading();
                Global.Constant.IsSearchNLP = false;
            }
        }
    }
}
