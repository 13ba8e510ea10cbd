/*
 * The tree-selection part of the DeviceGroups control keeps two collections in step with the
 * checkboxes of radTreeView: checked group nodes go into selectedDeviceGroups, and checked device
 * nodes go into per-group entries in addedDeviceGroups. User checks, selection changes and the
 * bulk select/deselect path all route through checkOptions, AddToGroups and addSelectedNodes.
 * While they work they set fromSelectedNodField, and selectAllHandle and deselectAllHandle return
 * early while it is set. The add-members and delete buttons open a dialog and then run the server
 * work on a BackgroundWorker while a loading dialog is shown, clearing isAdd afterwards.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using log4net;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VideoOS.Platform.UI;

namespace ManagementToolbox.Controls.App
{
    public partial class DeviceGroups : UserControl
    {
        #region Events

        /// <summary>
        /// Builds the count label in two passes. The group part is picked first. The device part
        /// then replaces it, reusing the group text with "groups" stripped out when groupCount &gt;
        /// 0. For example, (0, 1) gives "device", (1, 0) gives "group", and (0, 0) leaves the label
        /// empty.
        /// </summary>
        private void UpdateNodeCountMessage(int groupCount, int deviceCount)
        {
            var message = string.Empty;
            if (groupCount == 1)
            {
                message = "group";
            }
            else if (groupCount > 0)
            {
                message = string.Format("groups", groupCount, "group");
            }
            if (deviceCount == 1)
            {
                message = groupCount > 0 ? string.Format("groupAndDevice", message.Replace("groups", ""), "device") : "device";
            }
            else if (deviceCount > 0)
            {
                message = groupCount > 0 ? string.Format("groupAndDevices", message.Replace("groups", ""), deviceCount, "devices") : string.Format("groups", deviceCount, "devices");
            }
            lbNodeCountMessage.Text = message;
        }

        private void radTreeView_BeforeLabelEdit(object sender, TreeViewCancelEventArgs e)
        {
        }

        /// <summary>
        /// Cancelling here keeps the label edit that is already open, rather than starting a second
        /// one on another node.
        /// </summary>
        private void radTreeView_TreeViewBeforeLabelEdit(object sender, RadTreeViewCancelEventArgs e)
        {
            // prevent to edit when editing
            if (radTreeView.IsEditing)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Applies a user check to the selection collections, cascades the new state down to the
        /// children, then refreshes button state through CheckEnableSelection once the flag is
        /// cleared.
        /// </summary>
        private void radTreeView_TreeViewNodeCheckedHandler(object sender, TreeNodeCheckedEventArgs e)
        {
            // Checks reported with action Unknown or ByKeyboard are ignored, so only other actions
            // update the collections.
            if (e.Action == Telerik.WinControls.UI.RadTreeViewAction.Unknown || e.Action == Telerik.WinControls.UI.RadTreeViewAction.ByKeyboard) return;
            fromSelectedNodField = true;
            var checkedNode = (CustomRadTreeNode)e.Node;
            // The new state is read once and used for the whole cascade, so every descendant gets
            // the same value as the clicked node.
            var flag = checkedNode.Checked;
            // Setting SelectedNode raises SelectedNodeChanged, which may already add this group to
            // selectedDeviceGroups. AddToGroups then finds it by Id and does not add it a second
            // time.
            radTreeView.SelectedNode = checkedNode;
            this.checkOptions(checkedNode);
            if (checkedNode.Nodes.Count > 0)
            {
                // Server nodes and everything below them are skipped by checkChildren.
                this.checkChildren(checkedNode, flag);
            }
            this.checkParentNodes(checkedNode, flag);
            fromSelectedNodField = false;
            this.CheckEnableSelection();

        }

        /// <summary>
        /// Treats a plain selection as a single-group pick. A group picked earlier without being
        /// checked is dropped, and the newly selected group is added only when selectedDeviceGroups
        /// is empty. When that is not possible (another group is already selected, or the tag is
        /// not a DeviceGroupModel), lbKey and llKeySelect are shown.
        /// </summary>
        private void radTreeView_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            var selectedNode = radTreeView.SelectedNode as CustomRadTreeNode;
            if (selectedNode != null)
            {
                fromSelectedNodField = true;
                if (this.oldCheckedNode_single != null)
                {
                    // A group that was added by selection but has since been checked stays in the
                    // list; only an unchecked one is removed.
                    if (!this.oldCheckedNode_single.Checked)
                    {
                        this.selectedDeviceGroups.Remove(this.oldCheckedNode_single.Tag as DeviceGroupModel);
                    }
                }
                var key = false;
                if (selectedNode.Type == NodeType.DeviceGroup)
                {
                    // Example: select group A, which is added. Then select B: A is unchecked, so
                    // it is removed above, and B is added. If A had been checked, it stays, and B
                    // sets key instead.
                    if (!this.selectedDeviceGroups.Any())
                    {
                        var model = selectedNode.Tag as DeviceGroupModel;
                        if (model != null)
                        {
                            this.selectedDeviceGroups.Add(model);
                            this.oldCheckedNode_single = selectedNode;
                        }
                        else
                        {
                            key = true;
                        }
                    }
                    else
                    {
                        key = true;
                    }
                }
                fromSelectedNodField = false;
                this.CheckEnableSelection();
                if (key)
                {
                    lbKey.Visible = true;
                    llKeySelect.Visible = true;
                }
            }
        }

        private void checkParentNodes(CustomRadTreeNode treeNode, bool isChecked)
        {
        }

        /// <summary>
        /// Walks the subtree depth-first. It sets each non-server child to isChecked and updates
        /// the collections through checkOptions before recursing into that child's own nodes.
        /// </summary>
        private void checkChildren(CustomRadTreeNode parentNode, bool isChecked)
        {
            foreach (CustomRadTreeNode child in parentNode.Nodes)
            {
                if (child.Type != NodeType.Server)
                {
                    child.Checked = isChecked;
                    this.checkOptions(child);
                    if (child.Nodes.Count > 0)
                    {
                        this.checkChildren(child, isChecked);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches by node type. Unknown nodes change nothing, DeviceGroup nodes update
        /// selectedDeviceGroups, and every other type goes to addSelectedNodes.
        /// </summary>
        private void checkOptions(CustomRadTreeNode treeNode)
        {
            if (treeNode.Type == NodeType.Unknown)
            {
                return;
            }
            if (treeNode.Type == NodeType.DeviceGroup)
            {
                this.AddToGroups(treeNode, treeNode.Checked);
            }
            else
            {
                this.addSelectedNodes(treeNode, treeNode.Checked);
            }
        }

        /// <summary>
        /// Keeps one entry per parent group in addedDeviceGroups, matched by the node's ParentId,
        /// whose Members hold only the checked devices. Example: checking D1 under group G creates
        /// an entry for G from a clone of G's model with just D1. Checking D2 adds D2 to that
        /// entry. Unchecking removes the member.
        /// </summary>
        private void addSelectedNodes(CustomRadTreeNode treeNode, bool isChecked)
        {
            var nodeId = treeNode.Name;
            var nodeName = treeNode.Text;
            var parentId = treeNode.ParentId;
            DeviceMemberModel deviceMemberModel = null;
            var parent = this.addedDeviceGroups.FirstOrDefault(x => x.Id == parentId);
            bool parentExisted = parent != null;
            if (parentExisted)
            {
                deviceMemberModel = parent.Members.FirstOrDefault(x => x.Id == nodeId);
            }
            bool nodeExisted = deviceMemberModel != null;
            if (!nodeExisted)
            {
                deviceMemberModel = new DeviceMemberModel() { Id = nodeId, Name = nodeName};
            }
            // Three cases change members: remove an existing member on uncheck, add a missing
            // member to an existing entry on check, or build a new entry on check. Any other
            // combination leaves the members as they were.
            if (parentExisted && nodeExisted && !isChecked)
            {
                parent.Members.RemoveAll(x => x.Id == nodeId);
            }
            else if (parentExisted && !nodeExisted && isChecked)
            {
                parent.Members.Add(deviceMemberModel);
            }
            else if (isChecked)
            {
                // The parent tree node's model is cloned and its member list reset to hold only
                // this device, forming the new entry.
                var deviceGroupModel = ((DeviceGroupModel)((CustomRadTreeNode)treeNode.Parent).Tag).Clone() as DeviceGroupModel;
                deviceGroupModel.Members.Clear();
                deviceGroupModel.Members.Add(deviceMemberModel);
                parent = deviceGroupModel;
            }
            // The entry is taken out and then put back only if its HasChildren reports true. A
            // group whose last device was unchecked therefore leaves addedDeviceGroups.
            if (parentExisted)
            {
                addedDeviceGroups.Remove(parent);
            }
            if (parent != null)
            {
                if (parent.HasChildren)
                {
                    addedDeviceGroups.Add(parent);
                }
            }
        }

        /// <summary>
        /// Makes membership in selectedDeviceGroups match the check state. Presence is tested by
        /// Id, so a matching state does nothing, and a node whose tag is not a DeviceGroupModel is
        /// ignored.
        /// </summary>
        private void AddToGroups(CustomRadTreeNode treeNode, bool isChecked)
        {
            // add nodes to SelectedDevices
            var tag = treeNode.Tag as DeviceGroupModel;
            if (tag != null)
            {
                var isExisted = this.selectedDeviceGroups.Any(x => x.Id == tag.Id);
                if (isExisted && !isChecked)
                {
                    var result = this.selectedDeviceGroups.Remove(tag);
                    return;
                }
                else if (!isExisted && isChecked)
                {
                    this.selectedDeviceGroups.Add(tag);
                }
            }
        }

        #endregion

        #region Events 

        /// <summary>
        /// Returns while a tree-driven change is in progress, so bulk selection does not start in
        /// the middle of one.
        /// </summary>
        private void selectAllHandle(object sender, EventArgs e)
        {
            if (fromSelectedNodField)
            {
                return;
            }
            this.AddToGroup(true);
        }

        private void deselectAllHandle(object sender, EventArgs e)
        {
            if (fromSelectedNodField)
            {
                return;
            }
            this.AddToGroup(false);
        }

        /// <summary>
        /// Checks or unchecks many nodes in one pass. Normally this covers the whole tree; in add
        /// mode it covers only the nodes under addDeviceGroupNode. Outside add mode both
        /// collections are cleared first, so select-all rebuilds them from scratch and deselect-all
        /// leaves them empty.
        /// </summary>
        private void AddToGroup(bool isChecked)
        {
            this.Cursor = Cursors.WaitCursor;
            this.fromSelectedNodField = true;
            // The CollectionChanged handlers are detached for the loop so they run nothing per
            // item. They are attached again after EndTreeUpdate.
            selectedDeviceGroups.CollectionChanged -= SelectedDeviceGroups_CollectionChanged;
            addedDeviceGroups.CollectionChanged -= AddedDeviceGroups_CollectionChanged;

            radTreeView.BeginTreeUpdate();
            List<CustomRadTreeNode> items;
            if (!this.isAdd)
            {
                items = radTreeView.FlattenTree().ToList();
            }
            else
            {
                items = addDeviceGroupNode.Nodes.FlattenTree().ToList();
            }
            if (!this.isAdd)
            {
                selectedDeviceGroups.Clear();
                addedDeviceGroups.Clear();
            }
            // With auto-checking off, setting Checked on a group does not cascade. Each node from
            // the flattened list is set on its own, in order of its NodeType value.
            radTreeView.AutoCheckChildNodes = false;
            foreach (var treeNode in items.Where(x => x.Type != NodeType.Unknown).ToList().OrderBy(x => x.Type))
            {
                // When selecting all in add mode, nodes already checked are skipped so they are not
                // added a second time.
                if (treeNode.Checked && isChecked && this.isAdd) continue;
                treeNode.Checked = isChecked;
                if (isChecked)
                {
                    if (treeNode.Type == NodeType.DeviceGroup)
                    {
                        this.AddToGroups(treeNode, isChecked);
                        continue;
                    }
                }
                // Unchecking only clears Checked here. Outside add mode the collections were
                // already emptied above.
                if (isChecked)
                {
                    if (treeNode.Type == NodeType.Device)
                    {
                        this.addSelectedNodes(treeNode, isChecked);
                    }
                }
            }
            // In add mode the add-group node itself ends unchecked and out of
            // selectedDeviceGroups, even though its descendants were changed.
            if (this.isAdd)
            {
                this.addDeviceGroupNode.Checked = false;
                this.AddToGroups(this.addDeviceGroupNode, false);
            }
            radTreeView.AutoCheckChildNodes = true;

            radTreeView.EndTreeUpdate();
            this.addedDeviceGroups.CollectionChanged += AddedDeviceGroups_CollectionChanged;
            this.selectedDeviceGroups.CollectionChanged += SelectedDeviceGroups_CollectionChanged;

            this.fromSelectedNodField = false;
            // isAdd is cleared so the next bulk call covers the whole tree again.
            this.isAdd = false;
            this.CheckEnableSelection();
            this.Cursor = Cursors.Default;
        }
        private void llKeySelect_LinkClicked(object sender, EventArgs e)
        {
            ShowKeySelection();
        }

        /// <summary>
        /// Inserts a blank group, with an empty Name and the text rootName, as the first child of
        /// the selected group. If a device is selected, it goes under that device's parent. If
        /// nothing is selected or the root is selected, it goes under the first root node. ParentId
        /// is set only when the new parent has a known type. Label editing is then started with
        /// fromAdd set.
        /// </summary>
        private void uiBtnAdd_Click(object sender, EventArgs e)
        {
            this.radTreeView.AllowEdit = true;
            var name = rootName;

            /* Add Blank Device Group */
            var newNode = new CustomRadTreeNode()
            {
                Name = String.Empty,
                Text = name,
                Type = NodeType.DeviceGroup,
                ImageIndex = Util.FolderIconIx
            };
            var selectedNode = this.radTreeView.SelectedNode as CustomRadTreeNode;

            if (selectedNode != null)
            {
                if (selectedNode.Type != NodeType.Unknown)
                {
                    var parent = selectedNode.Type == NodeType.DeviceGroup ? selectedNode : selectedNode.Parent as CustomRadTreeNode;
                    parent.Nodes.Insert(0, newNode);
                }
                else
                {
                    this.radTreeView.Nodes[0].Nodes.Insert(0, newNode);
                }
            }
            else
            {
                this.radTreeView.Nodes[0].Nodes.Insert(0, newNode);
            }
            var parentNode = newNode.Parent as CustomRadTreeNode;
            if (parentNode.Type != NodeType.Unknown)
            {
                newNode.ParentId = parentNode.Name;
            }
            this.radTreeView.SelectedNode = newNode;
            fromAdd = true;
            newNode.BeginEdit();
        }

        /// <summary>
        /// Chooses the target group: first the first entry in selectedDeviceGroups, else the
        /// selected node's model. In add mode, addDeviceGroupNode's model overrides both. With no
        /// target, the flags and cursor are reset and nothing opens.
        /// </summary>
        private void uiAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            var selectedDeviceGroup = this.selectedDeviceGroups.Count > 0 ? this.selectedDeviceGroups.FirstOrDefault() : this.radTreeView.SelectedNode?.Tag as DeviceGroupModel;
            selectedDeviceGroup = isAdd ? addDeviceGroupNode.Tag as DeviceGroupModel : selectedDeviceGroup;
            if (selectedDeviceGroup == null)
            {
                isAdd = false;
                this.Cursor = Cursors.Default;
                return;
            }
            Logger.InfoFormat("On DeviceGroup Add Members. Device group: {0}", selectedDeviceGroup.Id);
            // AddMembersForm is given a Clone of the model rather than the tree's own instance.
            var data = selectedDeviceGroup.Clone() as DeviceGroupModel;
            addMembersForm = new AddMembersForm();
            addMembersForm.Initialize(serverId, this.controller.AddMembersDialog, data);
            OnAdd();
        }

        /// <summary>
        /// Shows the add-members dialog. On OK, GetAdoptingList runs on a worker with the group Id
        /// and the chosen members. Progress is reported through bgwOnProcessChanged, and completion
        /// goes to BgwOriginalDialog_DoWork_Completed. Any other result just resets isAdd and the
        /// cursor.
        /// </summary>
        private void OnAdd()
        {
            // The group is read before ShowDialog, and the worker lambda reads
            // DevicesGroupMemebers from the form once the worker runs.
            var data = addMembersForm.DeviceGroup;
            if (addMembersForm.ShowDialog(this) == DialogResult.OK)
            {
                var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
                try
                {
                    backgroundWorker.DoWork += ((sender, args) => this.GetAdoptingList(data.Id, addMembersForm.DevicesGroupMemebers));
                    backgroundWorker.ProgressChanged += bgwOnProcessChanged;
                    backgroundWorker.RunWorkerCompleted += BgwOriginalDialog_DoWork_Completed;
                    backgroundWorker.RunWorkerAsync();
                    LoadingHelper.ShowLoadingDialog(this, title: "loading", cancellable: true);

                }
                catch (Exception ex)
                {
                    // If starting the work throws, the add flags are reset, the loading dialog is
                    // hidden, cancellation is requested and an error notification is shown.
                    isAdd = false;
                    fromAdd = false;
                    Logger.Fatal(ex);
                    LoadingHelper.HideLoadingDialog(this, true);
                    backgroundWorker.CancelAsync();
                    var result = Notification.ShowDialog(this, "Error", "PleaseTryAgain", NotificationType.MessageError);

                }
            }
            isAdd = false;
            this.Cursor = Cursors.Default;
        }

        private void uiDelete_Click(object sender, EventArgs e)
        {
            // delete dlg
            this.radTreeView.SelectedNode = null;
            // Selection is cleared first; the handler returns early on a null node. The count sums
            // the Itemid lists of every entry. For example, entries holding 2 and 1 ids give 3,
            // which picks the plural title and the "There are 3" message.
            var guids = this.GetDeletingList();
            var count = guids.Sum(x => x.Itemid.Count);
            bool multiDelete = count > 1;
            string message = count > 1 ? string.Format("There are {0} selected device groups.", count) : "deleteGroupMessage";
            string title = multiDelete ? "doYouWantToDeleteSelectedDeviceGroups" : "doYouWantSelectedDeviceGroup";
            var result = Notification.ShowDialog(this, title, message, NotificationType.MessageQuestion, NotificationButton.YesNo);
            // Answering No stops before any worker is created.
            if (result == DialogResult.No)
            {
                isAdd = false;
                return;
            }

            var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true };
            try
            {
                // GetDeleteList runs off the UI thread, and BgwOnDelete_Completed receives the
                // result. The loading dialog title is formatted with the same count.
                backgroundWorker.DoWork += ((sender, args) => this.GetDeleteList(guids));
                backgroundWorker.ProgressChanged += bgwOnProcessChanged;
                backgroundWorker.RunWorkerCompleted += BgwOnDelete_Completed;
                backgroundWorker.RunWorkerAsync();
                LoadingHelper.ShowLoadingDialog(this, title: string.Format("deleting", count), cancellable: true);

            }
            catch (Exception ex)
            {
                isAdd = false;
                backgroundWorker.CancelAsync();
                Logger.Fatal(ex);
                LoadingHelper.HideLoadingDialog(this, true);
                var resultValue = Notification.ShowDialog(this, null, "deleteFailed", NotificationType.MessageError);
            }
            isAdd = false;
        }
        #endregion
    }
}
