// Stand-in for Telerik UI for WinForms: the grid's elements. Row and cell elements carry the look the
// formatting handlers give them (local values that can be reset); RadGridView copies that look to
// the DataGridView cells it paints. The table element holds the row height and the row scroller.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The main element of a grid (GetChildAt(0)).</summary>
    public class RadGridViewElement : LightVisualElement
    {
        public GroupPanelElement GroupPanelElement { get; } = new GroupPanelElement();
    }

    /// <summary>The panel rows are dragged to for grouping (not shown by the stand-in).</summary>
    public class GroupPanelElement : LightVisualElement { }

    /// <summary>The table of a grid: row height, header images and the row scroller.</summary>
    public class GridTableElement : LightVisualElement
    {
        private int _rowHeight = 24;

        internal GridTableElement()
        {
            RowScroller = new RowScroller(this);
        }

        public int RowHeight
        {
            get => _rowHeight;
            set { _rowHeight = value; (ElementTreeControl as RadGridView)?.SizeRows(); }
        }

        public Image CurrentRowHeaderImage { get; set; }
        public Image EditRowHeaderImage { get; set; }
        public int GroupHeaderHeight { get; set; }
        public Color HighlightColor { get; set; }
        public RowScroller RowScroller { get; }
    }

    /// <summary>Sizes of a grid's rows.</summary>
    public interface IElementProvider
    {
        SizeF GetElementSize(object data);
    }

    /// <summary>Scrolls the rows of a table and gives each row's size.</summary>
    public class RowScroller : IElementProvider
    {
        private readonly GridTableElement _table;

        internal RowScroller(GridTableElement table) { _table = table; }

        public IElementProvider ElementProvider => this;
        public RadScrollBarElement Scrollbar { get; } = new RadScrollBarElement();

        /// <summary>Sets the height the scroll bar covers.</summary>
        public void UpdateScrollRange(int range, bool updateScrollValue)
        {
            Scrollbar.Maximum = range;
            if (updateScrollValue && Scrollbar.Value > range) Scrollbar.Value = range;
        }

        /// <summary>The size of a row: its own height, else the table's row height.</summary>
        public SizeF GetElementSize(object data)
        {
            var row = data as GridViewRowInfo;
            return new SizeF(0, row != null && row.Height >= 0 ? row.Height : _table.RowHeight);
        }
    }

    /// <summary>A scroll bar's range and position.</summary>
    public class RadScrollBarElement : LightVisualElement
    {
        public int Maximum { get; set; }
        public int Value { get; set; }
    }

    /// <summary>The look of a row, given to row formatting handlers.</summary>
    public class GridRowElement : LightVisualElement
    {
        public bool IsSelected { get; internal set; }
        public bool IsCurrent { get; internal set; }
        public GridViewRowInfo RowInfo { get; private set; }
        public GridTableElement TableElement { get; private set; }
        public GridViewTemplate ViewTemplate { get; private set; }

        internal void Attach(GridViewRowInfo row, GridTableElement table, GridViewTemplate template)
        {
            RowInfo = row;
            TableElement = table;
            ViewTemplate = template;
        }
    }

    /// <summary>The look of a data row.</summary>
    public class GridDataRowElement : GridRowElement { }

    /// <summary>The look of a cell, given to cell formatting handlers.</summary>
    public class GridCellElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; private set; }
        public GridViewColumn ColumnInfo { get; private set; }
        public object Value { get; private set; }

        internal void Attach(GridViewRowInfo row, GridViewColumn column, object value)
        {
            RowInfo = row;
            ColumnInfo = column;
            Value = value;
            Text = value?.ToString() ?? string.Empty;
            TextWrap = column != null && column.WrapText;
        }

        /// <summary>Unlinks the cell from its row and column.</summary>
        public void Detach() => Attach(null, null, null);
    }

    /// <summary>The look of a data cell.</summary>
    public class GridDataCellElement : GridCellElement { }

    /// <summary>The look of a column header.</summary>
    public class GridHeaderCellElement : GridCellElement { }

    /// <summary>Makes cell elements for a table.</summary>
    public class CellElementProvider
    {
        public CellElementProvider(GridTableElement table) { }

        /// <summary>A data cell element for the column, holding the value of the row given as context.</summary>
        public RadElement GetElement(GridViewColumn data, object context)
        {
            var row = (context as GridRowElement)?.RowInfo;
            var cell = new GridDataCellElement();
            cell.Attach(row, data, row == null ? null : data.GetValue(row.DataBoundItem));
            return cell;
        }
    }
}
