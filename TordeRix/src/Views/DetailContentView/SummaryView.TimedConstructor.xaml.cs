using TordeRix.CustomControls;
using TordeRix.PageModels;
using TordeRix.Services;
using TordeRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable IDE0052 // Remove unread private members

namespace TordeRix.Views.DetailContentView
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SummaryView : ContentView
	{
		public SummaryView()
		{
#if DEBUG
            var watch = new System.Diagnostics.Stopwatch();
            watch.Start();
#endif
            InitializeComponent();
#if DEBUG
            watch.Stop();
            System.Diagnostics.Debug.WriteLine($@"TordeRix: {GetType().Name}({GetHashCode()}) constructor time {watch.ElapsedMilliseconds}ms");
#endif
        }

    }
}
