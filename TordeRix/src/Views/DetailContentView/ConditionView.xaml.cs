/*
 * Shows a list of condition entries through a view model the view creates and keeps in a field.
 * Each row tap toggles that entry's expanded state, colors its label to match, flips its busy flag
 * and fills blank fields with "--". It then swaps in a new collection holding the same items and
 * clears the selection.
 */
using TordeRix.Models;
using TordeRix.ViewModels;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TordeRix.Views.DetailContentView
{
    public partial class ConditionView : ContentView
    {
        ConditionsViewModel v_model;

        public ConditionView()
        {
            InitializeComponent();

            BindingContext = v_model = new ConditionsViewModel();
        }

        private void conditionlist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Null arrives when the selection is reset below, which raises this handler again;
            // that call only falls through to the reset.
            if (e.SelectedItem != null)
            {
                var conditionmodel = (ConditionsModel)e.SelectedItem;

                conditionmodel.LabelColor = Color.FromHex("#EB008B");
                conditionmodel.Expanded = !conditionmodel.Expanded;

                if (conditionmodel.Expanded)
                {
                    conditionmodel.LabelColor = Color.FromHex("#EB008B");
                }
                else
                {
                    conditionmodel.LabelColor = Color.FromHex("#333333");
                }
                conditionmodel.IsBusy = !conditionmodel.IsBusy;

                // Placeholders are written into the model itself, so later taps find these fields
                // non-empty and leave them alone.
                if (string.IsNullOrEmpty(conditionmodel.Category))
                {
                    conditionmodel.Category = "--";
                }
                if (string.IsNullOrEmpty(conditionmodel.Verified))
                {
                    conditionmodel.Verified = "--";
                }
                if (string.IsNullOrEmpty(conditionmodel.Onset))
                {
                    conditionmodel.Onset = "--";
                }
                if (string.IsNullOrEmpty(conditionmodel.Status))
                {
                    conditionmodel.Status = "--";
                }

                var resultDuplicate = v_model.NewTextResultModel.ToList();
                // Clearing before reassigning leaves the old collection empty for anything still
                // holding it.
                v_model.NewTextResultModel.Clear();
                v_model.NewTextResultModel = new ObservableCollection<ConditionsModel>(resultDuplicate);
            }

            // Resetting the selection lets the same row be tapped again to collapse it.
            conditionlist.SelectedItem = null;
        }
    }
}
