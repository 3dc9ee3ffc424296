/*
 * Holds shared string keys for new lab, vitals and rads notification events; each value equals its
 * field name.
 */
#region "Assemblies" 

#endregion

#region "TordeRix Namespaces" 

#endregion
namespace TordeRix.ViewModels
{
    public static class Events
    {
        public static string LabNotificationNew = "LabNotificationNew";
        public static string VitalsNotificationNew = "VitalsNotificationNew";
        public static string RadsNotificationNew = "RadsNotificationNew";
    }
}
