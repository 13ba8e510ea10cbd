/*
 * Drives the device-group tree's context menu, its per-node checkboxes and the labels that count
 * camera groups. When the menu opens, treeConfig_ContextMenuOpening stores the clicked node in
 * _item and picks one of two menu layouts. test_Click later copies the text of that stored node.
 * Each refresh, rename, copy, search and filter handler sets _isShow and then hands off to the
 * class's loadData, searchData, filterData, btnRename_Click or btnCopy_Click. countAll builds the
 * count text from the tree and the fields _isList, _maxDataPlus and _maxUnData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.API.Client;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.App
{
	public partial class DeviceGroups : UserControl
    {
        /// <summary>
        /// Counts camera groups in two ways: cameraCount covers only the children of the first root
        /// node, and data covers the whole flattened tree. For example, 3 such children plus 2
        /// deeper ones give cameraCount 3 and data 5. A node counts when its Level equals the
        /// numeric value of NodeType.CameraGroup. The tree needs at least one root node.
        /// </summary>
        private void countAll()
        {
            int cameraCount =
                treeConfig.Nodes[0].Nodes.Count(e => e.Level == (int)NodeType.CameraGroup);
            // With no direct camera groups, the search label is hidden and only the empty-data
            // text is shown. The count formatting below is skipped.
            if (cameraCount == 0)
            {
                labelSearch.Visible = false;
                labelCount.Text = CaptionManager.tct("text.data.detail.empty");
                return;

            }
            int data = treeConfig.FlattenTree().ToList().Count(e => e.Level == (int)NodeType.CameraGroup);
            string cameraS = _maxUnData == 1 ? "" : CaptionManager.tct("text.group.camera");
            // This assignment sets the value of cameraS used below: it is empty when _maxDataPlus
            // is 1, and otherwise the localized group word.
            cameraS = _maxDataPlus == 1 ? "" : CaptionManager.tct("text.group.camera");
            // In list mode the text also includes the total from _maxDataPlus, and the search
            // label includes _maxUnData.
            labelCount.Text = _isList
                ? string.Format(CaptionManager.tct("text.data.count.detail"), data, _maxDataPlus, cameraS)
                : string.Format(CaptionManager.tct("text.data.count"), data, cameraS);
            labelCount.Invalidate();
            labelSearch.Visible = true;
            labelSearch.Text = _isList
                ? string.Format(CaptionManager.tct("text.data.search.count.detail"), cameraCount, _maxUnData,cameraS)
                : string.Format(CaptionManager.tct("text.data.search.count"), cameraCount, cameraS);
            // Update repaints the panel at once, and Invalidate queues a further repaint.
            panel3.Update();
            panel3.Invalidate();
        }
        private void treeConfig_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            // Root nodes get no checkbox and every deeper node gets one. Both branches set
            // CheckType explicitly.
            if (e.Node.Level == 0)
            {
                e.Node.CheckType = CheckType.None;
                return;
            }
            e.Node.CheckType = CheckType.CheckBox;
        }

        private void notification_ClickArgument(string header, string message,NotificationType type)
        {
            Notification.ShowAlert(this,header, message, type, Enum.NotificationPosition.BottomRight);
        }
        /// <summary>
        /// The menu opens only on CustomRadTreeNode items that are not camera or event groups. In
        /// all other cases it is cancelled and _item keeps its previous value.
        /// </summary>
        private void treeConfig_ContextMenuOpening(object sender, TreeViewContextMenuOpeningEventArgs e)
        {
            if (!(e.Node is CustomRadTreeNode ce))
            {
                e.Cancel = true;
                return;
            }

            if (ce.Type == NodeType.CameraGroup || ce.Type == NodeType.EventGroup)
            {
                e.Cancel = true;
                return;
            }
            _item = ce;
            if (ce.Type == NodeType.SmartClient)
            {
                menuTop();
                // Add is enabled only when the SmartClient node already has children.
                miAddNode.Enabled = ce.Nodes.Count>0;
                return;
            }
            menuDetail();
        }

        private void menuTop()
        {
            // The top layout shows every menu item.
            menuReset(ElementVisibility.Visible);
            miAdd.Text = CaptionManager.tct("text.group.cg");
        }
        private void menuDetail()
        {
            // The detail layout collapses every item and then shows only rename, the separator and
            // add.
            menuReset(ElementVisibility.Collapsed);
            miRenameNode.Visibility = ElementVisibility.Visible;
            miSeparator.Visibility = ElementVisibility.Visible;
            miAdd.Visibility = ElementVisibility.Visible;
            miAdd.Text = CaptionManager.tct("text.group.cg");
        }
        private void menuReset(ElementVisibility visibility)
        {
            foreach (var item in cmTreeConfig.Items)
            {
                item.Visibility = visibility;
            }
        }
        private void miRefresh_Click(object sender, EventArgs e)
        {
            _isShow = true;
            loadData(true);
        }
        private void miRename_Click(object sender, EventArgs e)
        {
            _isShow = true;
            btnRename_Click(null, null);
        }
        private void miCopy_Click(object sender, EventArgs e)
        {
            _isShow = true;
            btnCopy_Click(null, null);
        }

        private void tvsInput_Search(object sender, EventArgs e)
        {
            _isShow = true;
            loadData(null, null);
        }
        private void tvsInput_SearchNow(object sender, EventArgs e)
        {
            _isShow = true;
            searchData(null, null);
        }
        private void cbIsCameraGroup_Toggled(object sender, EventArgs e)
        {
            _isShow = true;
            filterData(null, null);
        }

        private void test_Click(object sender, EventArgs e)
        {
            // This uses _item from the last menu opening, so the menu must have opened on a valid
            // node first.
            Clipboard.SetText(_item.Text);
            Notification.ShowAlert(this, CaptionManager.tct("text.copy.success"), string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }

        private void miDelete_Click(object sender, EventArgs e)
        {
        }

        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
