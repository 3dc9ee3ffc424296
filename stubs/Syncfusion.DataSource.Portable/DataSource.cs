// Stands in for Syncfusion.DataSource (DataSource with its sort and group descriptors, and DisplayItems).
// DisplayItems is the source sorted by SortDescriptors, then grouped by GroupDescriptors: each group
// is a GroupResult followed by its items, groups in the order their first item comes.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Syncfusion.DataSource
{
    /// <summary>
    /// DisplayItems is built anew from Source on every read and never raises a change. Syncfusion's
    /// DataSource instead keeps it as one collection that it refreshes and that announces its
    /// changes. So a new Source or descriptor shows here only at the next read.
    /// </summary>
    public class DataSource
    {
        public IEnumerable Source { get; set; }

        public ObservableCollection<SortDescriptor> SortDescriptors { get; } = new ObservableCollection<SortDescriptor>();

        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();

        public IList DisplayItems
        {
            get
            {
                var items = Source?.Cast<object>().ToList() ?? new List<object>();
                IOrderedEnumerable<object> sorted = null;
                foreach (var sort in SortDescriptors)
                {
                    var descending = sort.Direction == ListSortDirection.Descending;
                    var name = sort.PropertyName;
                    sorted = sorted == null
                        ? (descending ? items.OrderByDescending(i => Value(i, name), Comparer<object>.Default) : items.OrderBy(i => Value(i, name), Comparer<object>.Default))
                        : (descending ? sorted.ThenByDescending(i => Value(i, name), Comparer<object>.Default) : sorted.ThenBy(i => Value(i, name), Comparer<object>.Default));
                }
                if (sorted != null) items = sorted.ToList();
                return Group(items, 0);
            }
        }

        List<object> Group(List<object> items, int level)
        {
            if (level >= GroupDescriptors.Count) return items;
            var name = GroupDescriptors[level].PropertyName;
            var display = new List<object>();
            foreach (var group in items.GroupBy(i => Value(i, name)))
            {
                var groupItems = group.ToList();
                display.Add(new GroupResult(group.Key, level, groupItems));
                display.AddRange(Group(groupItems, level + 1));
            }
            return display;
        }

        static object Value(object item, string propertyName) =>
            item?.GetType().GetProperty(propertyName)?.GetValue(item);
    }

    public class SortDescriptor
    {
        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class GroupDescriptor
    {
        public string PropertyName { get; set; }
    }

    /// <summary>A group header in DisplayItems.</summary>
    public class GroupResult
    {
        public GroupResult(object key, int level, IList items)
        {
            Key = key;
            Level = level;
            Items = items;
        }

        public object Key { get; }
        public int Level { get; }
        public IList Items { get; }
        public int Count => Items.Count;
    }
}
