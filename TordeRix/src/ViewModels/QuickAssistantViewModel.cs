/*
 * Exposes the app's version and build strings, read once at construction, and a command that opens
 * a website.
 */
using Xamarin.Forms;

namespace TordeRix.ViewModels
{
    public class QuickAssistantViewModel : BaseViewModel
    {
        public QuickAssistantViewModel()
        {
            AppVersion = Xamarin.Essentials.AppInfo.VersionString;
            AppBuild = Xamarin.Essentials.AppInfo.BuildString;

            // The command opens the fixed address through the device's default handler.
            OpenWebCommand = new Command(() => Xamarin.Forms.Device.OpenUri(new System.Uri("https://www.product-site.example/")));
        }

        public string AppVersion { get; set; }
        public string AppBuild { get; set; }
        public System.Windows.Input.ICommand OpenWebCommand { get; }
    }
}
