/*
 * Holds the result of a QR scan and shows its text: ScanResultCommand posts to the main thread and
 * copies the text of Result into LabelText, or null when no Result is set.
 */
using Xamarin.Forms;
using ZXing;
using static Xamarin.Essentials.Permissions;

namespace TordeRix.ViewModels.Notes
{
    public class QRScannerViewModel : BaseViewModel
    {
        private string labelText;
        public Command ScanResultCommand { get; set; }
        public INavigation nav { get; set; }
        public object Tourch { get; set; }

        public Result Result { get; set; }

        public string LabelText
        {
            get => labelText;
            set => SetProperty(ref labelText, value);
        }

        public QRScannerViewModel()
        {
            ScanResultCommand = new Command((x) => { ScanResultCommandMethod(x); });
        }

        /// <summary>
        /// The parameter must be a QRScannerViewModel; any other non-null object makes the cast
        /// throw.
        /// </summary>
        public void ScanResultCommandMethod(object x)
        {
            var t = (QRScannerViewModel)x;
            Device.BeginInvokeOnMainThread(() =>
            {
                // Sets the property, so SetProperty raises the change notification.
                LabelText = Result?.Text;
            }
                      );
        }

    }
}
