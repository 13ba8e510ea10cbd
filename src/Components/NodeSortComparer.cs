using System.Windows.Forms;
using ManagementToolbox.Helpers;
using TaltaVo.Models;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Components
{
    /// <summary>
    /// Order of the device-group tree: groups before the devices beside them, then natural order
    /// of the text, so "Cam2" comes before "Cam10".
    /// </summary>
    public class NodeSortComparer : TreeNodeComparer
    {
        private readonly AlphaNumericComparer _textComparer = new AlphaNumericComparer();

        public NodeSortComparer(RadTreeViewElement treeView) : base(treeView)
        {
        }

        /// <summary>Groups first, then by text; reversed when the tree sorts descending.</summary>
        public override int Compare(RadTreeNode x, RadTreeNode y)
        {
            int result = IsGroup(y).CompareTo(IsGroup(x));
            if (result == 0)
            {
                result = _textComparer.Compare(x?.Text ?? string.Empty, y?.Text ?? string.Empty);
            }

            return TreeViewElement?.SortOrder == SortOrder.Descending ? -result : result;
        }

        private static bool IsGroup(RadTreeNode node)
        {
            return node is CustomRadTreeNode custom ? custom.IsGroup : node?.Tag is DeviceGroupModel;
        }
    }
}
