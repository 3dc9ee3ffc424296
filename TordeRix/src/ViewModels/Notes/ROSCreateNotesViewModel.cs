/*
 * Sets up a notes entry screen on BaseNotesViewModel. Recording starts off with the
 * start-recording caption, IsActive mirrors the device's keep-screen-on state, and
 * AddTappedCommand is created once on first read to call the inherited ExecuteCommand with false.
 */
using TordeRix.Resources;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.ViewModels.Notes
{
    public class ROSCreateNotesViewModel : BaseNotesViewModel
    {
        #region local variables
        Command _AddTappedCommand;
        #endregion
        #region commands
        public Command ToggleRecordingCommand { get; private set; }

        #endregion
        #region properties
        public bool IsActive { get => DeviceDisplay.KeepScreenOn; }
        #endregion

        public ROSCreateNotesViewModel()
        {
            IsRecording = false;
            RecordingToggleButtonText = LocalizationEnglishResources.StartRecText;
        }

        public Command AddTappedCommand => _AddTappedCommand ?? (_AddTappedCommand =
           new Command(async () => await ExecuteCommand(false)));
        public INavigation Navigation { get; set; }
    }
}
