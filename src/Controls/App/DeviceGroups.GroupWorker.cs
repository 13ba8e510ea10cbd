/*
 * Creates device groups for the selected camera group on a background worker and reloads the
 * groups when the worker finishes. Helpers empty the tree, expand group nodes or unhide nodes.
 */
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Enum;
using ManagementToolbox.Models;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using Telerik.WinControls.UI;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Controls.App
{
    public partial class DeviceGroups : UserControl
    {
        private void groupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _deviceGroupController.Groups.CreateDeviceGroups(SelectedCameraGroupId);
        }
        private void groupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs once DoWork has returned or thrown, so the groups are reloaded after each
            // creation attempt.
            GetDeviceGroupsThread();
        }
        private void CollapseAllNodes()
        {
            // This removes every node rather than collapsing them, so the tree stays empty until
            // groups are loaded again.
            dgTreeView.Nodes.Clear();
        }

        private void ToggleSelectAll()
        {
            // The lambda always returns true, so All never stops early and expands every GROUP
            // node.
            bool areAllRootNodesChecked = dgTreeView.FlattenTree().Where(q => q.Type == NodeType.GROUP).All(
                item =>
                {
                    item.Expand();
                    return true;
                });
        }

        private void ShowHiddenNodes()
        {
            // Returning true keeps All walking every hidden node, so each one is made visible.
            var treeViewNodes = dgTreeView.FlattenTree().Where(item => !item.Visible).All(
                                 item =>
                                 {
                                     item.Visible = true;
                                     return true;
                                 });
        }
    }
}
