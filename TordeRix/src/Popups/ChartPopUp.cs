/*
 * Shows a popup with one trend chart of observations, either vitals or labs. The constructor makes
 * a new view model as the binding context, hands the given collection to its vital or lab
 * property, and shows only the matching chart and label. The close handler pops the topmost popup.
 */
using TordeRix.Models;
using TordeRix.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChartPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        private ChartPopUpViewModel viewModel;   
        private ObservableCollection<ObservationModel> trendVitals;
        public string graphTitle;
        public ChartPopUp(ObservableCollection<ObservationModel> trendVitals
            , bool isVital, bool isLab)
        {
            InitializeComponent ();
            // The view model has to exist before the branches below, because both store the
            // collection on it.
            BindingContext = viewModel = new ChartPopUpViewModel();
            if (isVital)
            {
                viewModel.TrendVitals = trendVitals;
                chartVital.IsVisible = true;
                Vital.IsVisible = true;            
                chartLab.IsVisible = false;
                Lab.IsVisible = false;
            }
            else
            {
                // This branch runs whenever isVital is false, so the same collection is bound as
                // lab trends.
                viewModel.TrendLabs = trendVitals;
                chartLab.IsVisible = true;
                Lab.IsVisible = true;
                chartVital.IsVisible = false;
                Vital.IsVisible = false;

            }
        }

        private async void Close_Clicked(object sender, EventArgs e)
        {
            // Passing true animates the popup's removal.
            await PopupNavigation.Instance.PopAsync(true);
        }
    }
}
