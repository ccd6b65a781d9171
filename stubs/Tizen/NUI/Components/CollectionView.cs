// Stand-in for the toolkit's scrolling views and lists: a collection view on a window builds one item
// view per source item from its template (plus header and group header views), gives each item its
// source item as binding context, follows the source's (and its groups') collection changes, and
// on a tapped item raises Clicked and, for a selectable one, updates the selection, raises
// SelectionChanged and runs SelectionChangedCommand. Nothing scrolls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;

namespace Tizen.NUI.Components
{
    public class ScrollableBase : Control
    {
        private readonly View contentContainer = new View();

        /// <summary>
        /// Vertical is the only direction here; the toolkit's enum also has Horizontal.
        /// </summary>
        public enum Direction
        {
            Vertical,
        }

        public ScrollableBase()
        {
            base.Add(contentContainer);
        }

        /// <summary>The view that holds the scrolled children; the screen shows them under this view.</summary>
        public View ContentContainer => contentContainer;

        public override void Add(View child) => contentContainer.Add(child);

        public override void Remove(View child)
        {
            if (child?.ParentContainer == this)
            {
                base.Remove(child);
            }
            else
            {
                contentContainer.Remove(child);
            }
        }

        internal override IEnumerable<View> ShownChildren() =>
            ChildList.SelectMany(c => c == contentContainer ? (c.Visibility ? c.ShownChildren() : Enumerable.Empty<View>()) : new[] { c });

        public Direction ScrollingDirection { get; set; } = Direction.Vertical;
        public bool HideScrollbar { get; set; }

        /// <summary>
        /// Neither event is ever raised in this stub; the toolkit raises them when a drag starts
        /// and when a scroll animation ends.
        /// </summary>
        public event EventHandler<ScrollEventArgs> ScrollDragStarted;
        public event EventHandler<ScrollEventArgs> ScrollAnimationEnded;
    }

    public class ScrollEventArgs : EventArgs
    {
    }

    public abstract class ItemsLayouter
    {
    }

    public class LinearLayouter : ItemsLayouter
    {
    }

    public class GridLayouter : ItemsLayouter
    {
    }

    public enum ItemSelectionMode
    {
        None,
        Single,
        Multiple,
    }

    public class RecyclerView : ScrollableBase
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(RecyclerView), null,
            propertyChanged: (b, o, n) => ((RecyclerView)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(RecyclerView), null,
            propertyChanged: (b, o, n) => ((RecyclerView)b).Rebuild());

        public virtual IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public virtual DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        private void OnItemsSourceChanged(IEnumerable old, IEnumerable now)
        {
            if (old is INotifyCollectionChanged oldNotifier)
            {
                oldNotifier.CollectionChanged -= OnCollectionChanged;
            }
            if (now is INotifyCollectionChanged notifier)
            {
                notifier.CollectionChanged += OnCollectionChanged;
            }
            OnSourceReplaced();
            Rebuild();
        }

        /// <summary>
        /// Any change, even a single insert, rebuilds and disposes every item view, so a reference
        /// to an earlier item view goes stale. The toolkit's view reuses its item views instead.
        /// </summary>
        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        internal virtual void OnSourceReplaced() { }

