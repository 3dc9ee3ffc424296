/*
 * A Xamarin.Forms page that lists FHIR patient search results. Picking an entry maps the FHIR
 * Patient into the app's Patient model, stores it in Constant.currentPatient and pushes a
 * PatientDetailPage. On appearing, the page pads itself by the iOS safe-area insets, except at the
 * bottom.
 */
using TordeRix.Converters;
using TordeRix.CustomControls;
using TordeRix.Global;
using TordeRix.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using TordeRix.Models;
using System.Globalization;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

using static System.Net.Mime.MediaTypeNames;
using Constant = TordeRix.Global.Constant;
using static Xamarin.Essentials.Permissions;

namespace TordeRix.Views
{
    public partial class PatientSearchPage : ContentPage
    {
        /// <summary>
        /// Null when BindingContext is not a PatientSearchViewModel.
        /// </summary>
        public PatientSearchViewModel m_viewmodel => BindingContext as PatientSearchViewModel;

        public PatientSearchPage()
        {
            InitializeComponent();
            bottomTab.OnTapped -= new EventHandler(BottomTap_OnTapped);
            bottomTab.OnTapped += new EventHandler(BottomTap_OnTapped);
        }

        public PatientSearchPage(PatientSearchViewModel viewModel)
        {
            InitializeComponent();
            // Setting BindingContext lets m_viewmodel return this view model.
            BindingContext = viewModel;
        }

        async void BottomTap_OnTapped(object sender, EventArgs e)
        {

        }

        
        async void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            TordeRix.Models.Fhir.Patient patient;
            Patient p = new Patient();
            if (e.SelectedItem != null)
            {
                // Each list item must be a FHIR Entry whose Resource is a Patient, or this cast
                // throws.
                patient = (TordeRix.Models.Fhir.Patient)((TordeRix.Models.Fhir.Entry)listPatient.SelectedItem).Resource;
                p.DOB = patient.BirthDate;

                AgefromDOBConverter converter = new AgefromDOBConverter();
                var dob = converter.Convert(patient.BirthDate, typeof(string), null, CultureInfo.CurrentCulture);
                // The converter's result is turned into an int age through Convert.ToInt32.
                p.Age = Convert.ToInt32(dob);

                var PatientName = new PatientNameConverter().Convert(patient.Name, typeof(string), null, CultureInfo.CurrentCulture);
                p.FullName = PatientName.ToString();

                // Assumes Name, Given and Family each have at least one element.
                p.FirstName = patient.Name[0].Given[0];
                p.LastName = patient.Name[0].Family[0];

                p.PatientId = patient.Id;
                p.Gender = patient.Gender;
                Constant.currentPatient = p;

                await Navigation.PushAsync(new PatientDetailPage(p));
                // Clearing the selection lets the same row be tapped again; the resulting null
                // selection event is skipped by the check above.
                listPatient.SelectedItem = null;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            var safe_area = On<iOS>().SafeAreaInsets();
            // A zero bottom inset keeps padding only at the top and sides.
            safe_area.Bottom = 0;
            this.Padding = safe_area;
        }

    }
}
