/*
 * Screen view model for creating a note. It starts with dictation off and exposes lazily built
 * commands that call the base class's save for the HPI section and its popup method.
 */
using System;
using System.Collections.Generic;
using TordeRix.Models;
using Xamarin.Forms;
using TordeRix.Webservice;
using TordeRix.Resources;
using Acr.UserDialogs;
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Popups.Notes;
using Microsoft.CognitiveServices.Speech;
using Xamarin.Essentials;
using Microsoft.AppCenter.Analytics;
using TordeRix.Service;
using TordeRix.Models.Notes;

namespace TordeRix.ViewModels.Notes
{
    public class CreateNotesViewModel : BaseNotesViewModel
    {

        /// <summary>
        /// Sets the mic button label to its start text so the button reads correctly before any
        /// recording.
        /// </summary>
        public CreateNotesViewModel()
        {
            IsRecording = false;
            RecordingToggleButtonText = LocalizationEnglishResources.StartRecText;
        }
        public Command ToggleRecordingCommand { private set; get; }
        Command _FinalizedNotesToChartCommand;
        Command _AddTappedCommand;
        List<NotesListModel> _Noteslist = new List<NotesListModel>();
        /// <summary>
        /// Reports the device's KeepScreenOn setting, which ToggleRecording turns on while
        /// dictating. It raises no change notification.
        /// </summary>
        public bool IsActive
        {
            get { return DeviceDisplay.KeepScreenOn; }
        }

        public List<NotesListModel> Noteslist
        {
            set
            {
                _Noteslist = value;
                OnPropertyChanged("Noteslist");
            }
            get => _Noteslist;
        }

        /// <summary>
        /// Built on first access and reused afterwards. It always saves the HPI section.
        /// </summary>
        public Command FinalizedNotesToChartCommand
        {
            get
            {
                return _FinalizedNotesToChartCommand ?? (_FinalizedNotesToChartCommand = new Command(
                async () => await ExecuteFinalizedNotesToChart(NotesSection.HPI)));
            }
        }


        /// <summary>
        /// Built on first access. It opens the popup in non-preview mode, which stops dictation
        /// first.
        /// </summary>
        public Command AddTappedCommand
        {
            get
            {
                return _AddTappedCommand ?? (_AddTappedCommand = new Command(
                     async () => await ExecuteCommand()));
            }
        }
        public Xamarin.Forms.INavigation Navigation { get; set; }
    }
}
