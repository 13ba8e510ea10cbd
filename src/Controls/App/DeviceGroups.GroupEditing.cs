/*
 * Handles the editing commands of the device-group tree: inline rename or creation of a group in
 * the tree editor, bulk rename through a dialog or a background worker, automatic group creation,
 * collapse and expand, and search. Shared fields link the steps. When isRenameSelected is set,
 * editNode is the target; otherwise _SelectedDeviceGroups is. isGroupSaved, set inside
 * renameDeviceGroup, decides whether its finally block reloads the tree. A tree node whose Name
 * does not parse as a Guid counts as an unsaved group, and it is rewritten in place once the
 * controller returns an id. Search runs on one reused BackgroundWorker, and an empty search
 * restores the collapsed full tree.
 */
namespace ManagementToolbox.Controls.App
{
    using ClosedXML.Excel;
    using TaltaVo.API.Client;
    using TaltaVo.Models;
    using TaltaVo.Models.Enum;
    using DataGridViewGrouper;
    using ManagementToolbox.Components;
    using ManagementToolbox.Controllers.DeviceGroups;
    using ManagementToolbox.Enum;
    using ManagementToolbox.Extensions;
    using ManagementToolbox.Helpers;
    using ManagementToolbox.Views;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.UI;
    using VideoOS.ConfigurationAPI;
    using VideoOS.Platform;
    using VideoOS.Platform.ConfigurationItems;

    public partial class DeviceGroups : UserControl
    {
        #region Event Handlers
        /// <summary>
        /// The target list only sizes the confirmation text. With isRenameSelected it holds the
        /// checked nodes under editNode plus editNode itself; otherwise it is a copy of the
        /// selection. For example, 3 targets give "You are about to rename 3 device groups.", while
        /// 1 gives the singular text. Answering No returns before any worker is created.
        /// </summary>
        private void RenameDeviceGroup_Click(object sender, EventArgs e)
        {
            this.DeviceGroupTreeView.SelectedNode = null;
            var devices = this.isRenameSelected ? GetSelectedGroups() : this._SelectedDeviceGroups.ToList();
            var selectedDevicesCount = devices.Count;
            var description = selectedDevicesCount > 1 ? string.Format(("You are about to rename {0} device groups."), selectedDevicesCount) : ("This will rename the device group.");
            var confirmationMessage = selectedDevicesCount > 1 ? ("Are you sure you want to rename these device groups?") : ("Are you sure you want to rename this device group?");
            if (Notification.ShowDialog(this, confirmationMessage, description, NotificationType.MessageQuestion, NotificationButton.YesNo) == DialogResult.No)
            {
                return;
            }

            // The handlers are attached before RunWorkerAsync so no progress or completion event
            // is missed. The loading dialog opens after the worker starts, and the catch path
            // closes it again.
            var bgTaskProcessRename = new BackgroundWorker();
            bgTaskProcessRename.WorkerReportsProgress = true;
            try
            {
                bgTaskProcessRename.DoWork += this.BgTaskProcessRename_DoWork;
                bgTaskProcessRename.ProgressChanged += this.BgTaskProcessRename_ProgressChanged;
                bgTaskProcessRename.RunWorkerCompleted += this.BgTaskProcessRename_RunWorkerCompleted;
                bgTaskProcessRename.RunWorkerAsync();
                LoadingHelper.ShowLoadingDialog(this, null, ("Collecting Device Group"), true);
            }
            catch (Exception x)
            {
                bgTaskProcessRename.CancelAsync();
                Logger.Fatal(x);
                LoadingHelper.HideLoadingDialog(this, true);
                var ask = Notification.ShowDialog(this, null, ("Oops! An error occurred while trying to rename a device group.\n\nPlease check the log for more information."), NotificationType.MessageError);
            }
        }

