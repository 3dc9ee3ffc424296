using System;
using TordeRix.Global;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VitalView : ContentView
    {
        VitalViewModel v_model;
        public VitalView()
        {
            InitializeComponent();
            BindingContext = v_model = new VitalViewModel();
            // A voice command (LUISService) hands its vitals to the view of the page it opens, the one built last:
            // the views of earlier pages give up their subscription here, and HomePage removes it on appearing.
            MessagingCenter.Unsubscribe<object, Service.LUISResult>("VitalProcessLUIS", "VitalProcessLUIS");
            MessagingCenter.Subscribe<object, Service.LUISResult>("VitalProcessLUIS", "VitalProcessLUIS", async (s, r) => await v_model.ProcessLUIS(r));
        }

        async void Vital_Tapped(object sender, EventArgs e)
        {
            // The row's parameter is its LOINC code; the trend of that vital opens in ChartPopUp.
            await v_model.VitalsTrendObservationAsync(Constant.currentPatient.PatientId, Convert.ToString(((TappedEventArgs)e).Parameter));
        }
    }
}
