using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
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
        Patient currentPatient = Constant.currentPatient;
        ObservableCollection<MedicationModel> newMedicationtList;
        private bool isShowEmptyMessage = true;
        bool isShowList;
        public MedicationViewModel()
        {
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
            SubResponseModel<List<MedicationModel>> response = JsonConvert.DeserializeObject<SubResponseModel<List<MedicationModel>>>("{'statusCode': 200,'result': [\n" +
                "                            {\n" +
                "                                        'id': 0,\n" +
                "                              'name': '3 ML insulin glargine 100 UNT/ML Pen Injector',\n" +
                "                              'dosage': 'Inject 5 Units under the skin daily at bedtime.',\n" +
                "                              'source': null,\n" +
                "                              'dateAsserted': '3/22/2021 3:10:11 AM',\n" +
                "                              'status': 'active',\n" +
                "                              'effectiveStart': '03/22/2011',\n" +
                "                              'effectiveEnd': null\n" +
                "                            },\n" +
                "                            {\n" +
                "                                        'id': 0,\n" +
                "                              'name': '3 ML insulin aspart, human 100 UNT/ML Pen Injector',\n" +
                "                              'dosage': 'Inject 4 units under the skin with daily lunch and dinner.',\n" +
                "                              'source': null,\n" +
                "                              'dateAsserted': '3/22/2021 3:10:11 AM',\n" +
                "                              'status': 'active',\n" +
                "                              'effectiveStart': '03/22/2011',\n" +
                "                              'effectiveEnd': null\n" +
                "                            }\n" +
                "                          ],\n" +
                "                          'responseMessage': 'Success'\n" +
                "             }");

            NewMedicationtList = new ObservableCollection<MedicationModel>(response.result);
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
