using System;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RadiologyView : ContentView
    {
        public RadiologyView()
        {
            InitializeComponent();
            BindingContext = new RadiologyViewModel();
        }

        /// <summary>
        /// Opens the tapped entry's attachment in NoteDetailPopup, as the triage summary does.
        /// </summary>
        void Radiology_Tapped(object sender, EventArgs e) => TriagaSummaryPage.Radiology_itemTapped(sender, e);
    }
}
