/*
 * A Xamarin.Forms content view binds to a new AllergiesViewModel and reacts to taps and list
 * selections on Allergy items. Both handlers flip the item's Expanded and IsBusy flags together,
 * then pick the label color from the new Expanded value. Selecting an item also fills each empty
 * text field with "--".
 */
using System;
using TordeRix.Models;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AllergyView : ContentView
    {
        AllergiesViewModel v_model;
        public AllergyView()
        {
            InitializeComponent();
            // XAML bindings resolve against this instance, and the field holds the same object.
            BindingContext = v_model = new AllergiesViewModel();

        }

        void selectedAllergyList_Tapped(object sender, EventArgs e)
        {
            // The tapped Allergy comes in as the gesture's parameter; the cast throws if it is not
            // an Allergy.
            var allergy = (Allergy)((TappedEventArgs)e).Parameter;
            allergy.Expanded = !allergy.Expanded;
            // IsBusy mirrors Expanded only if both started equal, for example false, false becomes
            // true, true.
            allergy.IsBusy = !allergy.IsBusy;
            if (allergy.Expanded)
            {
                allergy.LabelColor = Color.FromHex("#EB008B");
            }
            else
            {
                allergy.LabelColor = Color.FromHex("#333333");
            }
        }

        void allergyList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection is ignored, so nothing is cast or changed.
            if (e.SelectedItem != null)
            {
                var allergy = (Allergy)e.SelectedItem;
                allergy.Expanded = !allergy.Expanded;
                allergy.IsBusy = !allergy.IsBusy;
                if (allergy.Expanded)
                {
                    allergy.LabelColor = Color.FromHex("#EB008B");
                }
                else
                {
                    allergy.LabelColor = Color.FromHex("#333333");
                }

                // The "--" placeholders are written into the model itself, so they stay after the
                // item collapses.
                if (string.IsNullOrEmpty(allergy.Category))
                {
                    allergy.Category = "--";
                }
                if (string.IsNullOrEmpty(allergy.Criticality))
                {
                    allergy.Criticality = "--";
                }
                if (string.IsNullOrEmpty(allergy.Onset))
                {
                    allergy.Onset = "--";
                }
                if (string.IsNullOrEmpty(allergy.Substance))
                {
                    allergy.Substance = "--";
                }
                if (string.IsNullOrEmpty(allergy.Status))
                {
                    allergy.Status = "--";
                }
                if (string.IsNullOrEmpty(allergy.Reaction))
                {
                    allergy.Reaction = "--";
                }

            }

        }



    }
}
