// Stand-in for Telerik UI for WinForms: RadGridView, built on a DataGridView it hosts. Rows come from
// the DataSource (one row per item, values read through each column's FieldName, refreshed when a
// binding list changes); rows can be hidden by IsVisible (several changes can wait between
// BeginUpdate and EndUpdate); row and cell formatting handlers run for each cell painted, on row
// elements made through CreateRow, and the look they leave is copied to the painted cell.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>A grid of rows bound to a data source, with formatting events.</summary>
    public class RadGridView : RadControl
    {
        #region Fields

        /// <summary>
        /// Telerik's RadGridView paints its own element tree. This stub instead hosts a WinForms
        /// DataGridView, and the rows, columns, selection and formatting are all mapped onto it.
        /// </summary>
        private readonly DataGridView _view;
        private readonly List<GridViewRowInfo> _rows = new List<GridViewRowInfo>();
        private readonly Dictionary<GridViewColumn, GridDataCellElement> _cellElements = new Dictionary<GridViewColumn, GridDataCellElement>();
        private object _dataSource;
        private IBindingList _boundList;
        private int _updateCount;
        private bool _rowsDirty;
        private bool _rebuilding;
        private GridViewAutoSizeColumnsMode _autoSizeColumnsMode;
        private bool _autoSizeRows;

        #endregion

        public RadGridView()
        {
            _view = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BorderStyle = BorderStyle.None,
                BackgroundColor = Color.White,
                EnableHeadersVisualStyles = false,
            };
            _view.CellFormatting += OnViewCellFormatting;
            _view.CellDoubleClick += OnViewCellDoubleClick;
            _view.CellValueChanged += OnViewCellValueChanged;
            _view.CurrentCellDirtyStateChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
            _view.SelectionChanged += (s, e) => { if (!_rebuilding) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            _view.ColumnWidthChanged += (s, e) => SizeRows();

            Rows = new GridViewRowCollection(_rows);
            MasterTemplate = new MasterGridViewTemplate(this);
            GridViewElement = new RadGridViewElement();
            TableElement = new GridTableElement();
            GridViewElement.Children.Add(TableElement);
            RootElement.Children.Add(GridViewElement);
            Controls.Add(_view);
            SizeRows();
        }

        #region Properties

        public MasterGridViewTemplate MasterTemplate { get; }
        public GridViewColumnCollection Columns => MasterTemplate.Columns;
        public GridViewRowCollection Rows { get; }
        public RadGridViewElement GridViewElement { get; }
        public GridTableElement TableElement { get; }

        /// <summary>The rows selected now, in data order.</summary>
        public GridViewSelectedRowsCollection SelectedRows =>
            new GridViewSelectedRowsCollection(_rows.Where(r => r.IsSelected).ToList());

        /// <summary>A list (or list source) of items; a binding list is followed as it changes.</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_boundList != null) _boundList.ListChanged -= OnListChanged;
                _dataSource = value;
                _boundList = (value is IListSource source ? source.GetList() : value) as IBindingList;
                if (_boundList != null) _boundList.ListChanged += OnListChanged;
                RebuildRows();
            }
        }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => _autoSizeColumnsMode;
            set
            {
                _autoSizeColumnsMode = value;
                _view.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill
                    ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        /// <summary>Rows grow to fit the wrapped text of their cells.</summary>
        public bool AutoSizeRows
        {
            get => _autoSizeRows;
            set { _autoSizeRows = value; SizeRows(); }
        }

        public bool ShowRowHeaderColumn
        {
            get => _view.RowHeadersVisible;
            set => _view.RowHeadersVisible = value;
        }

        public bool AllowColumnReorder
        {
            get => _view.AllowUserToOrderColumns;
            set => _view.AllowUserToOrderColumns = value;
        }

        public bool AllowColumnResize
        {
            get => _view.AllowUserToResizeColumns;
            set => _view.AllowUserToResizeColumns = value;
        }

        /// <summary>Kept; rows are only added through the data source.</summary>
        public bool AllowAddNewRow { get; set; }

        /// <summary>Kept; columns are only added by hand.</summary>
        public bool AutoGenerateColumns { get; set; }

        // Kept settings for features the stand-in does not show (grouping, filter row, ...).
        public bool AutoExpandGroups { get; set; }
        public bool EnableFiltering { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowFilteringRow { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ShowHeaderCellButtons { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool ShowRowErrors { get; set; }

        #endregion

        #region Events

        public event CellFormattingEventHandler CellFormatting;
        public event CellFormattingEventHandler ViewCellFormatting;
        public event RowFormattingEventHandler RowFormatting;
        public event RowFormattingEventHandler ViewRowFormatting;
        public event GridViewCellEventHandler CellDoubleClick;
        public event GridViewCellEventHandler CellValueChanged;
        public event GridViewCreateRowEventHandler CreateRow;
        public event EventHandler SelectionChanged;
        public event EventHandler ValueChanged;

        #endregion

        #region Public methods

        /// <summary>Holds back row rebuilding and row visibility until the matching <see cref="EndUpdate"/>.</summary>
        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount > 0) return;
            if (_rowsDirty) RebuildRows();
            else foreach (var row in _rows) ShowVisibility(row);
        }

        public bool EndEdit() => _view.EndEdit();

        public void ClearSelection() => _view.ClearSelection();

        #endregion

        #region Rows

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => OnListChanged(sender, e)));
                return;
            }

            if (e.ListChangedType == ListChangedType.ItemChanged && _updateCount == 0 && !_rowsDirty
                && e.NewIndex >= 0 && e.NewIndex < _rows.Count && _rows.Count == _boundList.Count)
                FillRow(_rows[e.NewIndex]);
            else
                RebuildRows();
        }

        /// <summary>Makes one row per item of the data source, keeping the selected items selected.</summary>
        private void RebuildRows()
        {
            if (_updateCount > 0)
            {
                _rowsDirty = true;
                return;
            }

            _rowsDirty = false;
            var selected = _rows.Where(r => r.IsSelected).Select(r => r.DataBoundItem).ToList();
            _rebuilding = true;
            try
            {
                _view.Rows.Clear();
                _rows.Clear();
                foreach (var item in Items())
                {
                    var row = new GridViewRowInfo(this, item);
                    _rows.Add(row);
                    if (_view.Columns.Count == 0) continue;
                    row.ViewRow = _view.Rows[_view.Rows.Add()];
                    row.ViewRow.Tag = row;
                    FillRow(row);
                }

                _view.ClearSelection();
                foreach (var row in _rows.Where(r => selected.Contains(r.DataBoundItem))) row.IsSelected = true;
            }
            finally
            {
                _rebuilding = false;
            }

            foreach (var column in Columns) FormatHeader(column);
            if (selected.Count > 0 || _rows.Any(r => r.IsSelected)) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private IEnumerable<object> Items()
        {
            var list = _dataSource is IListSource source ? source.GetList() : _dataSource as IEnumerable;
            return list?.Cast<object>().ToList() ?? new List<object>();
        }

        private void FillRow(GridViewRowInfo row)
        {
            if (row.ViewRow == null) return;
            bool rebuilding = _rebuilding;
            _rebuilding = true;
            try
            {
                foreach (var column in Columns.Where(c => c.ViewColumn != null))
                    row.ViewRow.Cells[column.ViewColumn.Index].Value = column.GetValue(row.DataBoundItem);
            }
            finally
            {
                _rebuilding = rebuilding;
            }
            ShowVisibility(row);
            SizeRow(row);
        }

        /// <summary>Called when a row's IsVisible changed (any thread).</summary>
        internal void ApplyVisibility(GridViewRowInfo row)
        {
            if (_updateCount > 0 || row.ViewRow == null) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)(() => ShowVisibility(row)));
            else ShowVisibility(row);
        }

        private void ShowVisibility(GridViewRowInfo row)
        {
            var viewRow = row.ViewRow;
            if (viewRow == null || viewRow.DataGridView == null || viewRow.Visible == row.IsVisible) return;
            if (!row.IsVisible && _view.CurrentCell != null && _view.CurrentCell.RowIndex == viewRow.Index)
                _view.CurrentCell = null;
            viewRow.Visible = row.IsVisible;
        }

        /// <summary>Called when a row's own height changed.</summary>
        internal void ApplyRowHeight(GridViewRowInfo row)
        {
            if (!InvokeRequired) SizeRow(row);
        }

        /// <summary>Gives every row its height (see <see cref="SizeRow"/>).</summary>
        internal void SizeRows()
        {
            _view.RowTemplate.Height = Math.Max(2, TableElement.RowHeight);
            foreach (var row in _rows) SizeRow(row);
        }

        /// <summary>
        /// A row is the table's row height high, or its own height when set; with AutoSizeRows it
        /// grows to fit the wrapped text of its cells at their column widths.
        /// </summary>
        private void SizeRow(GridViewRowInfo row)
        {
            if (row.ViewRow == null) return;
            int height = row.Height > 0 ? row.Height : Math.Max(2, TableElement.RowHeight);
            if (_autoSizeRows)
            {
                foreach (var column in Columns.Where(c => c.WrapText && c.IsVisible && c.ViewColumn != null))
                {
                    var text = Convert.ToString(row.ViewRow.Cells[column.ViewColumn.Index].Value);
                    var size = TextRenderer.MeasureText(text, _view.Font, new Size(Math.Max(1, column.ViewColumn.Width - 20), int.MaxValue),
                        TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                    height = Math.Max(height, size.Height + 16);
                }
            }
            if (row.ViewRow.Height != height) row.ViewRow.Height = height;
        }

        internal bool IsCurrent(DataGridViewRow viewRow) => _view.CurrentRow == viewRow;

        internal void MakeCurrent(DataGridViewRow viewRow)
        {
            var column = _view.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column != null && viewRow.Visible) _view.CurrentCell = viewRow.Cells[column.Index];
        }

        #endregion

        #region Columns

        internal void OnColumnAdded(int index, GridViewColumn column)
        {
            column.ViewColumn = column.CreateViewColumn();
            column.Sync();
            _view.Columns.Insert(Math.Min(index, _view.Columns.Count), column.ViewColumn);
            RebuildRows();
        }

        internal void OnColumnRemoved(GridViewColumn column)
        {
            if (column.ViewColumn != null) _view.Columns.Remove(column.ViewColumn);
            column.ViewColumn = null;
            _cellElements.Remove(column);
        }

        private GridViewColumn ColumnOf(int viewIndex) =>
            viewIndex < 0 ? null : Columns.FirstOrDefault(c => c.ViewColumn != null && c.ViewColumn.Index == viewIndex);

        #endregion

        #region Formatting

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (var column in Columns) FormatHeader(column);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SizeRows();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Controls placed on the grid (loading or empty-list panels) stay in front of the rows.
            if (e.Control != _view) _view.SendToBack();
        }

        /// <summary>Lets the view formatting handlers style the header of a column.</summary>
        private void FormatHeader(GridViewColumn column)
        {
            // In this stub, header formatting runs only when the handle is created and after each
            // row rebuild, not each time the header is painted as in Telerik. A header look that
            // changes later shows only after the next rebuild.
            if (ViewCellFormatting == null || column.ViewColumn == null) return;
            var header = new GridHeaderCellElement();
            header.Attach(null, column, column.HeaderText);
            ViewCellFormatting(this, new CellFormattingEventArgs(header));
            var style = column.ViewColumn.HeaderCell.Style;
            if (header.Font != null) style.Font = header.Font;
            if (!header.ForeColor.IsEmpty) style.ForeColor = header.ForeColor;
            if (header.DrawFill && !header.BackColor.IsEmpty) style.BackColor = header.BackColor;
            if (header.Padding != Padding.Empty) style.Padding = header.Padding;
        }

        /// <summary>The row element of a row, made once through <see cref="CreateRow"/>.</summary>
        private GridRowElement RowElementOf(GridViewRowInfo row)
        {
            if (row.Element != null) return row.Element;
            var args = new GridViewCreateRowEventArgs(row, typeof(GridDataRowElement));
            CreateRow?.Invoke(this, args);
            var element = args.RowType != null && typeof(GridRowElement).IsAssignableFrom(args.RowType)
                ? (GridRowElement)Activator.CreateInstance(args.RowType)
                : new GridDataRowElement();
            element.Attach(row, TableElement, MasterTemplate);
            return row.Element = element;
        }

        private void OnViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var viewRow = _view.Rows[e.RowIndex];
            var row = viewRow.Tag as GridViewRowInfo;
            var column = ColumnOf(e.ColumnIndex);
            if (row == null || column == null) return;

            var rowElement = RowElementOf(row);
            rowElement.IsSelected = viewRow.Selected;
            rowElement.IsCurrent = _view.CurrentRow == viewRow;
            var rowArgs = new RowFormattingEventArgs(rowElement);
            // The row formatting handlers run here once for each cell painted, so a row's handlers
            // run once per column. Telerik raises RowFormatting once per row element.
            RowFormatting?.Invoke(this, rowArgs);
            ViewRowFormatting?.Invoke(this, rowArgs);

            if (!_cellElements.TryGetValue(column, out var cell)) _cellElements[column] = cell = new GridDataCellElement();
            cell.Attach(row, column, e.Value);
            var cellArgs = new CellFormattingEventArgs(cell);
            CellFormatting?.Invoke(this, cellArgs);
            ViewCellFormatting?.Invoke(this, cellArgs);

            // A cell that draws no fill of its own shows the row's fill, also when selected.
            var rowFill = rowElement.DrawFill ? rowElement.BackColor : Color.Empty;
            var cellFill = cell.DrawFill ? cell.BackColor : Color.Empty;
            var fill = cellFill.IsEmpty ? rowFill : cellFill;
            var fore = cell.ForeColor.IsEmpty ? rowElement.ForeColor : cell.ForeColor;
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
            if (!fill.IsEmpty)
            {
                e.CellStyle.BackColor = fill;
                e.CellStyle.SelectionBackColor = fill;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            var font = cell.Font ?? rowElement.Font;
            if (font != null) e.CellStyle.Font = font;
            if (cell.Padding != Padding.Empty) e.CellStyle.Padding = cell.Padding;
        }

        #endregion

        #region Cell events

        private void OnViewCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (_view.Rows[e.RowIndex].Tag is GridViewRowInfo row)
                CellDoubleClick?.Invoke(this, new GridViewCellEventArgs(row, ColumnOf(e.ColumnIndex)));
        }

        /// <summary>Writes a value edited in the grid back to the bound item.</summary>
        private void OnViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_rebuilding || e.RowIndex < 0) return;
            var column = ColumnOf(e.ColumnIndex);
            if (!(_view.Rows[e.RowIndex].Tag is GridViewRowInfo row) || column == null) return;
            column.SetValue(row.DataBoundItem, _view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            CellValueChanged?.Invoke(this, new GridViewCellEventArgs(row, column));
        }

        #endregion
    }
}
