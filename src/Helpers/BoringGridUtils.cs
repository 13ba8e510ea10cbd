/*
 * Extension and factory helpers that give RadGridView grids and their columns a shared look and
 * behaviour. InitializeGridDefaults turns off automatic columns, filtering, row headers, context
 * menus and borders on an existing grid, so the caller then adds columns, such as those built by
 * the Get…Column methods. Each factory sets the name, header, bound field, read-only flag,
 * visibility and sort flag in the same way. The factories differ only in the column type and its
 * extra alignment or click settings.
 */
using System.Drawing;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Helpers
{
    public static class BoringGridUtils
    {
        /// <summary>
        /// Initialize a grid with product defaults to standardize the UI across all grids
        /// </summary>
        public static void InitializeGridDefaults(this RadGridView grid)
        {
            // With automatic columns off, the grid shows only the columns the caller adds.
            grid.AutoGenerateColumns = false;
            grid.AllowColumnResize = true;
            grid.AllowColumnReorder = false;
            grid.EnableFiltering = false;
            // Grouping stays enabled and groups open expanded, while the group panel and the
            // grouped-by columns stay hidden.
            grid.EnableGrouping = true;
            grid.AutoExpandGroups = true;
            grid.ShowFilteringRow = false;
            grid.ShowGroupPanel = false;
            grid.ShowGroupedColumns = false;
            grid.AllowAddNewRow = false;
            grid.ShowHeaderCellButtons = false;
            // Row headers are hidden on both the grid and its master template.
            grid.ShowRowHeaderColumn = false;
            grid.MasterTemplate.ShowRowHeaderColumn = false;
            grid.MasterTemplate.AllowCellContextMenu = false;
            grid.MasterTemplate.AllowRowHeaderContextMenu = false;

            // Clearing these images removes the current-row and edit-row markers from the row
            // header.
            grid.TableElement.CurrentRowHeaderImage = null;
            grid.TableElement.EditRowHeaderImage = null;
            grid.TableElement.HighlightColor = Color.AliceBlue;

            grid.GridViewElement.DrawBorder = false;
            grid.GridViewElement.GroupPanelElement.DrawBorder = false;

        }

        /// <summary>
        /// Get a GridViewTextBoxColumn with product defaults. 
        /// </summary>
        public static GridViewTextBoxColumn GetTextBoxColumn(string name, string headerText, string fieldName, bool readOnly, bool visible, bool allowSort = true)
        {
            var column = new GridViewTextBoxColumn();
            column.Name = name;
            column.HeaderText = headerText;
            column.FieldName = fieldName;
            column.ReadOnly = readOnly;
            column.IsVisible = visible;
            // With AutoEllipsis off, long text is not shortened with an ellipsis.
            column.AutoEllipsis = false;
            column.AllowSort = allowSort;
            return column;
        }

        /// <summary>
        /// Get a GridViewCommandColumn with product defaults. 
        /// </summary>
        public static GridViewCommandColumn GetCommandColumn(string name, string headerText, string fieldName, bool readOnly, bool visible, bool allowSort = true)
        {
            var column = new GridViewCommandColumn();
            column.Name = name;
            column.HeaderText = headerText;
            column.FieldName = fieldName;
            column.ReadOnly = readOnly;
            column.IsVisible = visible;
            column.AutoEllipsis = false;
            // Command buttons are centred in their cells.
            column.TextAlignment = ContentAlignment.MiddleCenter;            
            column.AllowSort = allowSort;
            return column;
        }

        /// <summary>
        /// Get a GridViewHyperlinkColumn with product defaults. 
        /// </summary>
        public static GridViewHyperlinkColumn GetLinkColumn(string name, string headerText, string fieldName, bool readOnly, bool visible, bool allowSort = true)
        {
            var column = new GridViewHyperlinkColumn();
            column.Name = name;
            column.HeaderText = headerText;
            column.FieldName = fieldName;
            column.ReadOnly = readOnly;
            column.IsVisible = visible;
            column.AutoEllipsis = false;
            column.TextAlignment = ContentAlignment.MiddleCenter;
            column.AllowSort = allowSort;
            // One click on a cell opens its link.
            column.HyperlinkOpenAction = Telerik.WinControls.UI.HyperlinkOpenAction.SingleClick;
            return column;
        }
    }
}
