/*
 * Loads the current patient's conditions from the web service in the background as soon as the
 * view model is built, and exposes them to the view. The constructor starts GetConditionsAsync,
 * which wraps GetConditionCommandExicute in a loading indicator. On an HTTP 200 reply the body is
 * deserialized, regrouped through FHIRTools and published as NewTextResultModel.
 * IsShowEmptyMessage and IsShowList are then set as opposites so the view shows either the empty
 * message or the list. Failures end in an alert and a false result.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using TordeRix.Models;
using TordeRix.Service;
using TordeRix.Webservice;
using TordeRix.Global;

namespace TordeRix.ViewModels
{
    public class ConditionsViewModel : BaseViewModel
    {

        ObservableCollection<ObservationModel> _observationList = new ObservableCollection<ObservationModel>();
        private ObservableCollection<ConditionsModel> newTextResultModel;
        private bool showConditions;
        private bool showTextResults;
        /// <summary>
        /// Copies the reference held by Constant.currentPatient when the instance is created, so
        /// reassigning that global later does not change which patient is queried unless
        /// CurrentPatient is set.
        /// </summary>
        Patient currentPatient = Constant.currentPatient;
        /// <summary>
        /// Starts true so the empty message is visible until a load has completed and chosen
        /// between message and list.
        /// </summary>
        private bool isShowEmptyMessage = true;
        private bool isShowList;

        public ConditionsViewModel()
        {
            // The task is not awaited, so the constructor returns before any data arrives and the
            // property setters run later on a background thread.
            Task.Run(async () =>
            {
                await GetConditionsAsync();
            });
        }

        public ObservableCollection<ObservationModel> ObservationList
        {
            get { return _observationList; }
            set
            {
                SetProperty(ref _observationList, value);
            }
        }
        public ObservableCollection<ConditionsModel> NewTextResultModel
        {
            get { return newTextResultModel; }
            set
            {
                SetProperty(ref newTextResultModel, value);
            }
        }
        public bool ShowConditions
        {
            get { return showConditions; }
            set
            {
                SetProperty(ref showConditions, value);
            }
        }
        public bool ShowTextResults
        {
            get { return showTextResults; }
            set
            {
                SetProperty(ref showTextResults, value);
            }
        }
        public Patient CurrentPatient
        {
            get { return currentPatient; }
            set
            {
                SetProperty(ref currentPatient, value);
            }
        }
        public bool IsShowEmptyMessage
        {
            get { return isShowEmptyMessage; }
            set
            {
                SetProperty(ref isShowEmptyMessage, value); 
            }
        }
        public bool IsShowList
        {
            get { return isShowList; }
            set
            {
                SetProperty(ref isShowList, value); 
            }
        }
        /// <summary>
        /// Hides the indicator after the fetch as well, because the offline early return in
        /// GetConditionCommandExicute happens before its try block and skips that finally.
        /// </summary>
        async Task GetConditionsAsync()
        {
            UserDialogs.Instance.ShowLoading();

            await GetConditionCommandExicute();

            UserDialogs.Instance.HideLoading();
        }
        async Task<bool> GetConditionCommandExicute()
        {

            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }
            string qAtion = string.Empty;
            Rest_Response obj = null;
            try
            {
                // The patient id is appended to the query string, e.g. PatientId 42 gives
                // "Patient/Condition?patientId=42".
                qAtion = $"Patient/Condition?patientId=" + currentPatient.PatientId;
                obj = await WebService.PostData(null, qAtion, true);
                if (obj != null)
                {
                    if (obj.status_code == 200)
                    {
                        var result = JsonConvert.DeserializeObject<SubResponseModel<ObservableCollection<ConditionsModel>>>(obj.response_body);

                        // A null result is replaced by an empty collection, so the Count check
                        // below always has a collection to read.
                        if (result.result != null)
                        {
                            // GroupCondition fills the static FHIRTools.CreateConditionData, which
                            // is read only after the call, so that static value is shared by every
                            // instance that loads conditions.
                            FHIRTools tools = new FHIRTools();
                            tools.GroupCondition(result.result);
                            NewTextResultModel = FHIRTools.CreateConditionData;

                        }
                        else
                        {
                            NewTextResultModel = new ObservableCollection<ConditionsModel>();
                        }
                        // Zero items shows the empty message and hides the list; any other count
                        // does the reverse.
                        if (NewTextResultModel.Count == 0)
                        {
                            IsShowEmptyMessage = true;
                            IsShowList = false;
                        }
                        else
                        {
                            IsShowEmptyMessage = false;
                            IsShowList = true;
                        }

                        return true;
                    }
                    else
                    {
                        UserDialogs.Instance.Alert("Bad Request");
                        return false;
                    }
                }

                UserDialogs.Instance.Alert("Bad Request");
                return false;


            }
            catch (Exception)
            {
                UserDialogs.Instance.HideLoading();
                UserDialogs.Instance.Alert("Bad Request");
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
            return false;
        }

    }
}
