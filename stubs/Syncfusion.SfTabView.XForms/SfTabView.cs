// Stands in for Syncfusion's SfTabView (namespace Syncfusion.XForms.TabView): it holds its tab items and
// SelectedIndex; each item's Content is a child of the tab view, so it sits in the page's element tree.
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum TabWidthMode { SizeToContent }

    public enum SelectionIndicatorPosition { Bottom }

    public class SelectionIndicatorSettings
    {
        public Color Color { get; set; }
        public SelectionIndicatorPosition Position { get; set; }
        public double StrokeThickness { get; set; }
    }

    public class SfTabItem : BindableObject
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(SfTabItem));
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfTabItem),
            propertyChanged: (b, o, n) => ((SfTabItem)b).Owner?.SyncChildren());

        internal SfTabView Owner;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public Color TitleFontColor { get; set; }
        public Color SelectionColor { get; set; }
        public string TitleFontFamily { get; set; }
        public double TitleFontSize { get; set; }
    }

    [ContentProperty(nameof(Items))]
    public class SfTabView : Layout<View>
    {
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay);

        public SfTabView()
        {
            Items.CollectionChanged += (s, e) =>
            {
                foreach (var item in Items) item.Owner = this;
                SyncChildren();
            };
        }

        public ObservableCollection<SfTabItem> Items { get; } = new ObservableCollection<SfTabItem>();
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public TabWidthMode TabWidthMode { get; set; }
        public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; }

        internal void SyncChildren()
        {
            var contents = Items.Select(i => i.Content).Where(c => c != null).ToList();
            if (contents.SequenceEqual(Children)) return;
            foreach (var child in Children.Except(contents).ToList()) Children.Remove(child);
            for (int i = 0; i < contents.Count; i++)
            {
                if (i < Children.Count && Children[i] == contents[i]) continue;
                Children.Remove(contents[i]);
                Children.Insert(i, contents[i]);
            }
        }

        /// <summary>
        /// Every item's content is laid out over the whole area whatever SelectedIndex is, and no
        /// tab headers are drawn, unlike Syncfusion's tab view, which shows headers and only the
        /// selected item's content.
        /// </summary>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in Children)
                LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
        }
    }
}
