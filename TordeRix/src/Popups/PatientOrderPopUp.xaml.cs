/*
 * Popup page whose compiled XAML layout is data-bound to the view model passed to its constructor.
 */
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Rg.Plugins.Popup.Pages.PopupPage;

namespace TordeRix.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientOrderPopUp : PopupPage
    {
        public PatientOrderPopUp(PatientOrderViewModel patientOrderViewModel)
        {
            InitializeComponent();
            // Children built by InitializeComponent inherit this context, so their bindings read
            // from the supplied view model.
            this.BindingContext = patientOrderViewModel;
        }
    }
}