        /// <summary>
        /// A single target is edited inline. With isRenameSelected that is always the case, and the
        /// id comes from editNode's model; otherwise it is the first selected group. BeginEdit
        /// starts the tree editor, whose result arrives in renameDeviceGroup, which re-enables the
        /// control panel disabled here. If no node has that Name, nothing happens. Zero or several
        /// targets go to RenameForm instead.
        /// </summary>
        private void AddNewDeviceGroup_Click(object sender, EventArgs e)
        {
            List<DeviceGroupModel> groups;
            if ((this.isRenameSelected ? 1 : this._SelectedDeviceGroups.Count) == 1)
            {
                var deviceGroupId = !this.isRenameSelected ? this._SelectedDeviceGroups[0].Id : (this.editNode.Tag as DeviceGroupModel)?.Id;
                var node = DeviceGroupTreeView.FlattenTree().FirstOrDefault(n => n.Name == deviceGroupId);
                if (node != null)
                {
                    this.DeviceGroupTreeView.AllowEdit = true;
                    node.BeginEdit();
                    this.tablePanelentControls.Enabled = false;
                }
                return;
            }
            else
            {
                groups = GetSelectedGroups();
            }

            this.rf = new RenameForm();
            this.rf.Initialize(this.siteId, this.deviceGroupController.RenameDialog, RenameType.Group, groups);
            if (this.rf.ShowDialog(this) == DialogResult.OK)
            {
                this.ApplyLastSearch();
                // For 2 groups this reads "#2 device groups successfully created."; for 1 the
                // plural suffix is empty.
                var totalDeviceGroups = (groups.Count);
                var devicePural = totalDeviceGroups == 1 ? "" : ("s");
                var description = string.Format(("#{0} device group{1} successfully created."), totalDeviceGroups, devicePural);
                this.SetupNotification(description, string.Empty, NotificationType.MessageSuccess);
            }
        }

        private void NewAutoDeviceGroup_Click(object sender, EventArgs e)
        {
            var autoDeviceGroup = new AutoDeviceGroupForm();
            autoDeviceGroup.Initialize(this.siteId, this.deviceGroupController.AutoGroupsDialog);
            if (autoDeviceGroup.ShowDialog(this) == DialogResult.OK)
            {
                // The count is read from the form before ReloadDeviceGroups rebuilds the tree.
                var totalDeviceGroups = autoDeviceGroup.TotalSelectedGroups;
                this.ReloadDeviceGroups();
                var devicePural = totalDeviceGroups == 1 ? "" : "s";
                this.SetupNotification(string.Format(("#{0} device group{1} successfully created."), totalDeviceGroups, devicePural),
                    string.Empty, NotificationType.MessageSuccess);
            }
        }

        /// <summary>
        /// Without isRenameSelected, this returns a copy of the current selection. Otherwise it
        /// collects the checked nodes under editNode, skips any whose Tag is not a
        /// DeviceGroupModel, and appends editNode's own model last. If editNode.Nodes is null, the
        /// list stays empty.
        /// </summary>
        private List<DeviceGroupModel> GetSelectedGroups()
        {
            if (!this.isRenameSelected)
            {
                var groups = this._SelectedDeviceGroups.ToList();
                return groups;
            }

            var items = new List<DeviceGroupModel>();
            if (this.editNode.Nodes != null)
            {
                // Deepest nodes come first, so children precede their parents. With group A,
                // checked child B and checked grandchild C, the result is C, B, then A appended at
                // the end.
                var treeNodes = this.editNode.Nodes.FlattenTree().Where(t => t.CheckState == ToggleState.On).ToList().OrderByDescending(t => this.GetNestedLevel(t));
                foreach (var item in treeNodes)
                {
                    var group = item.Tag as DeviceGroupModel;
                    if (group != null)
                        items.Add(group);
                }

                items.Add(this.editNode.Tag as DeviceGroupModel);
            }

            return items;
        }

        /// <summary>
        /// Without isRenameSelected, this returns a copy of every loaded group. Otherwise it
        /// returns exactly one clone. For a device node, the clone is taken from the parent group,
        /// and its members are reduced to that device, with the node Name as the Id and the Text as
        /// the Name. For a group node, it is a clone of the node's own model.
        /// </summary>
        private List<DeviceGroupModel> GetSelectedDeviceGroups()
        {
            var items = new List<DeviceGroupModel>(this._DeviceGroups);

            if (this.isRenameSelected)
            {
                DeviceMemberModel deviceMember = null;
                DeviceGroupModel toSave = null;
                if (this.editNode.Type == NodeType.DEVICE)
                {
                    toSave = (DeviceGroupModel)((DeviceGroupModel)((CustomRadTreeNode)this.editNode.Parent).Tag).Clone();

                    deviceMember = new DeviceMemberModel()
                    {
                        Id = this.editNode.Name,
                        Name = this.editNode.Text,
                        SiteId = this.siteId
                    };

                    toSave.Members.Clear();
                    toSave.Members.Add(deviceMember);
                }
                else
                    toSave = (DeviceGroupModel)((DeviceGroupModel)this.editNode.Tag).Clone();
                
                items.Clear();
                items.Add(toSave);
            }
            return items;
        }

