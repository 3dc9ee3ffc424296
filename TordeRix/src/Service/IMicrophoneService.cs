/*
 * Declares an async permission request that returns a bool, and a method that reports whether
 * permission was granted.
 */
using System.Threading.Tasks;


namespace TordeRix.Service
{
    public interface IMicrophoneService
    {
        Task<bool> GetPermissionsAsync();

        void OnRequestPermissionsResult(bool isGranted);
    }
}
