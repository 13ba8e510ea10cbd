/*
 * Event handlers and helpers for the hardware tree: collapsing and expanding it, bulk enabling,
 * disabling or renaming of devices, switching the HTTPS flag on hardware, and opening the settings
 * form for a reset. Each bulk command asks for confirmation, then runs its work on a
 * BackgroundWorker while a loading dialog is shown, and hides the dialog in the completion
 * handler. The shared flag _isCtrlKeyDown decides whether a command acts on the selected nodes
 * (_selectedNodes) or only on the node last under the mouse (_lastMouseNode). Each command clears
 * that flag when it finishes, so the next one goes back to the selection.
 */
using TaltaVo.Models;
using TaltaVo.Models.Constants;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Views;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Constants;
using Telerik.WinControls;
using Telerik.WinControls.UI.Localization;
using log4net;

namespace ManagementToolbox.Controls.App
{
    public partial class HardwareListing : UserControl
    {
        #region Events

        private void ColapsButton_Click(object sender, EventArgs e)
        {
            CollapsAll();
        }

        private void ExpandButton_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor while the tree collapses and the root expands. Nodes[0] means
            // the tree must hold at least one root node, and only that root's direct level becomes
            // visible.
            Cursor = Cursors.WaitCursor;
            RadTreeViewNodeListing.CollapseAll();
            RadTreeViewNodeListing.Nodes[0].Expand();
            Cursor = Cursors.Default;
        }

        private void RenameRepeatedSelected_Click(object sender, EventArgs e)
        {
            // Each of the four handlers below sets the two flags before ChangeSelectedStatus
            // starts the worker. Together they pick the operation: (true, true) renames repeated
            // names in the selection, (false, true) enables, (true, false) renames repeated names,
            // (false, false) disables.
            _repeatedNameFlag = true;
            _isEnable = true;

            ChangeSelectedStatus(Messages.Msg253, Titles.Title112);
        }

        private void EnableSelected_Click(object sender, EventArgs e)
        {
            _repeatedNameFlag = false;
            _isEnable = true;

            ChangeSelectedStatus(Messages.Msg254, Titles.Title113);
        }

        private void RenameRepeated_Click(object sender, EventArgs e)
        {
            _repeatedNameFlag = true;
            _isEnable = false;

            ChangeSelectedStatus(Messages.Msg253, Titles.Title114);
        }

        private void DisableSelected_Click(object sender, EventArgs e)
        {
            _repeatedNameFlag = false;
            _isEnable = false;

            ChangeSelectedStatus(Messages.Msg255, Titles.Title115);
        }

        /// <summary>
        /// Confirm and change the status of the selected devices in the background
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        private void ChangeSelectedStatus(string message, string title)
        {
            // Nothing runs unless the user answers Yes. Any other answer falls through to clearing
            // the Ctrl flag.
            if (Notification.ShowDialog(this, message, title, ManagementToolbox.Enum.NotificationType.MessageQuestion, ManagementToolbox.Enum.NotificationButton.YesNo) == DialogResult.Yes)
            {
                var worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                };
                try
                {
                    // The worker is passed to EnableSelected so that it can report progress.
                    // EnableWorker_ProgressChanged and EnableWorker_RunWorkerCompleted then handle
                    // that progress and the end of the run on the UI thread.
                    worker.DoWork += (obj, bgde) => EnableSelected(worker);
                    worker.ProgressChanged += EnableWorker_ProgressChanged;
                    worker.RunWorkerCompleted += EnableWorker_RunWorkerCompleted;
                    // The worker starts before the loading dialog is shown, so the work is already
                    // running while the dialog waits for it.
                    worker.RunWorkerAsync();
                    LoadingHelper.ShowLoadingDialog(this, Captions.Caption015, Titles.Title116, true);
                }
                catch (Exception ex)
                {
                    // If starting fails, the Ctrl flag is cleared, the error is logged and the
                    // loading dialog is hidden, so the control is not left blocked.
                    _isCtrlKeyDown = false;
                    Logger.Fatal(ex);
                    LoadingHelper.HideLoadingDialog(this, true);
                    worker.CancelAsync();
                }
            }

