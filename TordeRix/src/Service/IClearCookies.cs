/*
 * Declares a single ClearAllCookies operation with no arguments and no result.
 */
namespace TordeRix.Service
{
    public interface IClearCookies
    {
        void ClearAllCookies();    
    }
}