        internal virtual void Rebuild() { }
    }

    public class CollectionView : RecyclerView
    {
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CollectionView), null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((CollectionView)b).OnSelectedItemChanged(o, n));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ItemSelectionMode), typeof(CollectionView), ItemSelectionMode.None);
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(CollectionView), null);

        private readonly List<View> itemViews = new List<View>();
        private readonly List<object> selected = new List<object>();
        private RecyclerViewItem header;
        private DataTemplate groupHeaderTemplate;
        private bool isGrouped;
        private bool selecting;
        private bool built;
        private readonly List<INotifyCollectionChanged> watchedGroups = new List<INotifyCollectionChanged>();

        /// <summary>Items are built once the view is on a window (as the toolkit lays them out),
        /// so the code may finish setting it up first.</summary>
        public CollectionView()
        {
            AddedToWindow += (s, e) =>
            {
                if (!built)
                {
                    Rebuild();
                }
            };
        }

        /// <summary>
        /// Stored without effect: neither layouter places anything, so items show in source order
        /// whichever is set.
        /// </summary>
        public ItemsLayouter ItemsLayouter { get; set; }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>The selection; adding, removing or clearing raises SelectionChanged.</summary>
        public IList<object> SelectedItems
        {
            get => new SelectionList(this, selected);
            set
            {
                var previous = selected.ToList();
                selected.Clear();
                selected.AddRange(value ?? new List<object>());
                RaiseSelection(previous);
            }
        }

        public ItemSelectionMode SelectionMode
        {
            get => (ItemSelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public ICommand SelectionChangedCommand
        {
            get => (ICommand)GetValue(SelectionChangedCommandProperty);
            set => SetValue(SelectionChangedCommandProperty, value);
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public RecyclerViewItem Header
        {
            get => header;
            set
            {
                if (header != null)
                {
                    ContentContainer.Remove(header);
                }
                header = value;
                Rebuild();
            }
        }

        public bool IsGrouped
        {
            get => isGrouped;
            set
            {
                isGrouped = value;
                Rebuild();
            }
        }

        public DataTemplate GroupHeaderTemplate
        {
            get => groupHeaderTemplate;
            set
            {
                groupHeaderTemplate = value;
                Rebuild();
            }
        }

        internal override void OnSourceReplaced()
        {
            var items = Flatten().ToList();
            selected.RemoveAll(s => !items.Contains(s));
        }

        /// <summary>Builds the header, then one view per item (groups with their header views).</summary>
        internal override void Rebuild()
        {
            built = IsOnWindow;
            if (!built)
            {
                return;
            }
            foreach (var view in itemViews)
            {
                ContentContainer.Remove(view);
                view.Dispose();
            }
            itemViews.Clear();
            watchedGroups.ForEach(g => g.CollectionChanged -= OnGroupChanged);
            watchedGroups.Clear();
            if (header != null)
            {
                ContentContainer.Add(header);
                header.RaiseToTop();
                header.ParentItemsView = this;
            }
            var source = ItemsSource;
            if (source != null)
            {
                foreach (object entry in source.Cast<object>().ToList())
                {
                    if (isGrouped && entry is IEnumerable group && !(entry is string))
                    {
                        AddFrom(groupHeaderTemplate, entry, true);
                        if (entry is INotifyCollectionChanged notifier)
                        {
                            notifier.CollectionChanged += OnGroupChanged;
                            watchedGroups.Add(notifier);
                        }
                        foreach (object item in group.Cast<object>().ToList())
                        {
                            AddFrom(ItemTemplate, item, false);
                        }
                    }
                    else
                    {
                        AddFrom(ItemTemplate, entry, false);
                    }
                }
            }
        }

        /// <summary>A group's own items changed: its views are built again.</summary>
        private void OnGroupChanged(object sender, NotifyCollectionChangedEventArgs e) => Rebuild();

        private void AddFrom(DataTemplate template, object item, bool isGroupView)
        {
            var view = template?.CreateContent() as View;
            if (view == null)
            {
                return;
            }
            view.BindingContext = item;
            if (view is RecyclerViewItem recyclerItem)
            {
                recyclerItem.ParentItemsView = this;
                recyclerItem.IsGroupView = isGroupView;
                recyclerItem.IsSelected = !isGroupView && selected.Contains(item);
            }
            itemViews.Add(view);
            ContentContainer.Add(view);
        }

        private IEnumerable<object> Flatten()
        {
            if (ItemsSource == null)
            {
                yield break;
            }
            foreach (object entry in ItemsSource)
            {
                if (isGrouped && entry is IEnumerable group && !(entry is string))
                {
                    foreach (object item in group)
                    {
                        yield return item;
                    }
                }
                else
                {
                    yield return entry;
                }
            }
        }

        /// <summary>A tap on an item view.</summary>
        internal void SelectByTap(RecyclerViewItem item)
        {
            if (item.IsGroupView || item == header)
            {
                return;
            }
            object data = item.BindingContext;
            switch (SelectionMode)
            {
                case ItemSelectionMode.Single:
                    if (!Equals(SelectedItem, data))
                    {
                        SelectedItem = data;
                    }
                    break;
                case ItemSelectionMode.Multiple:
                    {
                        var previous = selected.ToList();
                        if (!selected.Remove(data))
                        {
                            selected.Add(data);
                        }
                        RaiseSelection(previous);
                        break;
                    }
            }
        }

        private void OnSelectedItemChanged(object old, object now)
        {
            if (selecting)
            {
                return;
            }
            var previous = selected.ToList();
            selected.Clear();
            if (now != null)
            {
                selected.Add(now);
            }
            RaiseSelection(previous);
        }

        internal void RaiseSelection(List<object> previous)
        {
            foreach (var view in itemViews.OfType<RecyclerViewItem>().Where(v => !v.IsGroupView))
            {
                view.IsSelected = selected.Contains(view.BindingContext);
            }
            selecting = true;
            try
            {
                if (SelectionMode != ItemSelectionMode.Multiple)
                {
                    SelectedItem = selected.FirstOrDefault();
                }
            }
            finally
            {
                selecting = false;
            }
            var e = new SelectionChangedEventArgs(previous, selected.ToList());
            SelectionChanged?.Invoke(this, e);
            var command = SelectionChangedCommand;
            if (command != null && command.CanExecute(e))
            {
                command.Execute(e);
            }
        }
    }

    /// <summary>A collection view's selection as a list the code changes.</summary>
    internal class SelectionList : global::System.Collections.ObjectModel.Collection<object>
    {
        private readonly CollectionView owner;

        public SelectionList(CollectionView owner, List<object> selected) : base(selected)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, object item) => Change(() => base.InsertItem(index, item));

        protected override void RemoveItem(int index) => Change(() => base.RemoveItem(index));

        protected override void SetItem(int index, object item) => Change(() => base.SetItem(index, item));

        protected override void ClearItems() => Change(() => base.ClearItems());

        private void Change(Action change)
        {
            var previous = Items.ToList();
            change();
            owner.RaiseSelection(previous);
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IEnumerable<object> previousSelection, IEnumerable<object> currentSelection)
        {
            PreviousSelection = previousSelection.ToList();
            CurrentSelection = currentSelection.ToList();
        }

        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    public class RecyclerViewItem : Control
    {
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(RecyclerViewItem), false);

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        public bool IsSelectable { get; set; } = true;
        public bool IsPressed { get; private set; }

        public View ParentItemsView { get; internal set; }

        internal bool IsGroupView { get; set; }

        public event EventHandler<ClickedEventArgs> Clicked;

        /// <summary>A tap on an item selects it (when selectable) in its collection view and raises Clicked.</summary>
        internal override bool OnHostTouch(PointStateType state)
        {
            var list = ParentItemsView as CollectionView;
            if (list == null && Clicked == null || !IsEnabled)
            {
                return false;
            }
            if (state == PointStateType.Down)
            {
                IsPressed = true;
            }
            else if (state == PointStateType.Up && IsPressed)
            {
                IsPressed = false;
                if (IsSelectable)
                {
                    list?.SelectByTap(this);
                }
                Clicked?.Invoke(this, new ClickedEventArgs());
            }
            else
            {
                IsPressed = false;
            }
            return true;
        }

        internal override IEnumerable<string> HostState()
        {
            foreach (var s in base.HostState())
            {
                yield return s;
            }
            if (IsSelected)
            {
                yield return "[selected]";
            }
        }
    }

    public class DefaultTitleItem : RecyclerViewItem
    {
        private View icon;

        public DefaultTitleItem()
        {
            Label = new TextLabel();
            Add(Label);
        }

        public TextLabel Label { get; }

        /// <summary>The view after the label.</summary>
        public View Icon
        {
            get => icon;
            set
            {
                Remove(icon);
                icon = value;
                Add(icon);
            }
        }
    }

    public class DefaultLinearItem : RecyclerViewItem
    {
        private View icon;
        private View extra;

        public DefaultLinearItem()
        {
            Label = new TextLabel();
            SubLabel = new TextLabel();
            Add(Label);
            Add(SubLabel);
        }

        public DefaultLinearItem(string style) : this()
        {
            StyleName = style;
        }

        public TextLabel Label { get; }
        public TextLabel SubLabel { get; }

        /// <summary>The view before the labels.</summary>
        public View Icon
        {
            get => icon;
            set => icon = Swap(icon, value, true);
        }

        /// <summary>The view after the labels.</summary>
        public View Extra
        {
            get => extra;
            set => extra = Swap(extra, value, false);
        }

        /// <summary>The line under the item; drawn by the item, not one of its children.</summary>
        public View Seperator { get; set; } = new View();

        private View Swap(View old, View now, bool first)
        {
            if (old != null)
            {
                Remove(old);
            }
            if (now != null)
            {
                Add(now);
                if (first)
                {
                    now.LowerToBottom();
                }
            }
            return now;
        }
    }
}
