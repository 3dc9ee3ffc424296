/*
 * A Xamarin.Forms Grid subclass whose empty constructor leaves it behaving as a plain Grid.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit.UI.Views;

using System.Runtime.InteropServices.ComTypes;

namespace TordeRix.Views.Notes
{
    public class KeyboardView : Grid
    {
        public KeyboardView()
        {
        }
    }
}
