// Stand-in for Telerik UI for WinForms: the grid's rows and cells. A row wraps one bound item and the
// DataGridView row showing it; its visibility, selection and current state are the grid's. Cell
// values are read from the bound item, so they can be read from any thread.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A row of a grid, bound to one item of the data source.</summary>
    public class GridViewRowInfo
    {
        private readonly RadGridView _grid;
        private bool _isVisible = true;
        private int _height = -1;

        internal GridViewRowInfo(RadGridView grid, object dataBoundItem)
        {
            _grid = grid;
            DataBoundItem = dataBoundItem;
        }

        public object DataBoundItem { get; }

        /// <summary>The cells of this row, one per column, by column name.</summary>
        public GridViewCellInfoCollection Cells =>
            new GridViewCellInfoCollection(_grid.Columns.Select(c => new GridViewCellInfo(this, c)).ToList());

        /// <summary>Height set for this row; -1 when the grid decides.</summary>
        public int Height
        {
            get => _height;
            set { _height = value; _grid.ApplyRowHeight(this); }
        }

        /// <summary>Kept; the stand-in has no pinned rows.</summary>
        public bool IsPinned { get; set; }

        /// <summary>A row that is not visible is left out of the grid (filtering).</summary>
        public bool IsVisible
        {
            get => _isVisible;
            set { if (_isVisible == value) return; _isVisible = value; _grid.ApplyVisibility(this); }
        }

        public bool IsSelected
        {
            get => ViewRow != null && ViewRow.Selected;
            set { if (ViewRow != null) ViewRow.Selected = value; }
        }

        public bool IsCurrent
        {
            get => ViewRow != null && _grid.IsCurrent(ViewRow);
            set { if (value && ViewRow != null) _grid.MakeCurrent(ViewRow); }
        }

        /// <summary>The DataGridView row showing this row.</summary>
        internal DataGridViewRow ViewRow { get; set; }

        /// <summary>The element used to format this row (made through the grid's CreateRow).</summary>
        internal GridRowElement Element { get; set; }

        public void SuspendPropertyNotifications() { }
        public void ResumePropertyNotifications() { }
    }

    /// <summary>The rows of a grid, in the order of the data source.</summary>
    public class GridViewRowCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewRowCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    /// <summary>The selected rows of a grid at the time it was asked for.</summary>
    public class GridViewSelectedRowsCollection : ReadOnlyCollection<GridViewRowInfo>
    {
        internal GridViewSelectedRowsCollection(IList<GridViewRowInfo> rows) : base(rows) { }
    }

    /// <summary>The value of one column for one row.</summary>
    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo _row;

        internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column)
        {
            _row = row;
            ColumnInfo = column;
        }

        internal GridViewColumn ColumnInfo { get; }

        public object Value
        {
            get => ColumnInfo.GetValue(_row.DataBoundItem);
            set => ColumnInfo.SetValue(_row.DataBoundItem, value);
        }
    }

    /// <summary>The cells of a row.</summary>
    public class GridViewCellInfoCollection : ReadOnlyCollection<GridViewCellInfo>
    {
        internal GridViewCellInfoCollection(IList<GridViewCellInfo> cells) : base(cells) { }

        /// <summary>The cell of the column with this name, or null.</summary>
        public GridViewCellInfo this[string name] => this.FirstOrDefault(c => c.ColumnInfo.Name == name);
    }
}
