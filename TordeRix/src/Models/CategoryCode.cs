namespace TordeRix.Models
{
    /// <summary>
    /// The category of a patient order (PatientOrders.Category).
    /// </summary>
    public enum CategoryCode
    {
        Labs,
        Radiology,
        Nursing
    }
}