            // Cleared whatever the answer, so a later command uses the selection again.
            _isCtrlKeyDown = false;
        }

        private void ClearIconHttp_Click(object sender, EventArgs e)
        {
            ConfigurationHttp(false, Messages.Msg251, Titles.Title110);
        }

        private void SetIconHttp_Click(object sender, EventArgs e)
        {
            ConfigurationHttp(true, Messages.Msg252, Titles.Title111);
        }

        /// <summary>
        /// Set or clear Icon Http at selected devices
        /// </summary>
        /// <param name="isSet"></param>
        /// <param name="message"></param>
        /// <param name="title"></param>
        private void ConfigurationHttp(bool isSet, string message, string title)
        {
            if (Notification.ShowDialog(this, message, title, ManagementToolbox.Enum.NotificationType.MessageQuestion, ManagementToolbox.Enum.NotificationButton.YesNo) == DialogResult.Yes)
            {
                IEnumerable<CustomRadTreeNode> nodes;
                // Without Ctrl, only hardware nodes from the selection take part. With Ctrl, only
                // the node last under the mouse does, whatever its type.
                if (!_isCtrlKeyDown)
                {
                    // Where is deferred. The query is evaluated again when the rows are built and
                    // again inside the completion handler.
                    nodes = _selectedNodes.Where(d => d.Type == NodeType.Hardware);
                }
                else
                {
                    nodes = new List<CustomRadTreeNode> { _lastMouseNode };
                }

                var rows = new List<SettingUpdateRowModel>();
                // Rows are built only for nodes whose flag differs from the target. For example,
                // setting HTTPS on three nodes where one already has it gives two rows. The node's
                // Name serves as the hardware id and its Text as the display name.
                foreach (var node in nodes.Where(d => d.HttpsEnabled != isSet))
                {
                    rows.Add(new SettingUpdateRowModel
                    {
                        Id = node.Name,
                        Name = node.Text,
                        SiteId = _siteId
                    });
                }

                var worker = new BackgroundWorker
                {
                    WorkerReportsProgress = true,
                };
                try
                {
                    worker.DoWork += (obj, bgde) => UpdateHttpsSettings(rows, isSet, worker);
                    // The progress reported by UpdateHttpsSettings drives the loading dialog's
                    // progress value.
                    worker.ProgressChanged += (obj, args) => LoadingHelper.SetProgressValue(args.ProgressPercentage);
                    worker.RunWorkerCompleted += (obj, args) =>
                    {
                        // The dialog is hidden before the error check. On error the failure is
                        // logged, and the tree and cached devices keep their old HTTPS state.
                        LoadingHelper.HideLoadingDialog(this, true);
                        if (args.Error != null)
                        {
                            Logger.Fatal(args.Error);
                            return;
                        }
                        // Every node in the set is passed here, not only those that needed a row,
                        // so all of them end with the target icon.
                        SetIconHttpsToDevice(nodes.Select(d => d.Name), isSet);
                    };
                    worker.RunWorkerAsync();
                    LoadingHelper.ShowLoadingDialog(this, Captions.Caption016, Titles.Title117, true);
                }
                catch (Exception ex)
                {
                    _isCtrlKeyDown = false;
                    Logger.Fatal(ex);
                    LoadingHelper.HideLoadingDialog(this, true);
                    worker.CancelAsync();
                }
            }

            _isCtrlKeyDown = false;
        }

        private void SetIconHttpsToDevice(IEnumerable<string> ids, bool isSet)
        {
            foreach (var id in ids)
            {
                // With Ctrl held, every id resolves to _lastMouseNode. Otherwise the node is
                // looked up by an exact Name match, and an id with no node is skipped entirely,
                // device data included.
                var node = !_isCtrlKeyDown ? _nodes.FirstOrDefault(d => d.Name == id) : _lastMouseNode;
                if (node != null)
                {
                    // Every device in the site whose HardwareId matches the id, ignoring case,
                    // gets the new flag, and its hardware cache entry is updated.
                    foreach (var device in _controller.Data.Sites[_siteId].Devices.Where(d => d.HardwareId.Equals(id, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        if (device.HardwareId.Equals(id, StringComparison.InvariantCultureIgnoreCase))
                        {
                            device.HttpsEnabled = isSet;
                            _controller.Cache.UpdateHardwareCache(device, false);
                        }
                    }

                    // The node's own flag is set before the icon is chosen, because
                    // ChangeNodeIconHttps reads it.
                    node.HttpsEnabled = isSet;

                    ChangeNodeIconHttps(node);
                }
            }

            // The tree is refreshed once, after all nodes are updated, rather than once per node.
            RadTreeViewNodeListing.Nodes.Refresh();
        }

        private void ResetSettings_Click(object sender, EventArgs e)
        {
            List<CustomRadTreeNode> nodes;
            if (!_isCtrlKeyDown)
            {
                // From the selection, only hardware, recording, failover and interconnect-site
                // nodes are kept. With Ctrl, the mouse node is used unfiltered.
                nodes = _selectedNodes.Where(d => d.Type == NodeType.Hardware || d.Type == NodeType.Recording || d.Type == NodeType.Failover || d.Type == NodeType.InterconnectSite).ToList();
            }
            else
            {
                nodes = new List<CustomRadTreeNode>();
                nodes.Add(_lastMouseNode);
            }

            List<DeviceModel> devices = null;
            // When non-hardware nodes are present, the user chooses. Yes keeps only hardware
            // nodes, No keeps every node, and any other result cancels. For example, two hardware
            // nodes and one recording node give 2 devices on Yes and 3 on No.
            if (nodes.Count(d => d.Type != NodeType.Hardware) > 0)
            {
                var confirm = Notification.ShowDialog(this, Messages.Msg272, Titles.Title041, ManagementToolbox.Enum.NotificationType.MessageQuestion, ManagementToolbox.Enum.NotificationButton.YesNo);
                if (confirm == DialogResult.Yes)
                {
                    // Only HardwareId and HardwareName are filled; ResetSettingData uses these
                    // models only for their ids.
                    devices = nodes.Where(d => d.Type == NodeType.Hardware).Select(d => new DeviceModel()
                    {
                        HardwareId = d.Name,
                        HardwareName = d.Text
                    }
                    ).ToList();
                }
                else if (confirm == DialogResult.No)
                {
                    devices = nodes.Select(d => new DeviceModel()
                    {
                        HardwareId = d.Name,
                        HardwareName = d.Text
                    }
                    ).ToList();
                }
                else
                {
                    return;
                }
            }
            else
            {
                // With only hardware nodes, all of them are used without asking.
                devices = nodes.Select(d => new DeviceModel()
                {
                    HardwareId = d.Name,
                    HardwareName = d.Text
                }
                ).ToList();
            }

            // An empty list, for example from Yes when only recording nodes were chosen, shows an
            // information message and stops.
            if (!devices.Any())
            {
                Notification.ShowDialog(this, Messages.Msg272, Titles.Title042, ManagementToolbox.Enum.NotificationType.MessageInformation);
                return;
            }

            ResetSettingData(devices);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Đổi tên
        /// </summary>
        /// <param name="device"></param>
        /// <param name="nodeType"></param>
        /// <param name="renameRowResult"></param>
        private void RenameDevice(DeviceModel device, NodeType nodeType, RenameRowResult renameRowResult)
        {
            // The node type decides which name field and which cache entry change. Failover nodes
            // are left untouched, and every unlisted type updates the general device Name and the
            // device cache.
            switch (nodeType)
            {
                case NodeType.Hardware:
                    device.HardwareName = renameRowResult.Value;
                    _controller.Cache.UpdateHardwareCache(device, false);
                    break;
                case NodeType.Server:
                    device.ServerName = renameRowResult.Value;
                    _controller.Cache.UpdateServerCache(device, false);
                    break;
                case NodeType.Failover:
                    break;
                default:
                    device.Name = renameRowResult.Value;
                    _controller.Cache.UpdateDeviceCache(device, false);
                    break;
            }
        }

        /// <summary>
        /// Sự kiện bất đồng bộ khi thay dổi enable
        /// </summary>
        /// <param name="node"></param>
        /// <param name="enable"></param>
        private void ChangeNodeIcon(CustomRadTreeNode node, bool enable)
        {
            // Only the listed types get a new icon; every other type keeps its current ImageIndex.
            switch (node.Type)
            {
                case NodeType.Camera:
                    // The enable argument matters only for cameras. When it is true, an enabled
                    // camera with a known ProvidingVideo shows online or offline, for example
                    // CameraOffline when ProvidingVideo is false. With ProvidingVideo null, or a
                    // disabled camera, it falls back to the enabled or disabled icon.
                    if (enable)
                    {
                        if (node.IsEnabled)
                        {
                            if (node.ProvidingVideo != null)
                            {
                                node.ImageIndex = (int)(node.ProvidingVideo == true ? Icons.CameraOnline : Icons.CameraOffline);
                                break;
                            }
                        }

                        node.ImageIndex = (int)(node.IsEnabled ? Icons.CameraEnabled : Icons.CameraDisabled);
                    }
                    else
                    {
                        node.ImageIndex = (int)(node.IsEnabled ? Icons.CameraEnabled : Icons.CameraDisabled);
                    }
                    break;
                case NodeType.Input:
                case NodeType.InputEvent:
                    node.ImageIndex = (int)(node.IsEnabled ? Icons.InputEnabled : Icons.InputDisabled);
                    break;
                case NodeType.MetaData:
                // MetaData and Metadata are separate enum members, and both map to the same icon
                // pair.
                case NodeType.Metadata:
                    node.ImageIndex = (int)(node.IsEnabled ? Icons.MetaDataEnabled : Icons.MetaDataDisabled);
                    break;
                case NodeType.AudioInput:
                case NodeType.Microphone:
                    node.ImageIndex = (int)(node.IsEnabled ? Icons.AudioInputEnabled : Icons.AudioInputDisabled);
                    break;
                case NodeType.AudioOutput:
                case NodeType.Speaker:
                    node.ImageIndex = (int)(node.IsEnabled ? Icons.AudioOutputEnabled : Icons.AudioOutputDisabled);
                    break;
                case NodeType.Output:
                    node.ImageIndex = (int)(node.IsEnabled ? Icons.OutputEnabled : Icons.OutputDisabled);
                    break;
            }
        }

        private void ChangeNodeIconHttps(CustomRadTreeNode node)
        {
            var iconIndex = node.ImageIndex;
            // The icon is picked from the four hardware icons by two flags: the HTTPS flag and the
            // enabled flag.
            if (node.HttpsEnabled)
                iconIndex = node.IsEnabled ? Icons.HardwareEnabledHttps : Icons.HardwareDisabledHttps;
            else
                iconIndex = node.IsEnabled ? Icons.HardwareEnabled : Icons.HardwareDisabled;

            // The assignment goes through Invoke so that it runs on the thread that owns the tree,
            // whichever thread calls this method.
            RadTreeViewNodeListing.Invoke((MethodInvoker)(() =>
            {
                node.ImageIndex = iconIndex;
            }));
        }

        private void ResetSettingData(List<DeviceModel> hardwares)
        {
            var form = new DeviceSettingsForm();
            // The ids are captured up front, so the worker and the completion handler use the same
            // list.
            var hardwareIds = hardwares.Select(d => d.HardwareId).ToList();
            var worker = new BackgroundWorker();
            try
            {
                // The hardware settings load on the worker thread. The form is filled and shown on
                // completion, once the loading dialog's own message loop has ended.
                worker.DoWork += (obj, bgde) => _controller.HardwareSettings.Data.LoadHardwareSettings(_siteId, hardwareIds);
                worker.RunWorkerCompleted += (obj, args) =>
                {
                    LoadingHelper.HideLoadingDialog(this, true);
                    // The form receives the site's devices whose HardwareId appears in the list,
                    // ignoring case, so "HW-1" matches "hw-1". These are the devices whose
                    // settings the worker loaded.
                    form.InitializeData(_siteId, _controller.HardwareSettings, _controller.Data.Sites[_siteId].Devices.Where(d => hardwareIds.Contains(d.HardwareId, StringComparer.OrdinalIgnoreCase)).ToList());
                    form.InitializeViews();
                    // The form is posted with BeginInvoke rather than shown directly inside the
                    // completion handler.
                    BeginInvoke((MethodInvoker)(() => form.ShowDialog(this)));
                };
                if (!worker.IsBusy)
                    worker.RunWorkerAsync();
                LoadingHelper.ShowLoadingDialog(this, Captions.Caption014, Titles.Title002, true);
            }
            catch (Exception ex)
            {
                // If starting fails, the error is logged, the loading dialog is hidden and the
                // user sees an error message instead of the form.
                Logger.Fatal(ex);
                LoadingHelper.HideLoadingDialog(this, true);
                worker.CancelAsync();
                Notification.ShowDialog(this, Messages.Msg090, Titles.Title003, ManagementToolbox.Enum.NotificationType.MessageError);
            }
        }

        #endregion
    }
}
