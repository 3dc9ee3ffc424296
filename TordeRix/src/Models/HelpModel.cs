namespace TordeRix.Models
{
    /// <summary>
    /// One page of the help carousel.
    /// </summary>
    public class HelpModel
    {
        public string ImageUrl { get; set; }
    }
}
