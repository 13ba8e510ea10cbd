// Stand-in for Subro.Controls (DataGridViewGrouper): the list a grouped grid is bound to. It shows the
// items of the original list under one group row per value of the grouped property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Subro.Controls
{
    /// <summary>The grouped view of a list: group rows, each followed by its items unless collapsed.</summary>
    public class GroupingSource : IBindingList, ITypedList
    {
        private readonly PropertyDescriptor _groupProperty;
        private readonly GroupingOptions _options;
        private readonly PropertyDescriptorCollection _properties;
        private readonly Dictionary<string, bool> _collapsed = new Dictionary<string, bool>();
        private List<object> _view = new List<object>();

        /// <summary>Groups <paramref name="list"/> on <paramref name="groupProperty"/>.</summary>
        public GroupingSource(IList list, PropertyDescriptor groupProperty, GroupingOptions options)
        {
            List = list;
            _groupProperty = groupProperty;
            _options = options;
            _properties = new PropertyDescriptorCollection(ListBindingHelper.GetListItemProperties(list)
                .Cast<PropertyDescriptor>().Select(p => (PropertyDescriptor)new GroupPropertyDescriptor(p)).ToArray());
            if (list is IBindingList bindingList)
            {
                bindingList.ListChanged += OnSourceListChanged;
            }
            Rebuild();
        }

        #region Grouping

        /// <summary>The original (ungrouped) list.</summary>
        public IList List { get; }

        /// <summary>The groups, in display order.</summary>
        public IEnumerable<GroupRow> Groups => _view.OfType<GroupRow>();

        /// <summary>Regroups the original list and tells the grid to reload.</summary>
        public void Rebuild()
        {
            var groups = new List<GroupRow>();
            var byKey = new Dictionary<string, GroupRow>();
            foreach (object item in List)
            {
                object value = _groupProperty.GetValue(item);
                string key = Convert.ToString(value) ?? string.Empty;
                if (!byKey.TryGetValue(key, out GroupRow group))
                {
                    bool collapsed = _collapsed.TryGetValue(key, out bool c) ? c : _options.StartCollapsed;
                    group = byKey[key] = new GroupRow(value, collapsed);
                    groups.Add(group);
                }
                group.Add(item);
            }

            IEnumerable<GroupRow> ordered = groups;
            if (_options.GroupSortOrder == SortOrder.Ascending)
            {
                ordered = groups.OrderBy(g => Convert.ToString(g.Value), StringComparer.CurrentCulture);
            }
            else if (_options.GroupSortOrder == SortOrder.Descending)
            {
                ordered = groups.OrderByDescending(g => Convert.ToString(g.Value), StringComparer.CurrentCulture);
            }

            var view = new List<object>();
            foreach (GroupRow group in ordered)
            {
                group.Index = view.Count;
                view.Add(group);
                if (!group.Collapsed)
                {
                    view.AddRange(group.Rows);
                }
            }
            _view = view;
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>Collapses or expands a group.</summary>
        public void SetCollapsed(GroupRow group, bool collapsed)
        {
            _collapsed[Convert.ToString(group.Value) ?? string.Empty] = collapsed;
            group.Collapsed = collapsed;
            Rebuild();
        }

        /// <summary>Collapses or expands every group.</summary>
        public void SetAllCollapsed(bool collapsed)
        {
            foreach (GroupRow group in Groups)
            {
                _collapsed[Convert.ToString(group.Value) ?? string.Empty] = collapsed;
                group.Collapsed = collapsed;
            }
            Rebuild();
        }

        private void OnSourceListChanged(object sender, ListChangedEventArgs e)
        {
            // A changed item keeps its place unless its group value changed; anything else regroups.
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor?.Name != _groupProperty.Name)
            {
                int index = _view.IndexOf(List[e.NewIndex]);
                if (index >= 0)
                {
                    ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index));
                }
                return;
            }
            Rebuild();
        }

        #endregion

        #region IList

        /// <summary>Adds an item to the original list and returns its position in the grouped view (-1 when collapsed).</summary>
        public int Add(object value)
        {
            List.Add(value);
            if (!(List is IBindingList))
            {
                Rebuild();
            }
            return _view.IndexOf(value);
        }

        /// <summary>Removes an item from the original list.</summary>
        public void Remove(object value)
        {
            List.Remove(value);
            if (!(List is IBindingList))
            {
                Rebuild();
            }
        }

        /// <summary>Empties the original list.</summary>
        public void Clear()
        {
            List.Clear();
            if (!(List is IBindingList))
            {
                Rebuild();
            }
        }

        public object this[int index] { get => _view[index]; set => throw new NotSupportedException(); }
        public int Count => _view.Count;
        public bool Contains(object value) => _view.Contains(value);
        public int IndexOf(object value) => _view.IndexOf(value);
        public void Insert(int index, object value) => throw new NotSupportedException();
        public void RemoveAt(int index) => Remove(_view[index]);
        public bool IsReadOnly => false;
        public bool IsFixedSize => false;
        public object SyncRoot => this;
        public bool IsSynchronized => false;
        public void CopyTo(Array array, int index) => ((ICollection)_view).CopyTo(array, index);
        public IEnumerator GetEnumerator() => _view.GetEnumerator();

        #endregion

        #region IBindingList, ITypedList

        public event ListChangedEventHandler ListChanged;
        public bool AllowEdit => true;
        public bool AllowNew => false;
        public bool AllowRemove => false;
        public bool SupportsChangeNotification => true;
        public bool SupportsSearching => false;
        public bool SupportsSorting => false;
        public bool IsSorted => false;
        public ListSortDirection SortDirection => ListSortDirection.Ascending;
        public PropertyDescriptor SortProperty => null;
        public object AddNew() => throw new NotSupportedException();
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) => throw new NotSupportedException();
        public void RemoveSort() { }
        public int Find(PropertyDescriptor property, object key) => throw new NotSupportedException();
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) => _properties;
        public string GetListName(PropertyDescriptor[] listAccessors) => string.Empty;

        #endregion
    }
}
