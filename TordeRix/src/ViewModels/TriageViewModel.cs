using System.Threading.Tasks;
using TordeRix.Global;
using TordeRix.Models;

namespace TordeRix.ViewModels
{
    /// <summary>
    /// The triage summary of Constant.currentPatient: each section is loaded by the view model of its
    /// patient tab, and the trend charts open through the summary's.
    /// </summary>
    public class TriageViewModel : BaseViewModel
    {
        public SummaryViewModel Summary { get; } = new SummaryViewModel();
        public NotesViewModel Notes { get; } = new NotesViewModel();
        public AllergiesViewModel Allergies { get; } = new AllergiesViewModel();
        public EncounterViewModel Encounters { get; } = new EncounterViewModel();
        public RadiologyViewModel Radiology { get; } = new RadiologyViewModel();
        public ConditionsViewModel Conditions { get; } = new ConditionsViewModel();
        public MedicationViewModel Medications { get; } = new MedicationViewModel();

        public Task VitalsTrendObservationAsync(string PatientId, string ObservationCode)
        {
            return Summary.VitalsTrendObservationAsync(PatientId, ObservationCode);
        }

        LatestLab selectedObservations;
        public LatestLab SelectedObservations
        {
            get { return selectedObservations; }
            set
            {
                // As in SummaryViewModel: a newly selected lab opens its trend chart.
                if (SetProperty(ref selectedObservations, value))
                    Task.Run(() => Summary.TrendObservationAsync(Constant.currentPatient.PatientId, value.ObservationCode));
            }
        }
    }
}
