// Stand-in for Telerik UI for WinForms: TreeNodeComparer, the default order of sibling nodes
// (by text, following the tree's sort order); a base for the project's own comparers.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>Compares nodes by text, ascending or descending as the tree element says.</summary>
    public class TreeNodeComparer : IComparer<RadTreeNode>
    {
        public TreeNodeComparer(RadTreeViewElement treeView)
        {
            TreeViewElement = treeView;
        }

        protected RadTreeViewElement TreeViewElement { get; }

        public virtual int Compare(RadTreeNode x, RadTreeNode y)
        {
            int result = string.Compare(x?.Text, y?.Text, StringComparison.CurrentCulture);
            return TreeViewElement?.SortOrder == SortOrder.Descending ? -result : result;
        }
    }
}
