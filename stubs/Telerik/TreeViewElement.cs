// Stand-in for Telerik UI for WinForms: RadTreeViewElement, the main element of RadTreeView
// (GetChildAt(0) of the control). It holds the tree's sort comparer and a few layout values.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The element of a <see cref="RadTreeView"/> that holds its sorting and spacing.</summary>
    public class RadTreeViewElement : LightVisualElement
    {
        private IComparer<RadTreeNode> _comparer;
        private SortOrder _sortOrder;

        public ExpandAnimation ExpandAnimation { get; set; }

        /// <summary>Extra space between rows (negative values are treated as 0).</summary>
        public int NodeSpacing { get; set; }

        /// <summary>Orders sibling nodes when <see cref="SortOrder"/> is not None; null sorts by text.</summary>
        public IComparer<RadTreeNode> Comparer
        {
            get => _comparer;
            set { _comparer = value; Tree?.OnNodesChanged(true); }
        }

        public SortOrder SortOrder
        {
            get => _sortOrder;
            set { _sortOrder = value; Tree?.OnNodesChanged(true); }
        }

        private RadTreeView Tree => ElementTreeControl as RadTreeView;
    }
}
