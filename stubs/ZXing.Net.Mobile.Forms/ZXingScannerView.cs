// Stands in for ZXing.Net.Mobile.Forms (ZXingScannerView, ZXingDefaultOverlay) and the namespace ZXing.Mobile.
// There is no camera here. The device's part: a driver shows the camera a picture by calling
// ZXingScannerView.ShowFrame(pixels, width, height[, format]); while IsScanning, ZXing.Net decodes it and a code
// found raises OnScanResult with ZXing.Net's Result.
using ZXing;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public delegate void ScanResultDelegate(Result result);

        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }

        /// <summary>
        /// The camera sees this frame (raw pixels, e.g. 3 bytes a pixel for RGB24 or 4 for ARGB32). Returns the decoded
        /// code, or null when none is found or the scanner is not scanning.
        /// </summary>
        public Result ShowFrame(byte[] pixels, int width, int height, RGBLuminanceSource.BitmapFormat format = RGBLuminanceSource.BitmapFormat.RGB24)
        {
            if (!IsScanning) return null;
            var result = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(pixels, width, height, format));
            if (result != null) OnScanResult?.Invoke(result);
            return result;
        }
    }

    public class ZXingDefaultOverlay : Grid { }
}

namespace ZXing.Mobile
{
    static class NamespaceMarker { }
}
