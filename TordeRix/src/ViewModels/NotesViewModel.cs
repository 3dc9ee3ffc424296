/*
 * Loads the current patient's clinical notes as a FHIR Bundle when constructed and exposes flags
 * that switch the screen between the notes list and an empty message. The constructor starts
 * GetNotesAsync on a background task without waiting for it, so Notes and the flags are filled in
 * later. GetNotesAsync wraps the request in the loading dialog and sets ShowNotes when it ends,
 * whatever the outcome. The patient is taken from Constant.currentPatient once, when the view
 * model is created.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Models.Fhir;
using TordeRix.Resources;
using TordeRix.Views;
using TordeRix.Webservice;
using Xamarin.Forms;
using Patient = TordeRix.Models.Patient;

namespace TordeRix.ViewModels
{
    public class NotesViewModel : BaseViewModel
    { 
        #region Constructors

        /// <summary>
        /// Field initialisers, including currentPatient, run before this body, so the background
        /// fetch sees the patient already set.
        /// </summary>
        public NotesViewModel()
        {
            Task.Run(async () => await GetNotesAsync());
        }
        #endregion

        public bool ShowNotes
        {
            get { return showNotes; }
            set
            {
                SetProperty(ref showNotes, value);
            }
        }
        private bool showNotes;

        public Patient CurrentPatient
        {
            get { return currentPatient; }
            set
            {
                SetProperty(ref currentPatient, value);
            }
        }
        /// <summary>
        /// Copied at construction; a later change to Constant.currentPatient does not reach this
        /// instance unless CurrentPatient is set.
        /// </summary>
        private Patient currentPatient = Constant.currentPatient;

        public Bundle Notes
        {
            get { return notes; }
            set
            {
            SetProperty(ref notes, value);
            }
        }
        private Bundle notes;


        public ObservableCollection<ObservationModel> ObservationList
        {
            get { return _observationList; }
            set
            {
                SetProperty(ref _observationList, value);
            }
        }
        private ObservableCollection<ObservationModel> _observationList = new ObservableCollection<ObservationModel>();

        public bool IsShowEmptyMessage
        {
            get { return isShowEmptyMessage; }
            set
            {
                SetProperty(ref isShowEmptyMessage, value);
            }
        }
        /// <summary>
        /// Defaults to showing the empty message, which also remains if the response carries no
        /// Entry list.
        /// </summary>
        private bool isShowEmptyMessage = true;

        public bool IsShowList
        {
            get { return isShowList; }
            set
            {
                SetProperty(ref isShowList, value);
            }
        }
        private bool isShowList;

        #region Private Functions 
        /// <summary>
        /// GetNotesAsync
        /// </summary>
        /// <returns></returns>
        private async Task GetNotesAsync()
        {
            UserDialogs.Instance.ShowLoading();

            await GetNotesCommandExicute();
            // Set true after the request ends, whether it succeeded or not.
            ShowNotes = true;

            UserDialogs.Instance.HideLoading();
        }
        /// <summary>
        /// GetNotesCommandExicute
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetNotesCommandExicute()
        {
            // check internet connection first
            if (!Constant.IsConnected)
            {
                await UserDialogs.Instance.AlertAsync("Internet not available");
                return false;
            }

            string URL = string.Empty;
            Rest_Response resultResponse = null;

            try
            {

                // The request is a POST with no body; the patient id travels in the query string.
                URL = "Patient/DocumentReference?patientId=" + currentPatient.PatientId;

                // call web service
                resultResponse = await WebService.PostData(null, URL , true);

                if (resultResponse != null)
                {
                    if (resultResponse.status_code == 200)
                    {
                      
                        // Only the result property of the response envelope holds the Bundle; it
                        // is turned back into JSON text and handed to Bundle.FromJson.
                        dynamic dynamicJson = Newtonsoft.Json.Linq.JObject.Parse(resultResponse.response_body);
                        var result = dynamicJson["result"];
                        Bundle bundle = Bundle.FromJson(result.ToString());
                        // A null parse result is replaced by an empty Bundle, so Notes is not left
                        // null after a 200 response.
                        if(bundle !=null)
                        {
                            this.Notes = bundle;
                        }
                        else
                        {
                            this.Notes = new Bundle();
                        }

                        // With a null Entry neither flag changes, leaving the defaults or the
                        // previous state; with one or more entries the list replaces the empty
                        // message.
                        if (this.Notes.Entry != null)
                        {
                            if (this.Notes.Entry.Count == 0)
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

                        // True is returned only on this path; no connection, a non-200 status, a
                        // null response or an exception all end in false.
                        return true;
                    }
                    else                       
                        UserDialogs.Instance.Alert("Bad Request");

                   
                }
                else
                    UserDialogs.Instance.Alert("Bad Request");

            }
            catch (Exception ex)
            {
                UserDialogs.Instance.HideLoading();
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }

            return false;
        }
        #endregion
    }
}
