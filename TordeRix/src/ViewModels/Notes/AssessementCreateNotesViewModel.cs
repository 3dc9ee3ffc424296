/*
 * Notes-creation view model that starts with recording off and the start-recording label, and
 * exposes an add command running the inherited ExecuteCommand with false.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;
using TordeRix.Resources;

namespace TordeRix.ViewModels.Notes
{

    public class AssessementCreateNotesViewModel : BaseNotesViewModel
    {
        private Command _AddTappedCommand;
        public Command ToggleRecordingCommand { get; private set; }
        public bool IsActive => DeviceDisplay.KeepScreenOn;
        public AssessementCreateNotesViewModel()
        {
            IsRecording = false;
            RecordingToggleButtonText = LocalizationEnglishResources.StartRecText;
        }

        public Command AddTappedCommand
        {
            // Built on first read and cached, so every binding shares one Command instance.
            get { return _AddTappedCommand ?? (_AddTappedCommand = new Command(async () => await this.ExecuteCommand(false))); }
        }

        public INavigation Navigation { get; set; }
    }

}
