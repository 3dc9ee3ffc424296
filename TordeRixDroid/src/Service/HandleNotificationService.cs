/*
 * Android IHandleNotification implementation resolved through DependencyService. CancelPush and
 * EnablePush take no action, and registeredForNotifications always returns false.
 */
using Android.App;
using Android.Content.PM;
using TordeRix.Droid.Service;
using TordeRix.Service;
using Xamarin.Forms;

[assembly: Dependency(typeof(HandleNotificationService))]
namespace TordeRix.Droid.Service
{
    public class HandleNotificationService : IHandleNotification
    {
        public HandleNotificationService()
        {
        }

        public void CancelPush(int id)
        {
           
        }

        public void EnablePush()
        {
            
        }

        public bool registeredForNotifications()
        {
            return false;
        }
    }
}
