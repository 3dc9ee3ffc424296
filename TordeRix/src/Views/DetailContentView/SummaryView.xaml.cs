/*
 * Code-behind that builds its own SummaryViewModel as binding context and passes user actions to
 * it. A vitals tap asks the model for a trend using the current patient's id and the tap parameter
 * as text. A lab-list selection becomes the model's selected observation.
 */
using TordeRix.Global;
using TordeRix.Models;
using TordeRix.ViewModels;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.Views.DetailContentView
{
    public partial class SummaryView : ContentView
    {
        SummaryViewModel v_model;
        public SummaryView()
        {
            InitializeComponent();

            BindingContext = v_model = new SummaryViewModel();
        }

        private void BottomTap_OnTapped(object sender, EventArgs e)
        {
        }

        async void LatestVitals_Tapped(object sender, EventArgs e)
        {
            var vital = (Xamarin.Forms.TappedEventArgs)e;

            await v_model.VitalsTrendObservationAsync(Constant.currentPatient.PatientId, Convert.ToString(vital.Parameter));

        }

        void LABS_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                v_model.SelectedObservations = (ObservationModel)e.SelectedItem;
                // Clearing the selection lets the same row be chosen again; the ItemSelected event
                // this raises carries null, which the check above skips.
                LABS.SelectedItem = null;
            }
        }
    }
}
