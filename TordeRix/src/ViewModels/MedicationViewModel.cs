/*
 * Fetches the current patient's medications through a FHIR search and exposes them for binding,
 * with two flags that switch the view between the list and an empty-state message. The constructor
 * starts the fetch on a background task without waiting, so the properties fill in later through
 * SetProperty change notifications. A loading dialog is shown while the fetch runs.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.Service;
using Syncfusion.SfChat.XForms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace TordeRix.ViewModels
{
    public class MedicationViewModel : BaseViewModel
    {
        string textResults;
        /// <summary>
        /// The reference is read from Constant.currentPatient once, when the view model is built.
        /// </summary>
        Patient currentPatient = Constant.currentPatient;
        ObservableCollection<MedicationModel> newMedicationtList;
        /// <summary>
        /// Starts true so the empty message shows until the fetch completes.
        /// </summary>
        private bool isShowEmptyMessage = true;
        bool isShowList;
        public MedicationViewModel()
        {
            // Not awaited: the constructor returns before the data arrives, and exceptions from
            // the task are not observed here.
            Task.Run(async () => await GetMedicationsAsync());
        }

        public string TextResults { get => textResults; set => SetProperty(ref textResults, value); }
        public Patient CurrentPatient { get => currentPatient; set => SetProperty(ref currentPatient, value); }
        public ObservableCollection<MedicationModel> NewMedicationtList { get => newMedicationtList; set => SetProperty(ref newMedicationtList, value); }
        public bool IsShowEmptyMessage
        {
            get => isShowEmptyMessage;
            set => SetProperty(ref isShowEmptyMessage, value);
        }
        public bool IsShowList { get => isShowList; set => SetProperty(ref isShowList, value); }


        async System.Threading.Tasks.Task GetMedicationsAsync()
        {
            UserDialogs.Instance.ShowLoading();
            // FHIR MedicationStatement search; GetMedications fills FHIRTools.CreateMedicationData and
            // returns null (leaving that list as it was) when the patient has none.
            TextResults = await new FHIRTools().GetMedications(new SearchParams { PatientID = currentPatient.PatientId });
            // A null result gives an empty collection, which takes the empty-message branch below.
            NewMedicationtList = TextResults != null ? FHIRTools.CreateMedicationData : new ObservableCollection<MedicationModel>();
            if (NewMedicationtList != null)
            {
                if (NewMedicationtList.Count == 0)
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
    }
}