        private void ClearData()
        {
            this._DeviceGroups.Clear();
            this._SelectedDeviceGroups.Clear();
        }
        /// <summary>
        /// isInitializing is held true while the search box is cleared, so Search_TextChanged
        /// returns early instead of restoring or searching. The tree is then loaded again from
        /// scratch.
        /// </summary>
        private void ReloadDeviceGroups()
        {
            this.ClearData();
            this.isInitializing = true;
            this.SearchBox.Clear();
            this.isSearchComplete = false;
            this.isInitializing = false;
            this.LoadDeviceGroups(true);
        }
                
        private void doRenameSiteGroup(object sender, TreeNodeEditingEventArgs e)
        {
        }

        /// <summary>
        /// This reads the tree's selected node rather than the event's node, so a node must be
        /// selected whenever editing starts.
        /// </summary>
        private void DeviceGroupTreeView_EditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e)
        {
            e.Editor.Value = this.DeviceGroupTreeView.SelectedNode.Text;
        }

        /// <summary>
        /// Ends an inline edit in one of three ways: it discards the edit, renames a saved group,
        /// or creates a new group. The node's Name decides between the last two. A Guid means an
        /// existing group; anything else means an unsaved node added for creation. The finally
        /// block runs on every path, including the early returns. It clears isRenameSelected,
        /// re-enables the controls, and reloads the tree only when a save succeeded.
        /// </summary>
        private void renameDeviceGroup(object sender, TreeNodeEditedEventArgs args)
        {
            var editedNode = (CustomRadTreeNode)args.Node;
            this.isGroupSaved = false;
            try
            {
                this.DeviceGroupTreeView.AllowEdit = false;
                Guid id = Guid.Empty;
                // When Name is not a Guid, id stays Guid.Empty, and the node is treated as
                // unsaved.
                var isValid = Guid.TryParse(editedNode.Name, out id);
                // An empty text, the unchanged original name, or the literal "(Site Group)"
                // discards the edit. The comparison uses the untrimmed text. An unsaved node is
                // removed outright; a saved group's edit is cancelled, so its old text stays.
                if (string.IsNullOrEmpty(editedNode.Text) || editedNode.Text.Equals(this.originalName) || editedNode.Text.Equals(("(Site Group)")))
                {
                    this.DeviceGroupTreeView.BeginTreeUpdate();
                    this.tablePanelentControls.Enabled = true;
                    var cancelled = editedNode.EndEdit();
                    if (id == Guid.Empty)
                    {
                        args.Node.CancelEdit();
                        args.Node.Remove();
                    }

                    if (editedNode.Tag is DeviceGroupModel)
                    {
                        var cancel = editedNode.CancelEdit();
                    }

                    this.isRenameSelected = false;
                    this.DeviceGroupTreeView.EndTreeUpdate();
                    return;
                }

                string newName = editedNode.Text.Trim();
                if (id != Guid.Empty)// update existing group
                {
                    DeviceGroupModel dgm = (DeviceGroupModel)args.Node.Tag;
                    // The matching configuration CameraGroup is renamed and saved first. Only
                    // after that are the local model and the controller's cached copy updated.
                    CameraGroup cg = this.deviceGroupController.Groups.GetCameraGroup(dgm, this.deviceGroupController.Data.GetCameraGroupModels(this.siteId));
                    cg.Name = newName;
                    cg.Save();
                    dgm.Name = newName;
                    args.Node.Tag = dgm;
                    this.DeviceGroupTreeView.EndTreeUpdate();

                    this.deviceGroupController.Update.AddOrUpdateDeviceGroupModel(dgm);
                    this.isGroupSaved = true;

                }
                else if (id == Guid.Empty) //add new
                {
                    Guid parentId = Guid.Empty;
                    // parentId stays Guid.Empty when the parent's id is not a Guid. The new group
                    // then becomes top-level, with an empty ParentId and a null Path.
                    var isParsed = Guid.TryParse(editedNode.ParentId, out parentId);
                    CustomRadTreeNode parentNode = (CustomRadTreeNode)editedNode.Parent;

                    // Only saved siblings count, and the match is exact and case-sensitive:
                    // "Lobby" blocks "Lobby" but not "lobby". On a match, the unsaved node is
                    // removed and the user is told the name exists.
                    if (this.CheckIfExists(parentNode, newName))
                    {
                        this.isGroupSaved = false;
                        this.DeviceGroupTreeView.BeginTreeUpdate();
                        this.tablePanelentControls.Enabled = true;
                        var hasCanceled = args.Node.EndEdit();
                        args.Node.CancelEdit();
                        args.Node.Remove();
                        this.isRenameSelected = false;
                        this.DeviceGroupTreeView.EndTreeUpdate();

                        var message = Notification.ShowDialog
                        (this, ("A device group with the name "),
                        ("device group \"" + editedNode.Text + "\" already exists."));

                        return;
                    }

                    var hasParentGroup = parentId != Guid.Empty;
                    // The name serves as a provisional Id until the controller returns the real
                    // one.
                    DeviceGroupModel model = new DeviceGroupModel
                    {
                        Id = newName,
                        Name = newName,
                        ParentId = (parentId != Guid.Empty) ? parentId.ToString() : string.Empty,
                        Path = (parentId != Guid.Empty) ? ((DeviceGroupModel)args.Node.Parent.Tag).Path : null,
                        SiteId = siteId,
                    };

                    var newItemId = this.deviceGroupController.Grouping.SaveCameraGroup(model);
                    // An empty id leaves isGroupSaved false, so the node is not rewritten and the
                    // tree is not reloaded.
                    if (!string.IsNullOrEmpty(newItemId))
                    {
                        this.DeviceGroupTreeView.BeginTreeUpdate();
                        model.Id = newItemId;
                        // A parent Path "/a1" and a new id "b2" give "/a1/b2"; without a parent
                        // the Path is "/b2".
                        model.Path = hasParentGroup ? ((DeviceGroupModel)args.Node.Parent.Tag).Path + "/" + newItemId : "/" + newItemId;

                        // The node takes the real id and the DEVICE_GROUP type, so later edits
                        // treat it as a saved group.
                        editedNode.Name = newItemId;
                        editedNode.Text = newName;
                        editedNode.ParentId = parentId.ToString();
                        editedNode.Type = NodeType.DEVICE_GROUP;
                        editedNode.Tag = model;
                        editedNode.DeviceGroupId = newItemId;

                        this.DeviceGroupTreeView.EndTreeUpdate();
                        this.deviceGroupController.Update.AddOrUpdateDeviceGroupModel(model);
                        this.isGroupSaved = true;

                        this.SetupNotification("New device group " + newName,
                            string.Empty, NotificationType.MessageSuccess);
                    }
                }
            }
            catch (Exception x)
            {
                this.isRenameSelected = false;
                this.tablePanelentControls.Enabled = true;
                this.DeviceGroupTreeView.EndTreeUpdate();

                var message = Notification.ShowDialog
                    (this, ("Oops! Something went wrong while trying to rename a device group. Please check the log file for more information."),
                    ("Rename Device Group Error"), NotificationType.MessageError);

                // The last search is re-applied so the visible tree matches the filter again after
                // the failure.
                this.ApplyLastSearch();
                Logger.Error(x);
            }
            finally
            {
                this.isRenameSelected = false;
                this.tablePanelentControls.Enabled = true;
                this.DeviceGroupTreeView.Update();
                if (this.isGroupSaved)
                {
                    this.ReloadDeviceGroups();
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException when either argument is null or empty. Otherwise it
        /// compares the name against the direct children of parentNode only, not deeper
        /// descendants.
        /// </summary>
        private bool CheckIfExists(CustomRadTreeNode parentNode, string group_name)
        {
            if (parentNode == null || string.IsNullOrEmpty(group_name))
            {
                throw new ArgumentNullException();
            }

            // Nodes without a Guid Name are unsaved, such as the node being added, and are skipped.
            return parentNode.Nodes.Cast<CustomRadTreeNode>().Any(t => t.Text == group_name && Guid.TryParse(t.Name, out var _));
        }

        /// <summary>
        /// Invoke runs CollapseAll on the tree's UI thread. Afterwards the root is scrolled into
        /// view and the earlier selection is restored. Nodes[0] requires at least one root node.
        /// </summary>
        private void Collapse_All_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            var selectedNode = this.DeviceGroupTreeView.SelectedNode;
            this.DeviceGroupTreeView.BeginTreeUpdate();
            this.DeviceGroupTreeView.Invoke(new MethodInvoker(() =>
            {
                this.DeviceGroupTreeView.CollapseAll();
            }));
            this.DeviceGroupTreeView.EndTreeUpdate();
            this.DeviceGroupTreeView.Nodes[0].EnsureVisible();
            this.DeviceGroupTreeView.SelectedNode = selectedNode;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Collapses everything and then expands only the root, so just the first level becomes
        /// visible. The earlier selection is then restored.
        /// </summary>
        private void ExpandAll_Click(object sender, EventArgs e)
        {
            var selectedNode = this.DeviceGroupTreeView.SelectedNode;
            this.DeviceGroupTreeView.CollapseAll();
            this.DeviceGroupTreeView.Nodes[0].Expand();
            this.DeviceGroupTreeView.SelectedNode = selectedNode;
        }

        /// <summary>
        /// Returns early during initialization and when the text equals the last search, ignoring
        /// case, so "Cam" followed by "cam" starts nothing. Empty text cancels any running search
        /// and restores the full tree.
        /// </summary>
        private void Search_TextChanged(object sender, EventArgs e)
        {
            var searchValue = this.SearchBox.SearchValue;
            if (this.isInitializing || searchValue.Equals(this.lastSearchValue, StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            if (string.IsNullOrEmpty(searchValue))
            {
                this.bgWorkerSearch?.CancelAsync();
                this.DoRestoreFullData();
                this.lastSearchValue = string.Empty;
                this.isSearchComplete = false;
                return;
            }

            // A busy worker is asked to cancel. The new text is still stored in lastSearchValue
            // before any new run is considered.
            bool isCancelPending = false;
            if (this.bgWorkerSearch != null && this.bgWorkerSearch.IsBusy)
            {
                this.bgWorkerSearch.CancelAsync();
                isCancelPending = true;
            }

            var curentSiteNode = (CustomRadTreeNode)this.DeviceGroupTreeView.Nodes[0];

            this.lastSearchValue = searchValue;
            if (this.bgWorkerSearch is null)
            {
                this.bgWorkerSearch = new BackgroundWorker
                {
                    WorkerSupportsCancellation = true,
                };
                // The handlers are attached once, when the reused worker is created.
                this.bgWorkerSearch.DoWork += this.BgWorkerSearch_DoWork;
                this.bgWorkerSearch.RunWorkerCompleted += this.BgWorkerSearch_RunWorkerCompleted;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // This blocks the UI thread for 50 ms before the tree enters update mode.
                Task.Delay(50).Wait();

                this.DeviceGroupTreeView.BeginTreeUpdate();
                
                // A run starts only when no cancellation is pending and the worker is idle. While
                // an earlier run is still busy, this call starts nothing. The tree is left in
                // update mode while the worker runs.
                if (!this.bgWorkerSearch.CancellationPending)
                {
                    if (!this.bgWorkerSearch.IsBusy)
                    {
                        this.bgWorkerSearch.RunWorkerAsync();
                    }
                }
            }
            catch (Exception r)
            {
                Logger.Fatal(r);
                this.bgWorkerSearch.CancelAsync();
                this.DeviceGroupTreeView.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// isLoading marks the restore while it runs. Both Nodes.Count checks skip the tree work on
        /// an empty tree. The root ends expanded with its children collapsed, and the root is
        /// scrolled into view before ProcessSearch runs.
        /// </summary>
        private void DoRestoreFullData()
        {
            this.isLoading = true;

            this.Cursor = Cursors.WaitCursor;
            this.DeviceGroupTreeView.BeginTreeUpdate();

            if (this.DeviceGroupTreeView.Nodes.Count > 0)
            {
                this.DeviceGroupTreeView.Invoke(new MethodInvoker(() =>
                {
                    this.DeviceGroupTreeView.CollapseAll();
                }));
            }

            if (this.DeviceGroupTreeView.Nodes.Count > 0)
            {
                this.DeviceGroupTreeView.Nodes[0].Expand();
                foreach (var node in this.DeviceGroupTreeView.Nodes[0].Nodes)
                {
                    node.Collapse();
                }
                this.DeviceGroupTreeView.Nodes[0].EnsureVisible();
            }

            this.DeviceGroupTreeView.EndTreeUpdate();

            this.ProcessSearch();
            this.Cursor = Cursors.Default;
            this.isLoading = false;
        }
                
        #endregion
    }
}
