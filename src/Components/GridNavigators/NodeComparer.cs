using System.Windows.Forms;
using ManagementToolbox.Helpers;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Components.GridNavigators
{
    /// <summary>
    /// Natural order of tree nodes by text, so "Cam2" comes before "Cam10".
    /// </summary>
    public class NodeComparer : TreeNodeComparer
    {
        private readonly AlphaNumericComparer _textComparer = new AlphaNumericComparer();

        public NodeComparer(RadTreeViewElement treeView) : base(treeView)
        {
        }

        /// <summary>By text; reversed when the tree sorts descending.</summary>
        public override int Compare(RadTreeNode x, RadTreeNode y)
        {
            int result = _textComparer.Compare(x?.Text ?? string.Empty, y?.Text ?? string.Empty);
            return TreeViewElement?.SortOrder == SortOrder.Descending ? -result : result;
        }
    }
}
