// Stand-in for Subro.Controls (DataGridViewGrouper): how groups are shown.
using System.Windows.Forms;

namespace Subro.Controls
{
    /// <summary>How a <see cref="DataGridViewGrouper"/> shows its groups.</summary>
    public class GroupingOptions
    {
        /// <summary>Put the grouped column's header before the value in a group row.</summary>
        public bool ShowGroupName { get; set; } = true;

        /// <summary>Put the number of rows after the value in a group row.</summary>
        public bool ShowCount { get; set; } = true;

        /// <summary>Select a group's rows when its group row is double-clicked.</summary>
        public bool SelectRowsOnDoubleClick { get; set; } = true;

        /// <summary>Order of the groups; None keeps the order in which their first rows arrive.</summary>
        public SortOrder GroupSortOrder { get; set; } = SortOrder.Ascending;

        /// <summary>New groups start collapsed.</summary>
        public bool StartCollapsed { get; set; }
    }
}
