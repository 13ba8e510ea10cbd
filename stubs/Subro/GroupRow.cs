// Stand-in for Subro.Controls (DataGridViewGrouper): the header row of a group, bound in the grid in place
// of a data item; it holds the group's data items, also while they are hidden.
using System.Collections.Generic;

namespace Subro.Controls
{
    /// <summary>A group of data items sharing one value of the grouped column.</summary>
    public class GroupRow
    {
        // The group's data items, in source order. Callers read them by reflection under both names.
        private readonly List<object> _rows = new List<object>();
        private readonly List<object> _values;

        public GroupRow(object value, bool collapsed)
        {
            Value = value;
            Collapsed = collapsed;
            _values = _rows;
        }

        /// <summary>The grouped column's value shared by the items.</summary>
        public object Value { get; }

        /// <summary>Whether the items are hidden under the group row.</summary>
        public bool Collapsed { get; set; }

        /// <summary>Position of the group row in the grid.</summary>
        public int Index { get; internal set; }

        /// <summary>Number of data items in the group.</summary>
        public int Count => _rows.Count;

        /// <summary>The group's data items.</summary>
        public IReadOnlyList<object> Rows => _rows;

        internal void Add(object item) => _rows.Add(item);
    }
}
