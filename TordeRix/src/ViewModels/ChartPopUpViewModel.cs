/*
 * Holds two bindable observation collections, TrendVitals and TrendLabs, for a chart popup. The
 * constructor leaves both null until a caller assigns them, and each assignment goes through
 * BaseViewModel's SetProperty.
 */
using Newtonsoft.Json;
using TordeRix.Global;
using TordeRix.Models;
using Rg.Plugins.Popup.Extensions;
using System.Collections.ObjectModel;

namespace TordeRix.ViewModels
{
    public class ChartPopUpViewModel : BaseViewModel
    {
        ObservableCollection<ObservationModel> trendVitals;
        ObservableCollection<ObservationModel> trendlabs;
        public ChartPopUpViewModel()
        {

        }

        #region Public Members
        public ObservableCollection<ObservationModel> TrendVitals
        { 
            get
            {
                return trendVitals;
            }
            set
            {
                SetProperty(ref trendVitals, value);
            }
        }
        public ObservableCollection<ObservationModel> TrendLabs
        { 
            get
            {
                return trendlabs;
            }
            set
            {
                SetProperty(ref trendlabs, value);
            }
        }

        #endregion
    }
}
