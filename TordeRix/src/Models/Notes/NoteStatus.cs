/*
 * Four note states, numbered implicitly from 0 to 3, from Incomplete to Draft.
 */
namespace TordeRix.Models.Notes
{
    public enum NoteStatus
    {
        Incomplete,
        Complete,
        Archived,
        Draft,
    }
}
