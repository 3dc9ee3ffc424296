/*
 * Exposes a single read-write HideBackButton flag for implementers to carry.
 */
namespace TordeRix.CustomControls
{
    public interface ICanHideBackButton
    {
        bool HideBackButton { get; set; }
    }
}
