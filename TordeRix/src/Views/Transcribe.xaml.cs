using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Transcribe : ContentPage
    {
        public Transcribe()
        {
            // Also creates the TransribeViewModel set as BindingContext in the XAML.
            InitializeComponent();
        }
    }
}
