/*
 * View model for a patient search screen. Its bindable properties raise change notifications
 * through OnPropertyChanged, and SearchPatientCommand runs a search with the current SearchText.
 * The search checks connectivity and non-empty input, splits the text into first and last names,
 * posts the parameters to the patient search endpoint, and parses the "result" member of a 200
 * response into a FHIR Bundle stored in SearchResults. Other outcomes show an alert, and the
 * loading indicator is hidden in the finally block whatever the exit path.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json.Linq;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Webservice;
using Xamarin.Forms;
using Bundle = TordeRix.Models.Fhir.Bundle;

namespace TordeRix.ViewModels
{
    public class PatientSearchViewModel : BaseViewModel
    {
        string searchText;

        Bundle searchResults;

        string micText;

        Models.Fhir.Entry selectedPatient;

        ObservableCollection<Patient> patients;

        public Command SearchPatientCommand { get; set; }
        public PatientSearchViewModel()
        {
            // The lambda reads the searchText field when the command executes, not when it is
            // built, so it always searches the latest bound text.
            SearchPatientCommand = new Command(async () => await SearchPatientCommandExicute(searchText));
        }

        public string SearchText
        {
            get { return searchText; }
            set
            {
                searchText = value;
                OnPropertyChanged(nameof(SearchText));
            }
        }

        public Bundle SearchResults
        {
            get { return searchResults; }
            set
            {
                searchResults = value;
                OnPropertyChanged(nameof(SearchResults));
            }
        }


        public string MicText
        {
            get { return micText; }
            set
            {
                micText = value;
                OnPropertyChanged(nameof(MicText));
            }
        }

        public Models.Fhir.Entry SelectedPatient
        {
            get { return selectedPatient; }
            set
            {
                selectedPatient = value;
                OnPropertyChanged(nameof(SelectedPatient));
            }
        } 

        public ObservableCollection<Patient> Patients
        {
            get { return patients; }
            set
            {
                patients = value;
                OnPropertyChanged(nameof(Patients));
            }
        }

        #region Commands

        private async Task SearchPatientCommandExicute(string SearchPatientText)
        {
            // The connectivity check comes before input validation, so an offline user sees only
            // the connectivity alert.
            if (Constant.IsConnected == false)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return;
            }
            string actionUrl = string.Empty;
            Rest_Response responceData = null;

            try
            {
                // This returns before the loading indicator is shown, though the finally block
                // still calls HideLoading.
                if (string.IsNullOrEmpty(SearchPatientText))
                {
                    UserDialogs.Instance.Alert("Please Enter Patient Name");
                    return;
                }
                UserDialogs.Instance.ShowLoading();

                NewSearchParams searchparams = new NewSearchParams();
                searchparams.personName = SearchPatientText;
                // Example: "Mary Ann Smith" gives FirstName "Mary" and LastName "Smith", and the
                // middle word is dropped. "Smith" alone leaves both empty, so only personName
                // carries it. "Mary " splits into "Mary" and "", which leaves LastName empty.
                string[] str = SearchPatientText.Split(' ');
                if (str.Length > 1)
                {
                    searchparams.FirstName = str[0];
                    searchparams.LastName = str[str.Length - 1];
                }
                else
                {
                    searchparams.FirstName = string.Empty;
                    searchparams.LastName = string.Empty;
                }

                actionUrl = "Patient/SearchPatient";
                responceData = await WebService.PostData(searchparams, actionUrl, true);
                if (responceData != null)
                {
                    if (responceData.status_code == 200)
                    {
                        // If the body has no "result" member, the indexer yields null and ToString
                        // throws, which ends in the catch block.
                        var response = JObject.Parse(responceData.response_body)["result"];
                        Console.WriteLine(response);
                        Bundle bundle = Bundle.FromJson(response.ToString());
                        if (bundle != null)
                        {
                            // Setting the property, not the field, raises the change notification
                            // that refreshes bound views.
                            SearchResults = bundle;
                            Console.WriteLine(SearchResults);
                        }
                        else
                        {
                            UserDialogs.Instance.Alert("Bad Request");
                            return;
                        }
                    }
                    else
                    {
                        // Every status other than 200 gets the same alert.
                        UserDialogs.Instance.Alert("Bad Request");
                        return;
                    }
                }
                else
                {
                    UserDialogs.Instance.Alert("Bad Request");
                    return;
                }
            }
            catch (Exception)
            {
                // Exceptions end here with no message to the user.
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                // This runs on every exit, including the early returns after ShowLoading.
                UserDialogs.Instance.HideLoading();
            }
        }
        #endregion

        /// <summary>
        /// Chaining to this() creates SearchPatientCommand before the results are seeded.
        /// </summary>
        public PatientSearchViewModel(Bundle searchresults) : this()
        {
            SearchResults = searchresults;
        }
    }
}
