/*
 * Code-behind for a medication list that uses a new MedicationViewModel as its binding context.
 * Selecting a row toggles that item's expanded state and label color, then rebuilds the view
 * model's list from the same items.
 */
using TordeRix.CustomControls;
using TordeRix.Models;
using TordeRix.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace TordeRix.Views.DetailContentView
{
    public partial class MedicationView
    {
        MedicationViewModel vm;

        public MedicationView()
        {
            InitializeComponent();
            BindingContext = vm = new MedicationViewModel();
           
        }


        public void OnTapGestureRecognizerTapped(object sender, EventArgs e)
        {
            this.IsEnabled = true;
        }

        void conditionlist_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // The cast expects every list item to be a MedicationModel.
                var c = (MedicationModel)e.SelectedItem;

                c.LabelColor = Xamarin.Forms.Color.FromHex("#EB008B");
                c.Expanded = !c.Expanded;
                if (c.Expanded)
                {
                    c.LabelColor = Xamarin.Forms.Color.FromHex("#EB008B");
                }
                else {
                    c.LabelColor = Xamarin.Forms.Color.FromHex("#333333");
                }
                // The items are copied first because Clear empties the collection being read; the
                // new collection holds the same, now updated, items.
                List<MedicationModel> Clonedlist = vm.NewMedicationtList.ToList();
                vm.NewMedicationtList.Clear();
                vm.NewMedicationtList = new System.Collections.ObjectModel.ObservableCollection<MedicationModel>(Clonedlist);
            }
            // Clearing the selection raises ItemSelected again with a null item, which the null
            // check skips, and it lets the same row be tapped again.
            conditionlist.SelectedItem = null;
        }
    }

}
