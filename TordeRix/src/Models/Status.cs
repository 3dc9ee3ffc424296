/*
 * Two states with implicit values: Active is 0 and InActive is 1.
 */
namespace TordeRix.Models
{
    public enum Status
    {
        Active,
        InActive
    }
}
