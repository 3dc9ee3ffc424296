/*
 * Fetches the current patient's diagnostic reports from the web service as a FHIR bundle. It
 * exposes them with two flags that switch the view between the report list and an empty-state
 * message. The fetch starts on a background task from the constructor, so the properties fill in
 * through their setters some time after construction.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.Webservice;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class RadiologyViewModel:BaseViewModel
    {
        private Bundle reports;
        private bool isShowList;
        /// <summary>
        /// Starts true so the empty message shows during loading and after any failure; only a
        /// response whose bundle has a non-null Entry list changes the two flags.
        /// </summary>
        private bool isShowEmptyMessage = true;

        public RadiologyViewModel()
        {
            Task.Run(async () => {
                return await GetRadiologyCommandExicute();
            });
        }

        public Bundle Reports
        {
            get { return reports; }
            set
            {
                SetProperty(ref reports, value);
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
        /// Returns true whenever the service answers 200 and nothing throws, even when the bundle
        /// parses to null and is replaced by an empty one; offline, non-200, null and failing
        /// requests show an alert and return false. The loading indicator is shown inside the try,
        /// so the finally block hides it on every path after that point.
        /// </summary>
        async Task<bool> GetRadiologyCommandExicute()
        {
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }
            try
            {
                UserDialogs.Instance.ShowLoading();
                string url = "Patient/DiagnosticReport?patientId=" + Constant.currentPatient.PatientId;

                Rest_Response responseResult = await WebService.PostData(null, url, true);

                if (responseResult != null)
                {
                    if (responseResult.status_code == 200)
                    {
                      
                        // The bundle sits under the body's "result" key; if the key is missing,
                        // resp is null, ToString throws, and the catch reports "Bad Request".
                        var resp = JObject.Parse(responseResult.response_body)["result"];
                        var response = Bundle.FromJson(resp.ToString());
                        if (response != null)
                        {
                            Reports = response;
                        }
                        else
                        {
                            Reports = new Bundle();
                        }
                        // A null Entry leaves both flags as they were, e.g. on first load the
                        // empty message stays shown and the list hidden.
                        if (Reports.Entry != null)
                        {
                            if (Reports.Entry.Count == 0)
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
