/*
 * Declares one parameterless CloseApp operation for implementers to provide.
 */
using Xamarin.Forms;

namespace TordeRix.Droid
{
   public interface ICloseApplication
    {
        void CloseApp();
    }
}
