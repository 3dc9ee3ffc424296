using Plugin.CurrentActivity;
using TordeRix.Droid.Service;
using Xamarin.Forms;

[assembly: Dependency(typeof(CloseApplication))]
namespace TordeRix.Droid.Service
{
    /// <summary>
    /// Closes the app by finishing its activity.
    /// </summary>
    public class CloseApplication : ICloseApplication
    {
        public void CloseApp()
        {
            CrossCurrentActivity.Current.Activity.Finish();
        }
    }
}
