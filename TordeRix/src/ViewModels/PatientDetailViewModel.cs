/*
 * Empty view model for the patient detail screen, holding no state or behaviour.
 */
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class PatientDetailViewModel : BaseViewModel
    {
        public PatientDetailViewModel()
        {
        }
    }
}
