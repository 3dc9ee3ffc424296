/*
 * Declares push operations: enable, cancel by integer id, and query registration state.
 */
namespace TordeRix.Droid
{
    public interface IHandleNotification
    {
        void EnablePush();
        void CancelPush(int id);
        bool registeredForNotifications();
    }
}
