// Stand-in for Telerik UI for WinForms: the grid's columns. Each column of a RadGridView is shown by
// a DataGridView column that follows its settings; data columns read their values from the bound
// item's property named by FieldName.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A column of a grid.</summary>
    public class GridViewColumn
    {
        #region Fields

        private string _name = string.Empty;
        private string _headerText = string.Empty;
        private int _width = 100;
        private bool _isVisible = true;
        private bool _readOnly;
        private bool _allowSort = true;
        private bool _wrapText;
        private ContentAlignment _textAlignment = ContentAlignment.MiddleLeft;

        #endregion

        #region Properties

        public string Name { get => _name; set { _name = value ?? string.Empty; Sync(); } }
        public string HeaderText { get => _headerText; set { _headerText = value ?? string.Empty; Sync(); } }
        public int Width { get => _width; set { _width = value; Sync(); } }
        public bool IsVisible { get => _isVisible; set { _isVisible = value; Sync(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; Sync(); } }
        public bool AllowSort { get => _allowSort; set { _allowSort = value; Sync(); } }
        public bool WrapText { get => _wrapText; set { _wrapText = value; Sync(); } }
        public ContentAlignment TextAlignment { get => _textAlignment; set { _textAlignment = value; Sync(); } }

        /// <summary>Kept; long texts wrap or are cut by the grid's own rules.</summary>
        public bool AutoEllipsis { get; set; }

        /// <summary>The DataGridView column showing this column, once it is in a grid.</summary>
        internal DataGridViewColumn ViewColumn { get; set; }

        #endregion

        #region Methods

        /// <summary>Makes the DataGridView column for this column.</summary>
        internal virtual DataGridViewColumn CreateViewColumn() => new DataGridViewTextBoxColumn();

        /// <summary>The value of this column for a bound item.</summary>
        internal virtual object GetValue(object item) => null;

        /// <summary>Writes a value of this column back to a bound item.</summary>
        internal virtual void SetValue(object item, object value) { }

        /// <summary>Copies the settings to the DataGridView column.</summary>
        internal void Sync()
        {
            var c = ViewColumn;
            if (c == null) return;
            c.Name = _name;
            c.HeaderText = _headerText;
            c.Visible = _isVisible;
            c.ReadOnly = _readOnly;
            c.SortMode = _allowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            if (_width > 0)
            {
                c.FillWeight = _width;
                c.Width = _width;
            }
            c.DefaultCellStyle.WrapMode = _wrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
            c.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)_textAlignment;
        }

        #endregion
    }

    /// <summary>A column bound to a property of the rows' items.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }

        internal override object GetValue(object item) =>
            item == null || string.IsNullOrEmpty(FieldName) ? null : TypeDescriptor.GetProperties(item)[FieldName]?.GetValue(item);

        internal override void SetValue(object item, object value)
        {
            var property = item == null || string.IsNullOrEmpty(FieldName) ? null : TypeDescriptor.GetProperties(item)[FieldName];
            if (property != null && !property.IsReadOnly) property.SetValue(item, value);
        }
    }

    /// <summary>A column of text.</summary>
    public class GridViewTextBoxColumn : GridViewDataColumn { }

    /// <summary>A column of links.</summary>
    public class GridViewHyperlinkColumn : GridViewDataColumn
    {
        public HyperlinkOpenAction HyperlinkOpenAction { get; set; }

        internal override DataGridViewColumn CreateViewColumn() => new DataGridViewLinkColumn();
    }

    /// <summary>A column of buttons.</summary>
    public class GridViewCommandColumn : GridViewDataColumn
    {
        internal override DataGridViewColumn CreateViewColumn() => new DataGridViewButtonColumn();
    }

    /// <summary>The columns of a grid; adding or removing one changes the grid.</summary>
    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        private readonly RadGridView _grid;

        internal GridViewColumnCollection(RadGridView grid) { _grid = grid; }

        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            _grid.OnColumnAdded(index, item);
        }

        protected override void SetItem(int index, GridViewDataColumn item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _grid.OnColumnRemoved(item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) _grid.OnColumnRemoved(item);
            base.ClearItems();
        }
    }
}
