using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TordeRix.Views
{
    /// <summary>
    /// The app's own log (LogsViewModel), opened by the voice command "show logs".
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LogsPage : ContentPage
    {
        public LogsPage()
        {
            InitializeComponent();
            BindingContext = new LogsViewModel();
        }
    }
}
