using System;
using TordeRix.Global;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabsView : ContentView
    {
        LabsViewModel v_model;
        public LabsView()
        {
            InitializeComponent();
            BindingContext = v_model = new LabsViewModel();
            // A voice command (LUISService) hands its labs to the view of the page it opens, the one built last:
            // the views of earlier pages give up their subscription here, and HomePage removes it on appearing.
            MessagingCenter.Unsubscribe<object, Service.LUISResult>("LabProcessLUIS", "LabProcessLUIS");
            MessagingCenter.Subscribe<object, Service.LUISResult>("LabProcessLUIS", "LabProcessLUIS", (s, r) => BindingContext = v_model = new LabsViewModel(r));
        }

        async void Lab_Tapped(object sender, EventArgs e)
        {
            // The row's parameter is its LOINC code; the trend of that lab opens in ChartPopUp.
            await v_model.TrendObservationAsync(Constant.currentPatient.PatientId, Convert.ToString(((TappedEventArgs)e).Parameter));
        }
    }
}
