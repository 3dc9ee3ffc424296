// Stands in for Syncfusion's SfListView (namespace Syncfusion.ListView.XForms): it holds what is set on it,
// keeps the selection and the swipe state, and does what a tap or a swipe does.
// The device user's part: a driver calls Tap(item) to tap a row (TapCommand runs with an ItemTappedEventArgs,
// then the row is selected: SelectedItem, SelectedItems, SelectionChanged) and Swipe(item, direction) to
// swipe one (the swipe template for that side is made for the item, kept in SwipeView until ResetSwipe).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    /// <summary>
    /// Rows are never measured or laid out: sizes, spacing, padding and AutoFitMode are only
    /// stored. This AutoFitMode lacks Syncfusion's None, so a list that never sets it reads Height
    /// here, whereas Syncfusion's default is None.
    /// </summary>
    public enum AutoFitMode { Height, DynamicHeight }

    public class ItemTappedEventArgs : System.EventArgs
    {
        public ItemTappedEventArgs(object itemData) => ItemData = itemData;

        public object ItemData { get; }
    }

    public class ItemSelectionChangedEventArgs : System.EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    public class SwipeMessagingCenterBehavior : Behavior<SfListView> { }

    public class SfListView : View, IPaddingElement
    {
        // Layout.PaddingProperty may be set on the list too (the app does); its change handler needs this interface.
        void IPaddingElement.OnPaddingPropertyChanged(Thickness oldValue, Thickness newValue) { }
        Thickness IPaddingElement.PaddingDefaultValueCreator() => default(Thickness);

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView), null,
            propertyChanged: (b, o, n) => ((SfListView)b).DataSource.Source = (IEnumerable)n);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfListView)b).SyncSelectedItems(n));
        public static readonly BindableProperty TapCommandProperty = BindableProperty.Create(nameof(TapCommand), typeof(ICommand), typeof(SfListView));
        public static readonly BindableProperty AllowSwipingProperty = BindableProperty.Create(nameof(AllowSwiping), typeof(bool), typeof(SfListView), false);
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(SfListView), false);
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView));
        public static readonly BindableProperty GroupHeaderTemplateProperty = BindableProperty.Create(nameof(GroupHeaderTemplate), typeof(DataTemplate), typeof(SfListView));
        public static readonly BindableProperty LeftSwipeTemplateProperty = BindableProperty.Create(nameof(LeftSwipeTemplate), typeof(DataTemplate), typeof(SfListView));
        public static readonly BindableProperty RightSwipeTemplateProperty = BindableProperty.Create(nameof(RightSwipeTemplate), typeof(DataTemplate), typeof(SfListView));
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(SfListView), default(Thickness));

        DataSource.DataSource dataSource = new DataSource.DataSource();
        bool syncing;

        public SfListView()
        {
            SelectedItems.CollectionChanged += (s, e) =>
            {
                if (syncing) return;
                syncing = true;
                SelectedItem = SelectedItems.LastOrDefault();
                syncing = false;
            };
        }

        public event System.EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public DataTemplate GroupHeaderTemplate { get => (DataTemplate)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }
        public DataTemplate LeftSwipeTemplate { get => (DataTemplate)GetValue(LeftSwipeTemplateProperty); set => SetValue(LeftSwipeTemplateProperty, value); }
        public DataTemplate RightSwipeTemplate { get => (DataTemplate)GetValue(RightSwipeTemplateProperty); set => SetValue(RightSwipeTemplateProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        public DataSource.DataSource DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value ?? new DataSource.DataSource();
                dataSource.Source = ItemsSource;
            }
        }

        public AutoFitMode AutoFitMode { get; set; }
        public double ItemSize { get; set; }
        /// <summary>
        /// Stored only: Swipe opens the template whatever SwipeOffset is. Syncfusion's list uses it
        /// as the distance the row moves to reveal the swipe view.
        /// </summary>
        public double SwipeOffset { get; set; }
        public double GroupHeaderSize { get; set; }
        public double ColumnSpacing { get; set; }
        public double RowSpacing { get; set; }
        public Thickness ItemSpacing { get; set; }
        public Color SelectionBackgroundColor { get; set; }
        public bool ShowSwipeLimit { get; set; }
        public bool EnableInfiniteScrolling { get; set; }

        /// <summary>The item swiped open, if any.</summary>
        public object SwipedItem { get; private set; }

        /// <summary>The swipe template's view made for SwipedItem (its BindingContext is the item).</summary>
        public View SwipeView { get; private set; }

        /// <summary>The user taps the row of this item.</summary>
        public void Tap(object item)
        {
            var args = new ItemTappedEventArgs(item);
            if (TapCommand != null && TapCommand.CanExecute(args))
                TapCommand.Execute(args);
            if (Equals(SelectedItem, item)) return;
            var removed = SelectedItems.ToList();
            SelectedItem = item;
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(new List<object> { item }, removed));
        }

        /// <summary>
        /// The user swipes the row of this item: towards the left shows RightSwipeTemplate, towards the right
        /// LeftSwipeTemplate. Returns the swipe view, or null when swiping is off or that side has no template.
        /// </summary>
        public View Swipe(object item, SwipeDirection direction = SwipeDirection.Left)
        {
            if (!AllowSwiping) return null;
            ResetSwipe(false);
            var template = direction == SwipeDirection.Left ? RightSwipeTemplate : LeftSwipeTemplate;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, this);
            if (template == null) return null;
            var content = template.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (content is Element element)
            {
                element.BindingContext = item;
                element.Parent = this;
            }
            SwipedItem = item;
            SwipeView = view;
            return view;
        }

        /// <summary>
        /// The animate argument is ignored and the swipe state clears at once, while Syncfusion's
        /// ResetSwipe can animate the row back into place.
        /// </summary>
        public void ResetSwipe(bool animate = true)
        {
            SwipedItem = null;
            SwipeView = null;
        }

        void SyncSelectedItems(object selected)
        {
            if (syncing) return;
            syncing = true;
            SelectedItems.Clear();
            if (selected != null) SelectedItems.Add(selected);
            syncing = false;
        }
    }
}

namespace Syncfusion.ListView.XForms.Helpers { static class NamespaceMarker { } }
namespace Syncfusion.ListView.XForms.Internals { static class NamespaceMarker { } }
namespace Syncfusion.SfListView.XForms { static class NamespaceMarker { } }
