/*
 * Static extension helpers for Telerik RadTreeView trees built from CustomRadTreeNode items. They
 * save and restore scroll position and expansion state, suspend redrawing around bulk changes, and
 * run several filters that set each node's Visible flag. Each node keeps two flags. VisibleInQuery
 * holds the result of the structured filters (server, status, type, empty hardware), and the text
 * search reads it back and narrows Visible further, so text filtering must run after those
 * filters. A match deep in the tree makes its ancestors visible, either by ShowParentNode walking
 * upward or by recounting the visible descendants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models.Enum;
using Telerik.WinControls.UI;
using ManagementToolbox.Components;
using System.Drawing;
using System.Runtime.InteropServices;
using ClosedXML;
using Telerik.WinControls.GridView;
using Telerik.WinControls;
using TaltaVo.Models;
using TaltaVo.API.Client.Models.Device;
using System.ComponentModel.Design;

namespace ManagementToolbox.Extensions
{
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Each filter entry point sets this to the root's level plus one; it is static, so every
        /// tree shares it.
        /// </summary>
        private static int nodeLevel;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger($"{nameof(TreeViewExtensions)}");

        /// <summary>
        /// Win32 call that returns the thumb position of the bar chosen by nBar (SB_HORZ or
        /// SB_VERT) on the given window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetScrollPos", CharSet = CharSet.Unicode)]
        public static extern int GetScrollPos(IntPtr hWnd, int nBar);

        [DllImport("user32.dll", EntryPoint = "SetScrollPos", CharSet = CharSet.Unicode)]
        public static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw);

        /// <summary>
        /// Win32 bar identifiers passed as nBar: 0 picks the horizontal bar and 1 the vertical bar.
        /// </summary>
        public static int SB_HORZ = 0x0;
        public static int SB_VERT = 0x1;

        /// <summary> 
        /// 获取TreeView控件滚动位置
        /// </summary> 
        public static Point GetTreeViewScrollPosition(this RadTreeView treeView)
        {
            // X is the horizontal position and Y the vertical, so the Point can be passed straight
            // back to SetTreeViewScrollPosition.
            return new Point(GetScrollPos(treeView.Handle, SB_HORZ), GetScrollPos(treeView.Handle, SB_VERT));
        }

        /// <summary> 
        /// 设置TreeView控件的滚动位置
        /// </summary> 
        public static void SetTreeViewScrollPosition(this RadTreeView treeView, Point scrollPosition)
        {
            SetScrollPos(treeView.Handle, SB_HORZ, scrollPosition.X, true);
            int nRet = SetScrollPos(treeView.Handle, SB_VERT, scrollPosition.Y, true);
        }

        #region Refer TreeView展开/折叠状态的保存和恢复
        /// <summary>
        /// 记录展开的节点
        /// </summary>
        public static List<string> GetExpansionState(this RadTreeNodeCollection nodes)
        {
            // Records the FullPath of every expanded node at any depth. Paths are the key that
            // survives a rebuild, so two nodes with the same path cannot be told apart. Because
            // GetAllNodes uses OfType, it skips nodes that are not CustomRadTreeNode, together
            // with their subtrees.
            return nodes.GetAllNodes()
                .Where(n => n.Expanded)
                .Select(n => n.FullPath)
                .ToList();
        }

        /// <summary>
        /// Set the saved TreeView expansion state
        /// </summary>
        public static void SetExpansionState(this RadTreeNodeCollection nodes,
            List<string> savedExpansionState)
        {
            var nodeBag = nodes.GetAllNodes();
            // Only expands nodes; a node whose path is absent from the saved list keeps its
            // current state. Contains on a List is a linear scan, so the cost grows with the node
            // count times the saved count.
            foreach (var node in nodeBag.Where(n => savedExpansionState.Contains(n.FullPath)))
            {
                node.Expand();
            }
        }
        #endregion
        #region 禁止 treeview自动滚动选项卡到 选中的节点
        /// <summary>
        /// 开启所有Suspend属性阻止Treeview的重绘
        /// </summary>
        public static void BeginTreeUpdate(this RadTreeView treeView)
        {
            // Must be paired with EndTreeUpdate, which resumes drawing, then layout, then ends the
            // update.
            treeView.SuspendLayout();
            DrawingControl.SuspendDrawing(treeView);
            treeView.BeginUpdate();
        }
        /// <summary>
        /// 取消所有Suspend属性后重绘
        /// </summary>
        public static void EndTreeUpdate(this RadTreeView treeView)
        {
            DrawingControl.ResumeDrawing(treeView);
            treeView.ResumeLayout();
            treeView.EndUpdate();
        }
        #endregion
        /// <summary>
        /// 递归树
        /// </summary>
        public static IEnumerable<CustomRadTreeNode> FlattenTree(this RadTreeView treeView)
        {
            // Same flattening as the collection overload, starting from the top-level nodes.
            return FlattenTree(treeView.Nodes);
        }
        /// <summary>
        /// 递归树
        /// </summary>
        public static IEnumerable<CustomRadTreeNode> FlattenTree(this RadTreeNodeCollection collection)
        {
            // Lazy and re-evaluated on each enumeration. It yields every node of the collection
            // first, then each child's subtree in turn, so A(A1,A2), B(B1) gives A, B, A1, A2, B1.
            // Cast throws if any node is not a CustomRadTreeNode.
            return (collection.Cast<CustomRadTreeNode>())
                .Concat(collection.Cast<CustomRadTreeNode>().SelectMany(x => FlattenTree(x.Nodes)));
        }

        #region 树过滤 VMS树、HardwareListing 设备型号、
        /// <summary>
        /// Expects a root, then server nodes, then hardware nodes, then devices. A null searchValue
        /// throws at ToLower.
        /// </summary>
        public static void FilterHardwareListingTree(this CustomRadTreeNode rootNode, string serverId,
            NodeType deviceType, StatusFilter deviceStatus, string searchValue)
        {
            if (rootNode == null || rootNode.Nodes.Count == 0)
                return;

            nodeLevel = rootNode.Level + 1;
            searchValue = searchValue.ToLower().Trim();
            // Hides every non-matching server and all of its descendants, so the loop below
            // handles only the selected servers.
            FilterByRecordingServer(rootNode, serverId);
            var serverNodes = rootNode.Nodes
                .Where(n => n.Visible).ToList();
            foreach (var serverNode in serverNodes)
            {
                var serverNodesFlattened = FlattenTree(serverNode.Nodes).ToList();
                // Sets both flags on every non-hardware descendant, so a ShowAll run also reshows
                // nodes hidden by an earlier run.
                serverNodesFlattened.FilterByDeviceStatus(deviceStatus);
                // The type filter sees only nodes that survived the status filter, and it also
                // skips nodes whose VisibleInQuery is false, so a device must pass both filters.
                serverNodesFlattened
                    .Where(n => n.Visible)
                    .ToList().FilterByDeviceType(deviceType);
                // Hardware is decided after its devices so that its emptiness reflects both
                // filters.
                FilterEmptyHardwareNodes(serverNodesFlattened
                    .Where(n => n.Type == NodeType.Hardware)
                    .ToList());
            }

            // Text search comes last because it restores or narrows Visible from the
            // VisibleInQuery values set above.
            foreach (CustomRadTreeNode serverNode in rootNode.Nodes)
            {
                if (serverNode.Visible)
                    FilterNodeByText(serverNode, searchValue);
            }
        }
        public static void FilterByRecordingServer(this CustomRadTreeNode rootNode, string serverId = "")
        {
            foreach (CustomRadTreeNode node in rootNode.Nodes)
            {
                // A null or empty serverId shows every server; otherwise a server matches when its
                // Name equals the id, ignoring case.
                node.Visible = string.IsNullOrEmpty(serverId) ||
                    node.Name.Equals(serverId, StringComparison.InvariantCultureIgnoreCase);
                node.VisibleInQuery = node.Visible;

                // The All call is used only to walk every descendant of a hidden server and set
                // both flags to false; the lambda always returns true.
                if (!node.Visible && FlattenTree(node.Nodes)
                    .All(n => { n.VisibleInQuery = false; n.Visible = false; return true; })) continue;
            }
        }
        public static void FilterByDeviceType(this List<CustomRadTreeNode> serverNodesFlattened, NodeType deviceType)
        {
            foreach (CustomRadTreeNode node in serverNodesFlattened)
            {
                // Hardware nodes are skipped here because FilterEmptyHardwareNodes sets them
                // later.
                if (node.Type == NodeType.Hardware)
                    continue;

                if (!node.VisibleInQuery)
                    continue;

                // NodeType.All passes every device. Any other value needs an exact match, so a
                // Camera filter hides every non-Camera device.
                node.Visible = deviceType == NodeType.All
                    || node.Type == deviceType;
                node.VisibleInQuery = node.Visible;
            }
        }
        public static void FilterByDeviceStatus(this List<CustomRadTreeNode> serverNodes, StatusFilter deviceStatus)
        {
            foreach (CustomRadTreeNode node in serverNodes)
            {
                if (node.Type == NodeType.Hardware)
                    continue;

                // Showing needs the node to be enabled and ProvidingVideo to be true, while Hiding
                // needs it enabled and ProvidingVideo false. A null ProvidingVideo hides the node
                // under both. Unknown values leave Visible unchanged.
                switch (deviceStatus)
                {
                    case StatusFilter.ShowAll:
                        node.Visible = true;
                        break;
                    case StatusFilter.Disabled:
                        node.Visible = !node.IsEnabled;
                        break;
                    case StatusFilter.Enabled:
                        node.Visible = node.IsEnabled;
                        break;
                    case StatusFilter.Showing:
                        if (node.ProvidingVideo != null)
                        {
                            node.Visible = node.IsEnabled && node.ProvidingVideo.Value;
                        }
                        else
                        {
                            node.Visible = false;
                        }
                        break;
                    case StatusFilter.Hiding:
                        if (node.ProvidingVideo != null)
                        {
                            node.Visible = node.IsEnabled && !node.ProvidingVideo.Value;
                        }
                        else
                        {
                            node.Visible = false;
                        }
                        break;
                    default:
                        break;
                }

                node.VisibleInQuery = node.Visible;
            }
        }
        public static void FilterEmptyHardwareNodes(List<CustomRadTreeNode> hardwareNodes)
        {
            foreach (CustomRadTreeNode node in hardwareNodes)
            {
                // Only direct children are counted. A hardware node with no children, or with none
                // visible, is hidden.
                node.Visible = node.Nodes.Count > 0
                    ? node.Nodes.Count(n => n.Visible) > 0
                    : false;
                node.VisibleInQuery = node.Visible;
            }
        }
        /// <summary>
        /// Text-only overload that runs no structured filter, so nodes whose VisibleInQuery was
        /// cleared by an earlier run stay hidden. A null filter throws at ToLower.
        /// </summary>
        public static void FilterHardwareListingTree(this CustomRadTreeNode rootNode, string filter)
        {
            if (rootNode == null || rootNode.Nodes.Count == 0)
                return;

            nodeLevel = rootNode.Level + 1;
            filter = filter.ToLower().Trim();

            foreach (CustomRadTreeNode node in rootNode.Nodes)
            {
                FilterNodeByText(node, filter);
            }
        }
        #endregion

        #region 树过滤 DeviceGroups 设备类型树

        /// <summary>
        /// Every Device node at any depth is tested. A matching device shows its Camera descendants
        /// and its ancestors, and a match inside a non-matching device shows that match's
        /// ancestors.
        /// </summary>
        public static void FilterDeviceGroupsTree(this CustomRadTreeNode rootNode, string filter)
        {
            if (rootNode == null || rootNode.Nodes.Count == 0)
                return;

            nodeLevel = rootNode.Level + 1;
            filter = filter.ToLower().Trim();
            var nodes = FlattenTree(rootNode.Nodes)
                .Where(x => x.Type == NodeType.Device).ToList();

            foreach (var node in nodes)
            {
                // FilterByName also sets the device's own Visible through HasOuterHardwareNode.
                node.FilterByName(filter);
            }

            // The second pass covers only devices hidden by the first pass, so matching
            // descendants of a matching device are not tested again.
            foreach (var node in nodes.Where(x => x.Visible == false))
            {
                var childNodes = FlattenTree(node.Nodes).ToList();
                foreach (var child in childNodes)
                {
                    child.SetVisibleBasedOnParentVisible(filter);
                }
            }

            // The root is shown even when nothing below it matched.
            rootNode.Visible = true;
        }

        #endregion

        #region 可用设备过滤
        public static void FilterTree(this CustomRadTreeNode rootNode, bool enabledOnly)
        {
            if (rootNode == null || rootNode.Nodes.Count == 0)
                return;

            nodeLevel = rootNode.Level + 1;
            FilterTreeByEnabled(rootNode, enabledOnly);
        }
        /// <summary>
        /// A leaf is shown when IsMatch passes. A node with children is always set visible, even if
        /// none of its children matched. Nodes of type All are skipped, which leaves their own flag
        /// and their subtree untouched. For example, with enabledOnly true, a disabled leaf is
        /// hidden while its parent stays visible.
        /// </summary>
        private static void FilterTreeByEnabled(CustomRadTreeNode parentNode, bool enabledOnly)
        {
            int nodeCount = parentNode.Nodes.Count;

            if (nodeCount == 0)
            {
                bool enabled = parentNode.IsEnabled;
                parentNode.Visible = IsMatch(enabled, enabledOnly);
            }
            for (int i = nodeCount - 1; i >= 0; i--)
            {
                CustomRadTreeNode node = (CustomRadTreeNode)parentNode.Nodes[i];
                if (node.Type == NodeType.All)
                    continue;

                if (node.Nodes.Count > 0)
                    FilterTreeByEnabled(node, enabledOnly);

                if (node.Nodes.Count == 0)
                {
                    if (!IsMatch(node.IsEnabled, enabledOnly))
                        node.Visible = false;
                    else node.Visible = true;
                    continue;
                }
                node.Visible = true;
            }
        }
        #endregion

        #region 设备类型过滤

        public static void FilterTree(this CustomRadTreeNode rootNode, List<NodeType> types)
        {
            if (rootNode == null || rootNode.Nodes.Count == 0)
                return;

            nodeLevel = rootNode.Level + 1;
            FilterTreeByTypes(rootNode, types);

        }
        /// <summary>
        /// Mirrors FilterTreeByEnabled but matches leaf types against the list; an empty list hides
        /// every leaf.
        /// </summary>
        private static void FilterTreeByTypes(CustomRadTreeNode parentNode, List<NodeType> types)
        {
            int nodeCount = parentNode.Nodes.Count;

            if (nodeCount == 0)
            {
                parentNode.Visible = IsMatch(parentNode.Type, types);
            }
            for (int i = nodeCount - 1; i >= 0; i--)
            {
                CustomRadTreeNode node = (CustomRadTreeNode)parentNode.Nodes[i];
                if (node.Type == NodeType.All)
                    continue;

                if (node.Nodes.Count > 0)
                    FilterTreeByTypes(node, types);

                if (node.Nodes.Count == 0)
                {
                    if (!IsMatch(node.Type, types))
                        node.Visible = false;
                    else node.Visible = true;
                    continue;
                }
                node.Visible = true;
            }
        }
        #endregion

        #region 树过滤辅助方法

        /// <summary>
        /// If the node does not match and has children, it recurses and shows the node only when
        /// some descendant ended up visible. If the node matches and has children, every descendant
        /// takes back its VisibleInQuery value. A non-matching leaf keeps the false value that
        /// HasOuterHardwareNode set.
        /// </summary>
        private static void FilterNodeByText(CustomRadTreeNode node, string filter)
        {
            int childCount = node.Nodes.Count;

            if (!node.HasOuterHardwareNode(filter) && childCount > 0)
            {
                foreach (CustomRadTreeNode child in node.Nodes)
                {
                    FilterNodeByText(child, filter);
                }
                node.Visible = FlattenTree(node.Nodes).Count(n => n.Visible) > 0;
                return;
            }

            if (childCount > 0)
            {
                var descendants = FlattenTree(node.Nodes).ToList();
                descendants.All(n => { n.Visible = n.VisibleInQuery; return true; });
                // For example, if a hardware node's name matches and it has two devices, one with
                // VisibleInQuery false, that device stays hidden, the other shows, and the
                // hardware stays visible. If no descendant passed the query, the matching node is
                // hidden.
                node.Visible = descendants.Count(n => n.Visible) > 0;
            }
        }

        /// <summary>
        /// On a match, every Camera descendant is shown regardless of its VisibleInQuery, and so
        /// are all ancestors. On no match, only the node itself is hidden and its children are left
        /// as they are.
        /// </summary>
        private static void FilterByName(this CustomRadTreeNode node, string filter)
        {
            var childNodes = FlattenTree(node.Nodes)
                .Where(n => n.Type == NodeType.Camera).ToList();

            if (node.HasOuterHardwareNode(filter))
            {
                if (childNodes.Any())
                    childNodes.All(n => { n.Visible = true; return true; });

                ShowParentNode(node.Parent);
            }
        }

        private static void SetVisibleBasedOnParentVisible(this CustomRadTreeNode child, string filter)
        {
            if (child.HasOuterHardwareNode(filter))
            {
                ShowParentNode(child.Parent);
            }
        }

        /// <summary>
        /// Works as a predicate with a side effect: it sets Visible to the result. A node excluded
        /// by the structured filters is always hidden and returns false. An empty filter matches
        /// every other node, because every string contains the empty string.
        /// </summary>
        private static bool HasOuterHardwareNode(this CustomRadTreeNode node, string filter)
        {
            if (!node.VisibleInQuery)
            { node.Visible = false; return node.VisibleInQuery; }
            var text = node.Text.ToLower();
            var ip = node.IpAddress;
            var mac = node.MacAddress;

            if (CheckStringContains(text, filter) ||
                CheckIpStartsWithFilter(ip, filter) ||
                CheckMacEquals(mac, filter))
            {
                node.Visible = true;
            }
            else
                node.Visible = false;

            return node.Visible;
        }

        /// <summary>
        /// Depth-first pre-order and lazy: each node is yielded before its children.
        /// </summary>
        private static IEnumerable<CustomRadTreeNode> GetAllNodes(this RadTreeNodeCollection nodes)
        {
            foreach (var node in nodes.OfType<CustomRadTreeNode>())
            {
                yield return node;

                foreach (var child in node.Nodes.GetAllNodes())
                {
                    yield return child;
                }
            }
        }

        private static bool CheckStringContains(string text, string filter)
        {
            // Only the text is lowered here, so the match ignores case only because callers
            // lowercase the filter first.
            return text.ToLower().Contains(filter);
        }

        private static bool CheckIpStartsWithFilter(string ip, string filter)
        {
            // A filter shorter than 7 characters never matches an address. For example, "192.168"
            // is long enough and matches by prefix, while "192.1" is not.
            if (string.IsNullOrEmpty(ip) || filter.Length < 7)
                return false;

            return ip.StartsWith(filter);
        }

        private static bool CheckMacEquals(string mac, string filter)
        {
            // A filter shorter than 12 characters never matches, and the whole string must equal
            // MacAddress ignoring case, so a partial MAC never matches.
            if (string.IsNullOrEmpty(mac) || filter.Length < 12)
                return false;

            return mac.Equals(filter, StringComparison.InvariantCultureIgnoreCase);
        }

        private static bool IsMatch(bool enabled, bool enabledOnly)
        {
            // With enabledOnly false this matches all nodes; otherwise only enabled nodes.
            return !enabledOnly || enabled;
        }

        private static bool IsMatch(NodeType type, List<NodeType> types)
        {
            // Returns false for an empty list.
            return types.Any(p => p.Equals(type));
        }

        /// <summary>
        /// Walks up to the root and shows each ancestor; siblings are not touched.
        /// </summary>
        private static void ShowParentNode(RadTreeNode node)
        {
            if (node == null)
                return;

            node.Visible = true;

            if (node.Parent != null)
            {
                ShowParentNode(node.Parent);
            }
        }
        #endregion
    }
}
