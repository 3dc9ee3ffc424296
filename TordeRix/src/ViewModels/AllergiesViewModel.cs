/*
 * Loads the current patient's allergy list from the server and exposes it, with two flags for an
 * empty-message view and a list view, as bindable properties. The constructor starts the load on a
 * background task and does not wait for it, so the properties fill in after the instance already
 * exists. GetAllergiesAsync shows a loading indicator and calls the request method, which posts
 * the patient id to "Patient/AllergyIntolerance" and deserializes the body when the status is 200.
 * After a successful load, exactly one of IsShowEmptyMessage and IsShowList is true.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class AllergiesViewModel : BaseViewModel
    {
        /// <summary>
        /// Stays null until a status-200 response is deserialized, so bindings see no list before
        /// the first successful load.
        /// </summary>
        ObservableCollection<Allergy> allergies;
        /// <summary>
        /// Starts as an empty collection, so a binding to ObservationList never sees null unless a
        /// caller assigns null.
        /// </summary>
        ObservableCollection<ObservationModel> _observationList = new ObservableCollection<ObservationModel>();
        /// <summary>
        /// The field initializer copies the static value once, when the instance is built. A later
        /// change to Constant.currentPatient does not reach this view model unless CurrentPatient
        /// is set.
        /// </summary>
        Patient currentPatient = Constant.currentPatient;
        public AllergiesViewModel()
        {
            // Runs on a thread-pool thread and is not awaited. The constructor returns at once,
            // and the property changes arrive later from that thread.
            Task.Run(async () =>
            {
                await GetAllergiesAsync();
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

        #region Public Members

        public ObservableCollection<Allergy> Allergies
        {
            get
            {
                return allergies;
            }
            set
            {
                SetProperty(ref allergies, value);
            }
        }
        bool showAllergies;
        public bool ShowAllergies
        {
            get
            {
                return showAllergies;
            }
            set
            {
                SetProperty(ref showAllergies, value);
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

        /// <summary>
        /// Starts true, with isShowList false, so the empty message shows until a non-empty list
        /// arrives.
        /// </summary>
        bool isShowEmptyMessage = true;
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

        bool isShowList;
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
        #endregion

        #region Command Methods  

        /// <summary>
        /// Returns true only when the server answers 200. Network loss, a bad request or an
        /// exception all return false after the user has been alerted.
        /// </summary>
        async Task<bool> GetAllertiesCommandExicute()
        {
            // Returns before any request is built. GetAllergiesAsync still hides the loading
            // indicator it showed.
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;

            }
            string methodName = string.Empty;
            Rest_Response restResponse = null;
            try
            {
                methodName = "Patient/AllergyIntolerance";
                // Throws when currentPatient is null; the catch below hides the loading
                // indicator and alerts the user.
                var rest_Request = new AllergyRequestModel() { PatientID = currentPatient.PatientId };
                // The final true asks PostData to add the bearer token. PostData catches its own
                // errors and returns the Rest_Response it created, so a failed call reaches the
                // status check below rather than the catch here.
                restResponse = await Webservice.WebService.PostData(rest_Request, methodName, true);

                if (restResponse != null)
                {
                    if (restResponse.status_code == 200)
                    {
                        var response = JsonConvert.DeserializeObject<SubResponseModel<List<Allergy>>>(restResponse.response_body);
                        if (response != null)
                        {
                            // Replaces the whole collection, so the view is notified once instead
                            // of once per item.
                            Allergies = new ObservableCollection<Allergy>(response.result);
                        }
                        // With three allergies, IsShowEmptyMessage becomes false and IsShowList
                        // becomes true. With an empty result, the reverse holds.
                        if (Allergies.Count == 0)
                        {
                            IsShowEmptyMessage = true;
                            this.IsShowList = false;
                        }
                        else
                        {
                            IsShowEmptyMessage = false;
                            this.IsShowList = true;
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
                UserDialogs.Instance.Alert("Bad Request");
            }
            finally
            {
                // Runs on every path out of the try, including the returns inside it.
                UserDialogs.Instance.HideLoading();
            }

            // Reached only after the catch block has alerted the user.
            return false;
        }

        /// <summary>
        /// Brackets the request with the loading indicator and ignores the bool it returns.
        /// </summary>
        async Task GetAllergiesAsync()
        {
            UserDialogs.Instance.ShowLoading();
            await GetAllertiesCommandExicute();
            UserDialogs.Instance.HideLoading();
        }

        #endregion
    }
}
