/*
 * Six note sections, numbered implicitly from 0 to 5, from HPI to Preview.
 */
namespace TordeRix.Models.Notes
{
    public enum NotesSection
    {
        HPI,
        PH,
        ROS,
        PE,
        AP,
        Preview,
    }
}
