/*
 * Tree node for the device group views that carries group, camera and site data next to the
 * Telerik node's own text, icon and check state. DeepCopy clones a node and its whole subtree: it
 * sets the custom fields itself, then CopyNode copies the shared RadTreeNode state and rebuilds
 * the children. Custom children go back through DeepCopy and plain children through CopyNode, so
 * every level of the copy is made of new node objects.
 */
using System;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Components
{
    public class CustomRadTreeNode : RadTreeNode
    {
        public String ParentId { get; set; }
        public String DeviceGroupId { get; set; }
        public Boolean VisibleInQuery { get; set; }
        public Guid SiteId { get; set; }
        public NodeType Type { get; set; }
        public Boolean LoadedOnDemand { get; set; }
        /// <summary>
        /// Level 0 gives an empty string, level 1 gives Text, and deeper nodes give only the
        /// parent's text and their own. For example, a node "B" under "A" under the root yields
        /// "A\B", and a child "C" of "B" yields "B\C". Where a full path from the root is needed,
        /// the views cast to RadTreeNode and read the base property.
        /// </summary>
        public String FullPath { get { return (Level == 0) ? String.Empty : Parent.Level == 0 ? Text : Parent.Text + @"\" + Text; } }

        /// <summary>
        /// Whether the item is enabled in the video management system; the node's own Enabled is
        /// only its UI state.
        /// </summary>
        public Boolean IsEnabled { get; set; } = true;
        public String ServerId { get; set; }
        public String HardwareId { get; set; }
        public String DeviceId { get; set; }
        public String IpAddress { get; set; }
        public String MacAddress { get; set; }
        public String DetectedModelName { get; set; }
        public Boolean HttpsEnabled { get; set; }
        /// <summary>
        /// Null while the camera's video state is unknown.
        /// </summary>
        public Boolean? ProvidingVideo { get; set; }
        public Boolean IsGroup => Type == NodeType.Group;
        /// <summary>
        /// The device group a group node stands for; null for other nodes.
        /// </summary>
        public DeviceGroupModel Group => Tag as DeviceGroupModel;

        /// <summary>
        /// Creates a copy of the node along with its children. The copies start unchecked.
        /// </summary>
        public CustomRadTreeNode DeepCopy()
        {
            var node = new CustomRadTreeNode
            {
                ParentId = ParentId,
                DeviceGroupId = DeviceGroupId,
                VisibleInQuery = VisibleInQuery,
                SiteId = SiteId,
                Type = Type,
                LoadedOnDemand = LoadedOnDemand,
                IsEnabled = IsEnabled,
                ServerId = ServerId,
                HardwareId = HardwareId,
                DeviceId = DeviceId,
                IpAddress = IpAddress,
                MacAddress = MacAddress,
                DetectedModelName = DetectedModelName,
                HttpsEnabled = HttpsEnabled,
                ProvidingVideo = ProvidingVideo
            };
            // The custom fields are set above; CopyNode then fills in the base node state and the
            // copied children.
            CopyNode(this, node);
            return node;
        }

        /// <summary>
        /// Copies the base node state, with Tag assigned as the same object reference rather than
        /// cloned, then builds a copy of each child and attaches it to the copy.
        /// </summary>
        private static void CopyNode(RadTreeNode source, RadTreeNode copy)
        {
            copy.Name = source.Name;
            copy.Text = source.Text;
            copy.Tag = source.Tag;
            copy.ImageIndex = source.ImageIndex;
            copy.ForeColor = source.ForeColor;
            copy.CheckType = source.CheckType;
            copy.Visible = source.Visible;
            copy.Enabled = source.Enabled;
            copy.Expanded = source.Expanded;
            foreach (RadTreeNode child in source.Nodes)
            {
                RadTreeNode childCopy;
                // Custom children go through DeepCopy so their custom fields carry over; a plain
                // node has none, so the base copy is enough.
                if (child is CustomRadTreeNode custom)
                {
                    childCopy = custom.DeepCopy();
                }
                else
                {
                    childCopy = new RadTreeNode();
                    CopyNode(child, childCopy);
                }
                copy.Nodes.Add(childCopy);
            }
        }
    }
}
