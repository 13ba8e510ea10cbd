// Stand-in for Telerik UI for WinForms: the grid's templates (the columns and rows of RadGridView
// and the settings kept with them).
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
    /// <summary>Columns and rows of a grid.</summary>
    public class GridViewTemplate
    {
        internal GridViewTemplate(RadGridView grid)
        {
            Grid = grid;
            Columns = new GridViewColumnCollection(grid);
        }

        internal RadGridView Grid { get; }

        public GridViewColumnCollection Columns { get; }
        public GridViewRowCollection Rows => Grid.Rows;

        public bool AllowAddNewRow
        {
            get => Grid.AllowAddNewRow;
            set => Grid.AllowAddNewRow = value;
        }

        public bool AutoGenerateColumns
        {
            get => Grid.AutoGenerateColumns;
            set => Grid.AutoGenerateColumns = value;
        }
    }

    /// <summary>The top template of a grid, with its menu and clipboard settings.</summary>
    public class MasterGridViewTemplate : GridViewTemplate, ISupportInitialize
    {
        internal MasterGridViewTemplate(RadGridView grid) : base(grid) { }

        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public GridViewClipboardCutMode ClipboardCutMode { get; set; }
        public GridViewClipboardPasteMode ClipboardPasteMode { get; set; }
        public bool ShowFilteringRow { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        public bool ShowRowHeaderColumn
        {
            get => Grid.ShowRowHeaderColumn;
            set => Grid.ShowRowHeaderColumn = value;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Marks the table layout of a template (the only layout the stand-in has).</summary>
    public class TableViewDefinition { }
}
