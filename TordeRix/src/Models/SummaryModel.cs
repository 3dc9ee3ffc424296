namespace TordeRix.Models
{
    /// <summary>
    /// An item of the summary list (SummaryViewModel.SummaryList, which nothing fills).
    /// </summary>
    public class SummaryModel
    {
    }
}
