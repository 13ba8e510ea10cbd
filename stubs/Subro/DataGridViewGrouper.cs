// Stand-in for Subro.Controls' DataGridViewGrouper: groups a bound DataGridView's rows on one column,
// drawing a header row per group that collapses or expands its rows on a click.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Subro.Controls
{
    /// <summary>Groups the rows of a bound grid on the values of one column.</summary>
    public class DataGridViewGrouper
    {
        private readonly DataGridView _grid;
        private GroupingSource _source;
        private DataGridViewColumn _column;
        private Font _groupFont;

        /// <summary>Attaches to <paramref name="grid"/>; its current data source is grouped by <see cref="SetGroupOn"/>.</summary>
        public DataGridViewGrouper(DataGridView grid)
        {
            _grid = grid;
            _grid.CellPainting += OnCellPainting;
            _grid.CellClick += OnCellClick;
            _grid.CellDoubleClick += OnCellDoubleClick;
            _grid.DataSourceChanged += OnDataSourceChanged;
        }

        /// <summary>Raised before each group row is drawn, so its look can be changed.</summary>
        public event EventHandler<GroupDisplayEventArgs> DisplayGroup;

        /// <summary>How the groups are shown.</summary>
        public GroupingOptions Options { get; } = new GroupingOptions();

        /// <summary>
        /// Groups the grid's current data source on the column's bound property and binds the grid to the grouped view.
        /// False when the grid has no list bound or the column no such property.
        /// </summary>
        public bool SetGroupOn(DataGridViewColumn column)
        {
            IList list = _grid.DataSource as IList ?? (_grid.DataSource as IListSource)?.GetList();
            if (list is GroupingSource grouped)
            {
                list = grouped.List;
            }
            if (list == null || column == null)
            {
                return false;
            }

            string name = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
            PropertyDescriptor property = ListBindingHelper.GetListItemProperties(list).Find(name, true);
            if (property == null)
            {
                return false;
            }

            _column = column;
            _source = new GroupingSource(list, property, Options);
            _grid.DataSource = _source;
            return true;
        }

        /// <summary>Shows every group's rows.</summary>
        public void ExpandAll() => Active?.SetAllCollapsed(false);

        /// <summary>Hides every group's rows under its group row.</summary>
        public void CollapseAll() => Active?.SetAllCollapsed(true);

        // The grouped view while the grid is still bound to it.
        private GroupingSource Active => _source != null && ReferenceEquals(_grid.DataSource, _source) ? _source : null;

        private GroupRow GroupAt(int rowIndex)
        {
            GroupingSource source = Active;
            return source != null && rowIndex >= 0 && rowIndex < source.Count ? source[rowIndex] as GroupRow : null;
        }

        // While grouping on a column, a list newly set as the grid's data source is grouped again on it.
        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            if (_column != null && !(_grid.DataSource is GroupingSource))
            {
                SetGroupOn(_column);
            }
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            GroupRow group = GroupAt(e.RowIndex);
            if (group != null)
            {
                _source.SetCollapsed(group, !group.Collapsed);
            }
        }

        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            GroupRow group = GroupAt(e.RowIndex);
            if (group == null || group.Collapsed || !Options.SelectRowsOnDoubleClick)
            {
                return;
            }
            for (int i = group.Index + 1; i <= group.Index + group.Count && i < _grid.Rows.Count; i++)
            {
                _grid.Rows[i].Selected = true;
            }
        }

        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            GroupRow group = GroupAt(e.RowIndex);
            if (group == null)
            {
                return;
            }

            string text = Convert.ToString(group.Value);
            if (Options.ShowGroupName)
            {
                text = _column.HeaderText + ": " + text;
            }
            if (Options.ShowCount)
            {
                text += " (" + group.Count + ")";
            }
            var args = new GroupDisplayEventArgs(group, text, SystemColors.Control, SystemColors.ControlText, _groupFont ?? (_groupFont = new Font(_grid.Font, FontStyle.Bold)));
            DisplayGroup?.Invoke(this, args);

            // Each cell draws its part of one band spanning the row, so the text runs across the cells.
            Rectangle row = _grid.GetRowDisplayRectangle(e.RowIndex, false);
            row.X = _grid.RowHeadersVisible ? _grid.RowHeadersWidth : 0;
            using (var back = new SolidBrush(args.BackColor))
            using (var line = new Pen(_grid.GridColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds);
                Region clip = e.Graphics.Clip;
                e.Graphics.SetClip(e.CellBounds);
                TextRenderer.DrawText(e.Graphics, (group.Collapsed ? "+ " : "- ") + args.DisplayValue, args.Font,
                    new Rectangle(row.X + 4, row.Y, Math.Max(row.Width, _grid.Width), row.Height), args.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
                e.Graphics.Clip = clip;
                e.Graphics.DrawLine(line, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
            }
            e.Handled = true;
        }
    }
}
