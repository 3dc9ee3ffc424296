using Xamarin.Forms;

namespace TordeRix.Models
{
    /// <summary>
    /// Image sources for the app's icons, by file name.
    /// </summary>
    public static class EmbeddedSourceror
    {
        public static ImageSource SourceFor(string name)
        {
            return ImageSource.FromFile(name);
        }
    }
}
