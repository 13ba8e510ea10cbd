// Stand-in for Telerik UI for WinForms: the grid's enums, event arguments and delegates, written from
// the project's handlers.
using System;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }
    public enum GridViewClipboardCutMode { Disable, EnableWithoutHeaderText }
    public enum GridViewClipboardPasteMode { Disable, Enable }
    public enum HyperlinkOpenAction { SingleClick, DoubleClick }

    /// <summary>A cell about to be painted; handlers set its look on <see cref="CellElement"/>.</summary>
    public class CellFormattingEventArgs : EventArgs
    {
        public CellFormattingEventArgs(GridCellElement cellElement)
        {
            CellElement = cellElement;
        }

        public GridCellElement CellElement { get; }
        public GridViewRowInfo Row => CellElement.RowInfo;
        public GridViewColumn Column => CellElement.ColumnInfo;
    }

    /// <summary>A row about to be painted; handlers set its look on <see cref="RowElement"/>.</summary>
    public class RowFormattingEventArgs : EventArgs
    {
        public RowFormattingEventArgs(GridRowElement rowElement) { RowElement = rowElement; }
        public GridRowElement RowElement { get; }
    }

    /// <summary>Something happened to a cell of a row.</summary>
    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column)
        {
            Row = row;
            Column = column;
        }

        public GridViewRowInfo Row { get; }
        public GridViewColumn Column { get; }
    }

    /// <summary>A row element is being made; handlers may swap its type.</summary>
    public class GridViewCreateRowEventArgs : EventArgs
    {
        public GridViewCreateRowEventArgs(GridViewRowInfo rowInfo, Type rowType)
        {
            RowInfo = rowInfo;
            RowType = rowType;
        }

        public GridViewRowInfo RowInfo { get; }
        public Type RowType { get; set; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
    public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
    public delegate void GridViewCreateRowEventHandler(object sender, GridViewCreateRowEventArgs e);
}
