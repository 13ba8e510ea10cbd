/*
 * Keeps a hardware tree for one site and runs the listing's actions on it. ReloadData refreshes
 * the controller's data on a BackgroundWorker. Its completion handler calls BuildTree, which
 * re-checks remembered items and then runs PopulateFilters, ReadFilters and ApplyFilters, which
 * also recounts the nodes. _customNodes holds the checked nodes, and _suppressEvents stops the
 * check and filter handlers from reacting while code changes the controls. A Ctrl-click, recorded
 * in _isCtrlKeyDown and _lastMouseNode, narrows the enable, disable and rename actions to one
 * node. EnableSelected runs on a worker and fills _renameResults and _statusResults, which
 * EnableWorker_RunWorkerCompleted then applies to the tree and cache on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Views;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using VideoOS.Platform.ConfigurationItems;
using NodeType = TaltaVo.Models.Enum.NodeType;
using NotificationType = ManagementToolbox.Enum.NotificationType;

namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// The listing's tree (site, recording servers, hardware, devices), its filters, its context
    /// menu and the actions on the checked items: enable or disable, HTTPS on or off, rename.
    /// </summary>
    public partial class HardwareListing
    {
        #region Fields

        /// <summary>
        /// Set on every node click. When true, EnableSelected and Rename_Click act on
        /// _lastMouseNode alone instead of the visible checked nodes. Rename_Click sets it back to
        /// false.
        /// </summary>
        private bool _isCtrlKeyDown;
        /// <summary>
        /// The target state for EnableSelected. The completion handler reads it again to set node
        /// states and to word the result message ("enabled" or "disabled").
        /// </summary>
        private bool _isEnable;
        /// <summary>
        /// When set, EnableSelected renames repeated names among the nodes before it changes their
        /// state.
        /// </summary>
        private bool _repeatedNameFlag;
        /// <summary>
        /// The node last clicked or right-clicked. RecordingServerNode prefers it over the tree's
        /// selected node.
        /// </summary>
        private CustomRadTreeNode _lastMouseNode;

        /// <summary>The nodes of the last enable or disable run with why each failed (null when saved).</summary>
        private List<KeyValuePair<CustomRadTreeNode, string>> _statusResults = new List<KeyValuePair<CustomRadTreeNode, string>>();

        /// <summary>The repeated names the last enable or disable run changed.</summary>
        private List<KeyValuePair<CustomRadTreeNode, RenameRowResult>> _renameResults = new List<KeyValuePair<CustomRadTreeNode, RenameRowResult>>();

        #endregion

        #region Names the action handlers use

        private RadTreeView RadTreeViewNodeListing => hardwareTreeView;

        private IHardwareController _controller => _hardwareController;

        /// <summary>Every node of the tree.</summary>
        private IEnumerable<CustomRadTreeNode> _nodes => hardwareTreeView.FlattenTree();

        /// <summary>The checked nodes the filters show.</summary>
        private IEnumerable<CustomRadTreeNode> _selectedNodes => _customNodes.Where(n => n.Visible);

        #endregion

        #region Loading

        /// <summary>
        /// Reads the site's recording servers, hardware and devices again through the management
        /// service and rebuilds the tree; with keepChecks the checked items stay checked.
        /// </summary>
        private void ReloadData(bool keepChecks)
        {
            // A load is already running, so this only flags it. The completion handler then starts
            // one more reload that keeps checks, so several requests during a load end in a single
            // extra load.
            if (_worker != null && _worker.IsBusy)
            {
                _needReload = true;
                return;
            }

            // Checked items are remembered by their Name (the item id), because BuildTree clears
            // the tree and re-checks only nodes whose Name is in this list. Null means nothing is
            // re-checked.
            _checkedKeys = keepChecks ? _customNodes.Select(n => n.Name).ToList() : null;
            _stopwatch = Stopwatch.StartNew();
            _worker = new BackgroundWorker();
            // The value GetHardwareModels returns is discarded. The completion handler builds the
            // tree from _hardwareController.Data.Sites[_siteId] instead.
            _worker.DoWork += (sender, e) => _hardwareController.Hardware.GetHardwareModels(_siteId, null);
            _worker.RunWorkerCompleted += ReloadWorker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
            // The dialog is hidden first thing in ReloadWorker_RunWorkerCompleted, on success and
            // on error alike.
            LoadingHelper.ShowLoadingDialog(this, null, LoadingHelper.RecordingServerMessage);
        }

        private void ReloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadingHelper.HideLoadingDialog(this);
            // On error the existing tree stays as it is. The message box is posted with
            // BeginInvoke so it opens after this handler returns.
            if (e.Error != null)
            {
                Logger.Error(e.Error);
                BeginInvoke((MethodInvoker)(() => Notification.ShowDialog(this, Notification.Title_Error_Message_Confirmation, e.Error.Message, NotificationType.MessageError)));
            }
            else
            {
                BuildTree(_hardwareController.Data.Sites[_siteId]);
                Logger.Info($"Hardware listing loaded in {_stopwatch.ElapsedMilliseconds} ms");
                TaskWorker.TaskCompleteEvent();
            }

            // A reload asked for while the worker was busy runs now, and it keeps the current
            // checks.
            if (_needReload)
            {
                _needReload = false;
                ReloadData(true);
            }
        }

        /// <summary>The site as root, its recording servers below it, as HardwareManager built them.</summary>
        private void BuildTree(SiteModel site)
        {
            // While this is true, NodeCheckedChanged ignores the checks made below, so
            // _customNodes is cleared here and refilled in one pass after EndUpdate.
            _suppressEvents = true;
            hardwareTreeView.BeginUpdate();
            hardwareTreeView.ImageList = Icons.ImageListAppIcons;
            hardwareTreeView.Nodes.Clear();
            _customNodes.Clear();

            var root = new CustomRadTreeNode { Name = _siteId.ToString(), Text = site.Name, SiteId = _siteId, Type = NodeType.Site };
            // Recording servers are sorted by their text as CommonHelper.PadNumbers renders it.
            // Null text sorts as empty.
            root.Nodes.AddRange(site.ServerNodes.OrderBy(n => CommonHelper.PadNumbers(n.Text ?? string.Empty)));
            hardwareTreeView.Nodes.Add(root);
            root.Expand();

            // The tree is flattened once, below the root. The list feeds the camera list, the
            // hardware colouring and the re-checking.
            var all = root.Nodes.FlattenTree().ToList();
            _allCameraNodes = all.Where(n => n.Type == NodeType.Camera).ToList();
            all.Where(n => n.Type == NodeType.Hardware).ToList().ForEach(Hardware_UpdateColorBasedOnEnabledState);
            // With keepChecks false, _checkedKeys is null, so no node is checked.
            all.Where(n => _checkedKeys != null && _checkedKeys.Contains(n.Name)).ToList().ForEach(n => n.Checked = true);
            hardwareTreeView.EndUpdate();
            _suppressEvents = false;

            // The check handler was suppressed, so the re-checked nodes are added here by hand.
            // The label handler is then called directly with null arguments to update the counts.
            all.Where(n => n.Checked).ToList().ForEach(_customNodes.Add);
            CustomNodesOnCollectionChanged(_customNodes, null);
            // Filters are refilled on every build because the list of recording servers can change
            // between loads.
            PopulateFilters(site);
            ApplyFilters();
        }

        #endregion

        #region Filters

        /// <summary>Fills the recording server list, and once the status and device type lists.</summary>
        private void PopulateFilters(SiteModel site)
        {
            // Suppressed so that filling and selecting items does not trigger
            // FilterDropDownList_SelectedIndexChanged part way through.
            _suppressEvents = true;
            radDropDownList1.Items.Clear();
            // The empty value means all servers. PreFilterActive likewise treats an empty
            // _firstFilter as no server filter.
            radDropDownList1.Items.Add(new RadListDataItem(AllRecordingServers, string.Empty));
            // Values are lower-cased server ids, so _firstFilter holds lower-case ids.
            site.Servers.ForEach(s => radDropDownList1.Items.Add(new RadListDataItem(s.Name, s.Id.ToLower())));
            // Restores the previous server choice. If that server is gone, SelectedIndex stays
            // below 0 and the list falls back to "all".
            radDropDownList1.SelectedValue = _firstFilter;
            if (radDropDownList1.SelectedIndex < 0) radDropDownList1.SelectedIndex = 0;

            // The state and type lists never change, so they are filled only on the first build
            // and keep the user's choice across reloads.
            if (radDropDownList2.Items.Count == 0)
            {
                radDropDownList2.Items.Add(new RadListDataItem("All states", StatusFilter.ShowAll));
                radDropDownList2.Items.Add(new RadListDataItem("Enabled", StatusFilter.Enabled));
                radDropDownList2.Items.Add(new RadListDataItem("Disabled", StatusFilter.Disabled));
                radDropDownList2.Items.Add(new RadListDataItem("Providing video", StatusFilter.Showing));
                radDropDownList2.Items.Add(new RadListDataItem("Not providing video", StatusFilter.Hiding));
                radDropDownList2.SelectedIndex = 0;

                radDropDownList3.Items.Add(new RadListDataItem("All device types", NodeType.All));
                radDropDownList3.Items.Add(new RadListDataItem("Cameras", NodeType.Camera));
                radDropDownList3.Items.Add(new RadListDataItem("Microphones", NodeType.Microphone));
                radDropDownList3.Items.Add(new RadListDataItem("Speakers", NodeType.Speaker));
                radDropDownList3.Items.Add(new RadListDataItem("Metadata", NodeType.Metadata));
                radDropDownList3.Items.Add(new RadListDataItem("Inputs", NodeType.InputEvent));
                radDropDownList3.Items.Add(new RadListDataItem("Outputs", NodeType.Output));
                radDropDownList3.SelectedIndex = 0;
            }

            _suppressEvents = false;
            // Events were suppressed, so the selections are read here explicitly.
            ReadFilters();
        }

        private void ReadFilters()
        {
            // A missing or unexpected selected value falls back to the show-all value of that
            // filter.
            _firstFilter = radDropDownList1.SelectedValue as string ?? string.Empty;
            _statusFilter = radDropDownList2.SelectedValue is StatusFilter status ? status : StatusFilter.ShowAll;
            _nodeType = radDropDownList3.SelectedValue is NodeType type ? type : NodeType.All;
        }

        /// <summary>
        /// Shows every node, then, while the filter switch is on, only the devices (with their
        /// hardware and server) that pass the recording server, state, type and text filters.
        /// </summary>
        private void ApplyFilters()
        {
            // Nothing to filter before the first BuildTree.
            if (hardwareTreeView.Nodes.Count == 0) return;
            var root = (CustomRadTreeNode)hardwareTreeView.Nodes[0];

            hardwareTreeView.BeginUpdate();
            // Every node below the site is reset to visible first, so each call filters from
            // scratch. The root itself is not touched.
            foreach (var node in root.Nodes.FlattenTree())
            {
                node.Visible = true;
                node.VisibleInQuery = true;
            }

            if (_filterActive)
            {
                // The extension receives the server id, device type, state and search text. A null
                // search becomes empty.
                root.FilterHardwareListingTree(_firstFilter, _nodeType, _statusFilter, _lastFilter ?? string.Empty);
            }

            hardwareTreeView.EndUpdate();
            // Records whether a filter actually narrows the tree, using the same rules as
            // PreFilterActive.
            _filterApplied = PreFilterActive();
            // The "nothing matches" label shows only when servers exist and all of them are
            // hidden. A site with no servers does not show it.
            label13.Visible = root.Nodes.Count > 0 && root.Nodes.All(n => !n.Visible);
            // Counts are recomputed from the visible nodes after each filter pass.
            Hardware_CountAllNodes();
        }

        /// <summary>Whether the filters hide anything: the switch is on and a filter narrows the tree.</summary>
        private bool PreFilterActive()
        {
            // For example, with the switch on, all lists on "All" and a whitespace-only search,
            // this is false. With the switch off it is false whatever the values.
            return _filterActive && (!string.IsNullOrEmpty(_firstFilter) || _nodeType != NodeType.All ||
                                     _statusFilter != StatusFilter.ShowAll || !string.IsNullOrWhiteSpace(_lastFilter));
        }

        /// <summary>Puts every filter back to showing all.</summary>
        private void ClearPreFilter(object sender, EventArgs e)
        {
            // Suppressed so the filters are read and applied once at the end, not once per list.
            _suppressEvents = true;
            radDropDownList1.SelectedIndex = radDropDownList1.Items.Count > 0 ? 0 : -1;
            radDropDownList2.SelectedIndex = radDropDownList2.Items.Count > 0 ? 0 : -1;
            radDropDownList3.SelectedIndex = radDropDownList3.Items.Count > 0 ? 0 : -1;
            searchInput.Clear();
            _suppressEvents = false;
            // Matching _lastFilter to the now empty search box makes the next idle tick return
            // without filtering again.
            _lastFilter = string.Empty;
            ReadFilters();
            ApplyFilters();
        }

        private void FilterToggleSwitch_ValueChanged(object sender, EventArgs e)
        {
            // Turning the switch off disables the controls but keeps their values. ApplyFilters
            // then only resets visibility.
            _filterActive = filterToggleSwitch.Value;
            radDropDownList1.Enabled = radDropDownList2.Enabled = radDropDownList3.Enabled = _filterActive;
            searchInput.Enabled = button1.Enabled = _filterActive;
            ApplyFilters();
        }

        private void FilterDropDownList_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // Ignores selection changes made by PopulateFilters or ClearPreFilter.
            if (_suppressEvents) return;
            ReadFilters();
            ApplyFilters();
        }

        /// <summary>Typing stopped for 500 ms (on a timer thread): filters by the search text.</summary>
        private void TypeAssistant_Idled(object sender, EventArgs e)
        {
            // BeginInvoke needs a live window handle, so a tick that arrives after disposal, or
            // before the handle exists, is dropped.
            if (IsDisposed || !IsHandleCreated) return;
            BeginInvoke((MethodInvoker)(() =>
            {
                var text = searchInput.SearchValue ?? string.Empty;
                // Unchanged text skips a full filter pass.
                if (text == _lastFilter) return;
                _lastFilter = text;
                ApplyFilters();
            }));
        }

        /// <summary>The search text changed: filters once typing stops.</summary>
        private void SearchInput_Click(object sender, EventArgs e)
        {
            _typeAssistant?.TextChanged();
        }

        #endregion

        #region Tree

        private void HardwareTreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            // No node gives the None tab. The site, server and hardware nodes get their own tabs,
            // and every other node type shows the device tab.
            var node = e.Node as CustomRadTreeNode;
            var tab = DetailsViewTab.None;
            switch (node?.Type)
            {
                case null:
                    break;
                case NodeType.Site:
                    tab = DetailsViewTab.System;
                    break;
                case NodeType.Server:
                    tab = DetailsViewTab.Server;
                    break;
                case NodeType.Hardware:
                    tab = DetailsViewTab.Hardware;
                    break;
                default:
                    tab = DetailsViewTab.Device;
                    break;
            }

            detailsView.ShowDetails(_siteId, _hardwareController.Details, tab, node);
        }

        private void HardwareTreeView_NodeCheckedChanged(object sender, TreeNodeCheckedEventArgs e)
        {
            // The site node is never tracked, and a node already in _customNodes is not added
            // twice.
            if (_suppressEvents || !(e.Node is CustomRadTreeNode node) || node.Type == NodeType.Site) return;
            if (!node.Checked) _customNodes.Remove(node);
            else if (!_customNodes.Contains(node)) _customNodes.Add(node);
        }

        /// <summary>A Ctrl-click makes the next action work on the clicked node only.</summary>
        private void HardwareTreeView_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            _lastMouseNode = e.Node as CustomRadTreeNode;
            // The Ctrl state is captured at click time, so later menu actions use the state of
            // this click, not of the menu click.
            _isCtrlKeyDown = (ModifierKeys & Keys.Control) == Keys.Control;
        }

        private void HardwareTreeView_ContextMenuOpening(object sender, TreeViewContextMenuOpeningEventArgs e)
        {
            // A right-click outside any node keeps the previously clicked node.
            _lastMouseNode = e.Node as CustomRadTreeNode ?? _lastMouseNode;
            var server = RecordingServerNode();
            // Both server menu items depend on finding a recording server above or at the clicked
            // node.
            expandRecordingServerMenuItem.Enabled = collapseRecordingServerMenuItem.Enabled = server != null;
        }

        private void CustomNodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Updates the summary labels on each change to the checked collection.
            label12.Text = _customNodes.Count == 0 ? "Check items in the tree." : $"{_customNodes.Count} item(s) checked.";
            radLabel6.Text = $"Checked: {_customNodes.Count}";
        }

        /// <summary>Counts the servers, hardware and devices the tree shows.</summary>
        private void Hardware_CountAllNodes(object sender = null, EventArgs e = null)
        {
            // Only visible nodes are counted, so the counts follow the active filters.
            var shown = _nodes.Where(n => n.Visible).ToList();
            int cameras = shown.Count(n => n.Type == NodeType.Camera);
            radLabel2.Text = $"Recording servers: {shown.Count(n => n.Type == NodeType.Server)}";
            radLabel3.Text = $"Hardware: {shown.Count(n => n.Type == NodeType.Hardware)}";
            radLabel4.Text = $"Cameras: {cameras}";
            // Device-tagged nodes minus cameras. For example, 10 visible DeviceModel nodes of
            // which 6 are cameras gives "Other devices: 4".
            radLabel5.Text = $"Other devices: {shown.Count(n => n.Tag is DeviceModel) - cameras}";
            radLabel6.Text = $"Checked: {_customNodes.Count}";
        }

        private void CheckAllCameras(object sender, EventArgs e)
        {
            // Only cameras the filters show are checked. Each check goes through
            // NodeCheckedChanged, which adds the node to _customNodes.
            _allCameraNodes.Where(n => n.Visible).ToList().ForEach(n => n.Checked = true);
        }

        private void UncheckAllCameras(object sender, EventArgs e)
        {
            // Unchecks every checked node, of any type. The copy is needed because each uncheck
            // removes the node from _customNodes through NodeCheckedChanged, which would change
            // the collection during enumeration.
            _customNodes.ToList().ForEach(n => n.Checked = false);
        }

        private void Hardware_ExpandAllNodes(object sender, EventArgs e)
        {
            foreach (RadTreeNode node in hardwareTreeView.Nodes) node.ExpandAll();
        }

        private void Hardware_CollapseAllNodes(object sender, EventArgs e)
        {
            CollapsAll();
        }

        private void Hardware_ExpandRecordingServer(object sender, EventArgs e)
        {
            RecordingServerNode()?.ExpandAll();
        }

        private void Hardware_CollapseRecordingServer(object sender, EventArgs e)
        {
            var server = RecordingServerNode();
            if (server == null) return;
            // Descendants are collapsed first, so expanding the server again shows only its
            // hardware level.
            foreach (var node in server.Nodes.FlattenTree()) node.Collapse();
            server.Collapse();
        }

        /// <summary>Collapses everything but the site, so the recording servers show.</summary>
        private void CollapsAll()
        {
            hardwareTreeView.CollapseAll();
            // The site stays open so the recording servers remain visible.
            if (hardwareTreeView.Nodes.Count > 0) hardwareTreeView.Nodes[0].Expand();
        }

        /// <summary>The recording server of the node the mouse last clicked, or of the selected node.</summary>
        private CustomRadTreeNode RecordingServerNode()
        {
            var node = _lastMouseNode ?? hardwareTreeView.SelectedNode as CustomRadTreeNode;
            while (node != null && node.Type != NodeType.Server) node = node.Parent as CustomRadTreeNode;
            return node;
        }

        /// <summary>Black for enabled hardware, navy for disabled, with the matching (HTTPS) icon.</summary>
        private void Hardware_UpdateColorBasedOnEnabledState(CustomRadTreeNode node)
        {
            // A local function so the same code runs whether or not the caller is on the UI
            // thread.
            void Apply()
            {
                node.ForeColor = node.IsEnabled ? ThemeConstants.Black : ThemeConstants.Navy;
                node.ImageIndex = node.HttpsEnabled
                    ? (node.IsEnabled ? Icons.HardwareEnabledHttps : Icons.HardwareDisabledHttps)
                    : (node.IsEnabled ? Icons.HardwareEnabled : Icons.HardwareDisabled);
            }

            // Invoke blocks until the UI thread has applied the colour and icon.
            if (hardwareTreeView.InvokeRequired) hardwareTreeView.Invoke((MethodInvoker)Apply);
            else Apply();
        }

        #endregion

        #region Enable, disable and HTTPS

        /// <summary>
        /// Runs on the worker: enables or disables (_isEnable) the checked hardware and devices,
        /// or the node of a Ctrl-click; with _repeatedNameFlag, repeated names among them get a
        /// number first ("Name (2)", "Name (3)").
        /// </summary>
        private void EnableSelected(BackgroundWorker worker)
        {
            // Only hardware nodes and nodes tagged with a DeviceModel are kept. The site, servers
            // and a null Ctrl-click node are dropped.
            var nodes = (_isCtrlKeyDown ? new List<CustomRadTreeNode> { _lastMouseNode } : _selectedNodes.ToList())
                .Where(n => n != null && (n.Type == NodeType.Hardware || n.Tag is DeviceModel)).ToList();
            // Renames happen on this worker thread before any state change. The completion handler
            // applies them to the tree.
            _renameResults = _repeatedNameFlag ? RenameRepeatedNames(nodes) : new List<KeyValuePair<CustomRadTreeNode, RenameRowResult>>();

            _statusResults = new List<KeyValuePair<CustomRadTreeNode, string>>();
            var items = new List<KeyValuePair<RecordingServer, object>>();
            var itemNodes = new List<CustomRadTreeNode>();
            foreach (var node in nodes)
            {
                var item = StatusItem(node);
                // A null item means the hardware or the device id was not found. The node is
                // reported as failed and not sent to the server.
                if (item.Value == null)
                {
                    _statusResults.Add(new KeyValuePair<CustomRadTreeNode, string>(node, "Not found on the recording server."));
                    continue;
                }

                items.Add(item);
                itemNodes.Add(node);
            }

            // A null response list is treated as no messages.
            var responses = _controller.Hardware.UpdateHardwareStatus(worker, items, _isEnable) ?? new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                var node = itemNodes[i];
                // Success is judged by the Enabled value the item object holds after
                // UpdateHardwareStatus, and an unknown kind (null) always counts as failed. For
                // example, enabling camera "Door" while the item still reads false, with a
                // response "Door: timeout", records "Door: timeout" as the reason.
                string failure = EnabledOf(items[i].Value) == _isEnable ? null
                    : responses.FirstOrDefault(r => !string.IsNullOrEmpty(r) && r.Contains(node.Text)) ?? "Not saved.";
                _statusResults.Add(new KeyValuePair<CustomRadTreeNode, string>(node, failure));
            }
        }

        /// <summary>The recording server and the VMS item (hardware, camera, ...) of a node.</summary>
        private KeyValuePair<RecordingServer, object> StatusItem(CustomRadTreeNode node)
        {
            // The hardware id is the node's Name for hardware and its ParentId for a device.
            var pair = _controller.Recorder.GetHardware(_siteId, node.ServerId, node.Type == NodeType.Hardware ? node.Name : node.ParentId);
            var hardware = pair.Value;
            // Device ids are matched to the node's Name regardless of case.
            bool Same(string id) => string.Equals(id, node.Name, StringComparison.OrdinalIgnoreCase);
            object item = null;
            // No hardware maps to Unknown, so item stays null. Types without a case here, such as
            // Metadata, also give null.
            switch (hardware == null ? NodeType.Unknown : node.Type)
            {
                case NodeType.Hardware: item = hardware; break;
                case NodeType.Camera: item = hardware.CameraFolder.Cameras.FirstOrDefault(d => Same(d.Id)); break;
                case NodeType.Microphone: item = hardware.MicrophoneFolder.Microphones.FirstOrDefault(d => Same(d.Id)); break;
                case NodeType.Speaker: item = hardware.SpeakerFolder.Speakers.FirstOrDefault(d => Same(d.Id)); break;
                case NodeType.Output: item = hardware.OutputFolder.Outputs.FirstOrDefault(d => Same(d.Id)); break;
                case NodeType.InputEvent: item = hardware.InputEventFolder.InputEvents.FirstOrDefault(d => Same(d.Id)); break;
            }

            return new KeyValuePair<RecordingServer, object>(pair.Key, item);
        }

        /// <summary>The enabled state the VMS holds for the item.</summary>
        private static bool? EnabledOf(object item)
        {
            // Any other object, and null, gives null, which never equals the requested state.
            switch (item)
            {
                case Hardware hardware: return hardware.Enabled;
                case Camera camera: return camera.Enabled;
                case Microphone microphone: return microphone.Enabled;
                case Speaker speaker: return speaker.Enabled;
                case Output output: return output.Enabled;
                case InputEvent input: return input.Enabled;
                default: return null;
            }
        }

        /// <summary>Numbers the second and later items of a kind that repeat a name, on the VMS.</summary>
        private List<KeyValuePair<CustomRadTreeNode, RenameRowResult>> RenameRepeatedNames(List<CustomRadTreeNode> nodes)
        {
            var renamed = new List<KeyValuePair<CustomRadTreeNode, RenameRowResult>>();
            // Groups by type and lower-cased text. For example, three cameras named "Lobby",
            // "lobby" and "Lobby": the first keeps its name, and the others become "Lobby (2)" and
            // "Lobby (3)", built from the first node's text.
            foreach (var group in nodes.GroupBy(n => new { n.Type, Text = n.Text.ToLowerInvariant() }).Where(g => g.Count() > 1))
            {
                int number = 1;
                foreach (var node in group.Skip(1))
                {
                    var name = RenameItem(node, $"{group.First().Text} ({++number})");
                    // Only renames that returned a name are recorded, keyed by the node's Name.
                    if (name != null) renamed.Add(new KeyValuePair<CustomRadTreeNode, RenameRowResult>(node, new RenameRowResult { Id = node.Name, Value = name }));
                }
            }

            return renamed;
        }

        /// <summary>Saves a new name of the node's VMS item; returns the name it now has, or null.</summary>
        private string RenameItem(CustomRadTreeNode node, string name)
        {
            // Any exception is logged and treated as a failed rename, so the other renames in the
            // loop continue.
            try
            {
                var item = _controller.Data.GetItem(_siteId, ItemPath(node));
                // Returns null when the item is not in the site's data.
                return item == null ? null : _controller.Rename.Rename.Update(_siteId, new RenameRowDataModel { ConfigurationItem = item, UpdatedName = name });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        private static string ItemPath(CustomRadTreeNode node)
        {
            // Recording servers are addressed by ServerId. Every other type goes through the
            // helper with the node's Name.
            return node.Type == NodeType.Server ? "RecordingServer[" + node.ServerId + "]" : CommonHelper.GetItemPathByType(node.Type, node.Name);
        }

        private void EnableWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LoadingHelper.UpdateLoadingStatus(this, e.UserState?.ToString());
        }

        /// <summary>Shows the new states and names in the tree and the cache; failures go to the result dialog.</summary>
        private void EnableWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadingHelper.HideLoadingDialog(this, true);
            if (e.Error != null)
            {
                Logger.Error(e.Error);
                BeginInvoke((MethodInvoker)(() => Notification.ShowDialog(this, Notification.Title_Error_Message_Confirmation, e.Error.Message, NotificationType.MessageError)));
                // On error, neither _renameResults nor _statusResults is applied to the tree.
                return;
            }

            // Each rename goes to the site's cache through RenameDevice and then to the node's
            // text.
            foreach (var renamed in _renameResults)
            {
                var device = DeviceOf(renamed.Key);
                if (device != null) RenameDevice(device, renamed.Key.Type, renamed.Value);
                renamed.Key.Text = renamed.Value.Value;
            }

            // Only entries without a failure reason change state.
            foreach (var node in _statusResults.Where(r => r.Value == null).Select(r => r.Key))
            {
                node.IsEnabled = _isEnable;
                if (node.Type == NodeType.Hardware)
                {
                    // All cached devices of the hardware, matched case-insensitively, get the new
                    // hardware state before the node is recoloured.
                    foreach (var device in _controller.Data.Sites[_siteId].Devices.Where(d => string.Equals(d.HardwareId, node.Name, StringComparison.OrdinalIgnoreCase)))
                    {
                        device.HardwareEnabled = _isEnable;
                        _controller.Cache.UpdateHardwareCache(device, false);
                    }

                    Hardware_UpdateColorBasedOnEnabledState(node);
                }
                else
                {
                    // The cast holds because EnableSelected keeps only hardware nodes and nodes
                    // tagged with a DeviceModel.
                    var device = (DeviceModel)node.Tag;
                    device.Enabled = _isEnable;
                    _controller.Cache.UpdateDeviceCache(device, false);
                    ChangeNodeIcon(node, _isEnable);
                }
            }

            // Copied to locals so the posted dialog shows this run's results even if the fields
            // are replaced first.
            var results = _statusResults;
            var done = _isEnable ? "enabled" : "disabled";
            BeginInvoke((MethodInvoker)(() => ShowResults(results, done, "FailedUpdate_Status_")));
            RadTreeViewNodeListing.Nodes.Refresh();
            Hardware_CountAllNodes();
        }

        /// <summary>Runs on the worker: turns HTTPS on or off for the rows' hardware.</summary>
        private void UpdateHttpsSettings(List<SettingUpdateRowModel> rows, bool isSet, BackgroundWorker worker)
        {
            // No rows means no call and no dialog.
            if (rows.Count == 0) return;
            var result = _controller.Hardware.UpdateHttpsStatus(rows, isSet, worker);
            // The dialog opens only when the result lists entries.
            if (result != null && result.Results.Any())
            {
                result.ShowResultDialog(this, $"HTTPS could not be turned {(isSet ? "on" : "off")} for {result.TotalFailed} hardware.", "FailedUpdate_Https_");
            }
        }

        /// <summary>A toast with the count saved; the result dialog when some failed.</summary>
        private void ShowResults(List<KeyValuePair<CustomRadTreeNode, string>> results, string done, string exportFileName)
        {
            // A failure is any entry with a non-null reason.
            var failed = results.Where(r => r.Value != null).ToList();
            if (!failed.Any())
            {
                // For example, five entries with no failures gives "5 item(s) enabled.".
                Notification.ShowAlert(this, $"{results.Count} item(s) {done}.", string.Empty, NotificationType.MessageSuccess);
                return;
            }

            // For example, five results with two failures gives "3 of 5 item(s) disabled.". Only
            // the two failures are listed, and exportFileName names the export.
            var result = new ResultModel(_siteId, _controller.Data.Sites[_siteId].Name, _controller.Settings)
            {
                TotalRecords = results.Count,
                TotalComplete = results.Count - failed.Count,
                TotalFailed = failed.Count,
                Results = failed.Select(f => new ResultEntryModel { Id = f.Key.Name, Name = f.Key.Text, Address = f.Key.IpAddress, ErrorText = f.Value, Status = NotificationType.MessageError }).ToList()
            };
            result.ShowResultDialog(this, $"{result.TotalComplete} of {result.TotalRecords} item(s) {done}.", exportFileName);
        }

        #endregion

        #region Rename and refresh

        /// <summary>
        /// Renames in RenameForm the checked items of the highest level checked: the recording
        /// servers, else the hardware, else the devices.
        /// </summary>
        private void Rename_Click(object sender, EventArgs e)
        {
            // The Ctrl-click flag is used once here and then cleared.
            var nodes = (_isCtrlKeyDown ? new List<CustomRadTreeNode> { _lastMouseNode } : _selectedNodes.ToList()).Where(n => n != null && n.Type != NodeType.Site).ToList();
            _isCtrlKeyDown = false;
            RenameType KindOf(CustomRadTreeNode n) => n.Type == NodeType.Server ? RenameType.Server : n.Type == NodeType.Hardware ? RenameType.Hardware : RenameType.Device;
            // The highest checked level wins. For example, one hardware and three cameras checked
            // renames only the hardware.
            var kind = nodes.Any(n => n.Type == NodeType.Server) ? RenameType.Server : nodes.Any(n => n.Type == NodeType.Hardware) ? RenameType.Hardware : RenameType.Device;
            nodes = nodes.Where(n => KindOf(n) == kind).ToList();
            if (nodes.Count == 0)
            {
                Notification.ShowDialog(this, "Rename", "Check the recording servers, hardware or devices to rename.", NotificationType.MessageInformation);
                return;
            }

            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.ProgressChanged += (s, args) => LoadingHelper.UpdateLoadingStatus(this, args.UserState?.ToString());
            // Devices are read through GetHardwareDevices. Servers and hardware pair their
            // configuration item with the Hardware, which is null for servers. Pairs whose item is
            // missing are dropped.
            worker.DoWork += (s, args) => args.Result = kind == RenameType.Device
                ? _controller.Hardware.GetHardwareDevices(nodes, worker)
                : nodes.Select(n => new KeyValuePair<Hardware, object>(
                    kind == RenameType.Hardware ? _controller.Recorder.GetHardware(_siteId, n.ServerId, n.Name).Value : null,
                    _controller.Data.GetItem(_siteId, ItemPath(n)))).Where(p => p.Value != null).ToList();
            worker.RunWorkerCompleted += (s, args) =>
            {
                LoadingHelper.HideLoadingDialog(this, true);
                if (args.Error != null) Logger.Error(args.Error);
                // After an error the form still opens, with null items.
                var items = args.Error == null ? (List<KeyValuePair<Hardware, object>>)args.Result : null;
                // Shown once the loading dialog's own message loop has ended.
                BeginInvoke((MethodInvoker)(() => RenameInForm(kind, nodes, items)));
            };
            worker.RunWorkerAsync();
            LoadingHelper.ShowLoadingDialog(this, null, "Reading the items to rename...");
        }

        /// <summary>Shows RenameForm with the items; the new names go to the tree and the site's cache.</summary>
        private void RenameInForm(RenameType kind, List<CustomRadTreeNode> nodes, List<KeyValuePair<Hardware, object>> items)
        {
            var form = new RenameForm();
            form.Initialize(_siteId, _controller.Rename, kind, items);
            if (form.ShowDialog(this) != DialogResult.OK) return;

            foreach (var row in form.UpdatedDataModels)
            {
                // Form rows are matched to nodes by ServerId for servers and by Name otherwise,
                // regardless of case. Rows with no node are skipped.
                var node = nodes.FirstOrDefault(n => string.Equals(n.Type == NodeType.Server ? n.ServerId : n.Name, row.Id, StringComparison.OrdinalIgnoreCase));
                if (node == null) continue;
                var device = DeviceOf(node);
                if (device != null) RenameDevice(device, node.Type, row);
                node.Text = row.Value;
            }

            // The count is every row the form returned, including rows that matched no node.
            Notification.ShowAlert(this, $"{form.UpdatedDataModels.Count} item(s) renamed.", string.Empty, NotificationType.MessageSuccess);
        }

        /// <summary>A device of the site's cache the node stands for (any device of a hardware or server).</summary>
        private DeviceModel DeviceOf(CustomRadTreeNode node)
        {
            // For a server or hardware node this is the first cached device found under it, or
            // null when there is none.
            if (node.Tag is DeviceModel device) return device;
            var devices = _controller.Data.Sites[_siteId].Devices;
            return node.Type == NodeType.Server
                ? devices.FirstOrDefault(d => string.Equals(d.ServerId, node.ServerId, StringComparison.OrdinalIgnoreCase))
                : devices.FirstOrDefault(d => string.Equals(d.HardwareId, node.Name, StringComparison.OrdinalIgnoreCase));
        }

        private void Refresh_Click(object sender, EventArgs e)
        {
            ReloadData(true);
        }

        #endregion

        #region Add, delete and import

        private void AddHardware_Click(object sender, EventArgs e)
        {
            // Reloads only when the add form returns at least one entry.
            if (HardwareAddForm.ShowAdd(this, _siteId, _controller).Any()) ReloadData(true);
        }

        /// <summary>Deletes the checked hardware (and the hardware of checked devices).</summary>
        private void DeleteHardware_Click(object sender, EventArgs e)
        {
            // Hardware nodes give their own Name; other checked nodes give their ParentId.
            var ids = _selectedNodes.Select(n => n.Type == NodeType.Hardware ? n.Name : n.ParentId).Where(id => id != null).ToList();
            // Deletion goes through cached devices, so a checked hardware counts only when the
            // cache holds a device with its id.
            var devices = _controller.Data.Sites[_siteId].Devices.Where(d => ids.Contains(d.HardwareId, StringComparer.OrdinalIgnoreCase)).ToList();
            if (!devices.Any())
            {
                Notification.ShowDialog(this, "Delete hardware", "Check the hardware to delete.", NotificationType.MessageInformation);
                return;
            }

            // Reloads without keeping checks when the delete form returns a result.
            if (HardwareDeleteForm.ShowDelete(this, _siteId, _controller, devices) != null) ReloadData(false);
        }

        /// <summary>The Excel import of IP changes; its template lists the site's devices.</summary>
        private void ImportFile_Click(object sender, EventArgs e)
        {
            var rows = ImportFileForm.ShowImport(this, _siteId, _controller.HardwareSettings, _controller.Data.Sites[_siteId].Devices);
            // Reloads, keeping checks, only when the import returned rows.
            if (rows != null && rows.Any()) ReloadData(true);
        }

        #endregion
    }
}
