/*
 * Shows the encounters tab: builds its layout from XAML and binds it to a new EncounterViewModel.
 */
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EncounterView : ContentView
    {
        public EncounterView()
        {
            InitializeComponent();
            BindingContext = new EncounterViewModel();
        }
    }
}
