using Android.App;
using TordeRix.Service;
using TordeRix.Droid.Service;
using Com.Dravavex.Library;
using Xamarin.Forms;

[assembly: Dependency(typeof(DravavexService))]
namespace TordeRix.Droid.Service
{
    class DravavexService : IDravavexService
    {
        /// <summary>
        /// This opens the Dravavex reporting UI, and DependencyService resolves it via the assembly
        /// attribute.
        /// </summary>
        public void InvokeDravavex()
        {
            Dravavex.Show();
        }
    }
}
