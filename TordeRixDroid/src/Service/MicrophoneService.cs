/*
 * Checks the RECORD_AUDIO permission and, when it is not yet granted, asks the user for it and
 * returns a task that stays pending until MainActivity passes the answer to
 * OnRequestPermissionsResult.
 */
using System.Threading.Tasks;
using Android;
using Android.Content.PM;
using Plugin.CurrentActivity;
using TordeRix.Droid.Service;
using TordeRix.Service;
using Xamarin.Forms;

[assembly: Dependency(typeof(MicrophoneService))]
namespace TordeRix.Droid.Service
{
    /// <summary>
    /// Asks for the RECORD_AUDIO permission; MainActivity passes the user's answer back.
    /// </summary>
    public class MicrophoneService : IMicrophoneService
    {
        public const int RecordAudioPermissionCode = 1;

        TaskCompletionSource<bool> permissionRequest;

        public Task<bool> GetPermissionsAsync()
        {
            var activity = CrossCurrentActivity.Current.Activity;
            if (activity.CheckSelfPermission(Manifest.Permission.RecordAudio) == Permission.Granted)
                return Task.FromResult(true);

            permissionRequest = new TaskCompletionSource<bool>();
            activity.RequestPermissions(new[] { Manifest.Permission.RecordAudio }, RecordAudioPermissionCode);
            return permissionRequest.Task;
        }

        public void OnRequestPermissionsResult(bool isGranted)
        {
            // With no request pending the answer is dropped, and TrySetResult ignores a second
            // answer for a task that already has one.
            permissionRequest?.TrySetResult(isGranted);
        }
    }
}
