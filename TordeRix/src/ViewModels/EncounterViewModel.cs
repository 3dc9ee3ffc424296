/*
 * Fetches the encounters of the patient captured at construction and exposes them as a bindable
 * FHIR Bundle, with two flags choosing between the list and the empty message. The constructor
 * hands the work to GetEncountersAsync, which wraps GetEncounterCommandExicute in the loading
 * overlay. That method checks connectivity and posts the patient id in the query string. On HTTP
 * 200 it parses the body's inner result as a Bundle and sets the flags. Any other status, a null
 * response or an exception shows a "Bad Request" alert.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.Service;
using TordeRix.Webservice;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TordeRix.Global;
using Patient = TordeRix.Models.Patient;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// Loads the current patient's encounters as a FHIR Bundle and picks whether to show the list
    /// or the empty message.
    /// </summary>
    public class EncounterViewModel :BaseViewModel
    {

        private Bundle encounters;
        ObservableCollection<ObservationModel> observationList = new ObservableCollection<ObservationModel>();
        private bool showEncounters;
        /// <summary>
        /// Captured when the view model is built, just as in the conditions screen.
        /// </summary>
        Patient currentPatient = Constant.currentPatient;
        /// <summary>
        /// Starts true, so the empty message shows until a 200 response with at least one entry
        /// turns it off. This also holds when offline or after a failure.
        /// </summary>
        private bool isShowEmptyMessage = true;
        private bool isShowList;

        /// <summary>
        /// The constructor starts the fetch on a background task and returns right away.
        /// </summary>
        public EncounterViewModel()
        {
            Task.Run(async () =>
            {
                await GetEncountersAsync();
            });
        }
        public ObservableCollection<ObservationModel> ObservationList
        {
            get { return observationList; }
            set
            {
                SetProperty(ref observationList, value);
            }
        }

        public Bundle Encounters
        {
            get { return encounters; }
            set
            {
                SetProperty(ref encounters, value);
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
        public bool ShowEncounters
        {
            get { return showEncounters; }
            set
            {
                SetProperty(ref showEncounters, value);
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
        /// Returns true only for an HTTP 200 response. GetEncountersAsync ignores the result, so
        /// the flags and alerts are the only visible outcome.
        /// </summary>
        private async Task<bool> GetEncounterCommandExicute()
        {
            // Offline, the method returns before the try block, so its finally does not run and
            // the overlay stays up until GetEncountersAsync hides it.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }
            string qAtion = string.Empty;
            Rest_Response obj = null;
            try
            {
                // The patient id is the only input. If currentPatient is null, reading PatientId
                // throws and the catch shows "Bad Request".
                qAtion = $"Patient/SearchEncounter?patientId=" + currentPatient.PatientId;
                obj = await WebService.PostData(null, qAtion, true);

                if (obj != null)
                {
                    if (obj.status_code == 200)
                    {
                        // The service wraps the bundle in a "result" property, and only that inner
                        // object is parsed as FHIR.
                        Bundle resultObject = Bundle.FromJson(JObject.Parse(obj.response_body)["result"].ToString());
                        // A body without a "result" key gives a null token, so ToString throws and
                        // the catch shows "Bad Request". Body text that is not valid JSON makes
                        // Parse throw with the same result.
                        if (resultObject != null)
                        {
                            Encounters = resultObject;

                        }
                        else
                        {
                            // Falls back to a new Bundle so the Entry check below has an object to
                            // read.
                            Encounters = new Bundle();
                        }
                        // When the bundle has no Entry list, both flags keep their earlier values,
                        // so the empty message stays on.
                        if (Encounters.Entry != null)
                        {
                            // For example, a bundle with three entries hides the empty message and
                            // shows the list, while zero entries does the reverse.
                            if (Encounters.Entry.Count == 0)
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

                // Reached only when the service returned no response object.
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
                // Runs on every exit from the try block, including the early returns, so the
                // overlay is hidden whether the fetch succeeds, fails or throws.
                UserDialogs.Instance.HideLoading();
            }
            return false;

        }
        async Task GetEncountersAsync()
        {
            // The overlay is shown before the connectivity check, so on the offline path it is the
            // HideLoading after the await that clears it.
            UserDialogs.Instance.ShowLoading();

            await GetEncounterCommandExicute();

            UserDialogs.Instance.HideLoading();
        }

    }
}
