using System.Collections.ObjectModel;

namespace TordeRix.Models
{
    /// <summary>
    /// A titled section of UserAndGroupModel rows for a grouped list view.
    /// </summary>
    public class GroupByUserAndGroupModel : ObservableCollection<UserAndGroupModel>
    {
        public string Title { get; set; }

        public GroupByUserAndGroupModel(string title)
        {
            Title = title;
        }
    }
}
