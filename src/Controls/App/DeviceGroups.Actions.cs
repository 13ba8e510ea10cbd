using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// Loading, selection and the actions of the device group screen: create, rename, delete,
    /// add and remove members, copy, auto groups, search, the suspects filter and CSV export.
    /// Every write goes to the VMS through the controller, then the groups are loaded again.
    /// </summary>
    public partial class DeviceGroups
    {
        #region Texts

        /// <summary>Title of the suspects node (a localised text; its key stands for it).</summary>
        private string Translate_Get_Server_Error_List_Title => nameof(Translate_Get_Server_Error_List_Title);

        /// <summary>Message shown when the tree can't be set up (a localised text; its key stands for it).</summary>
        private string Translate_Get_Device_Group_Name => nameof(Translate_Get_Device_Group_Name);

        #endregion

        #region Loading

        /// <summary>
        /// Loads the site's devices once (the add-members and auto-group dialogs list them), then
        /// the site's device groups. The argument (suspects filter on) is handed on as the result.
        /// </summary>
        private void BackgroundDeviceLoadSiteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!_deviceGroupController.Data.Sites[_siteId].Devices.Any())
                _deviceGroupController.AddMembersDialog.Hardware.GetHardwareModels(_siteId, new FilterRequest());
            _deviceGroupController.GetDeviceGroups(_siteId, new FilterRequest());
            e.Result = e.Argument;
        }

        private void BackgroundWorker_RunWorkerJoinStreamCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            LoadingHelper.HideLoadingDialog(this, true);
            if (ShowLoadError(e.Error)) return;
            _suspectsFilterOn = (bool)e.Result;
            InitializeTreeView();
        }

        /// <summary>Loads the site's device groups again.</summary>
        private void BackgroundGroupLoadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _deviceGroupController.GetDeviceGroups(_siteId, new FilterRequest());
        }

        private void BackgroundGroupLoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (ShowLoadError(e.Error)) return;
            BindSuspectsNode();
        }

        /// <summary>
        /// Puts the group nodes into the tree once every InitGroup call is done, with the suspects
        /// node on top when some members are disabled, and restores the expansion and filter.
        /// </summary>
        private void OnGroupsInitComplete(CustomRadTreeNode suspectsNode)
        {
            var wait = new BackgroundWorker();
            wait.DoWork += (s, e) => _mre.WaitOne();
            wait.RunWorkerCompleted += (s, e) =>
            {
                treeDeviceGroup.Nodes.AddRange(_nodesList);
                foreach (var group in SiteGroups())
                {
                    foreach (var member in group.Members.Where(m => !m.Enabled))
                    {
                        suspectsNode.Nodes.Add(new CustomRadTreeNode
                        {
                            Name = member.Id,
                            Text = $"{member.Name} ({group.Name})",
                            ParentId = group.Id,
                            SiteId = _siteId,
                            Type = NodeType.Member,
                            ImageIndex = Icons.CameraDisabled
                        });
                    }
                }
                _firstSuspectNode = suspectsNode.Nodes.Cast<CustomRadTreeNode>().FirstOrDefault();
                if (_firstSuspectNode != null)
                {
                    suspectsNode.Text = $"{suspectsNode.Text} ({suspectsNode.Nodes.Count})";
                    treeDeviceGroup.Nodes.Insert(0, suspectsNode);
                }
                if (_currentGroupExpansionState != null) treeDeviceGroup.Nodes.SetExpansionState(_currentGroupExpansionState);
                treeDeviceGroup.EndTreeUpdate();
                if (!_isFirstLoad) ResumeLayout();

                _deletedGroupCollection.CollectionChanged += DeletedGroupCollection_CollectionChanged;
                _addedGroupCollection.CollectionChanged += AddedGroupCollection_CollectionChanged;
                UpdateSelection();
                if (_suspectsFilterOn)
                {
                    _suspectsFilterOn = false;
                    ShowSuspectsAndDevicesWithErrors();
                }

                lbl_Error.Visible = false;
                lbl_Loading.Visible = false;
                lbl_NoResult.Visible = _nodesList.Count == 0;
                Cursor = Cursors.Default;
                _isLoaded = true;
                _loadCount++;
                TaskWorker.TaskCompleteEvent();
            };
            wait.RunWorkerAsync();
        }

        /// <summary>Shows a failed load in the tree; false when there is no error.</summary>
        private bool ShowLoadError(Exception error)
        {
            if (error == null) return false;
            Logger.Error(error);
            lbl_Error.Text = "The device groups could not be loaded. Please check the log for more information.";
            lbl_Error.Visible = true;
            lbl_Loading.Visible = false;
            Cursor = Cursors.Default;
            TaskWorker.TaskCompleteEvent();
            return true;
        }

        /// <summary>The site's device groups as last loaded (empty before the first load).</summary>
        private List<DeviceGroupModel> SiteGroups()
        {
            return _deviceGroupController != null && _deviceGroupController.Data.Sites.TryGetValue(_siteId, out var site)
                ? site.Groups.ToList()
                : new List<DeviceGroupModel>();
        }

        #endregion

        #region Selection

        private void TreeDeviceGroup_NodeCheckedChanged(object sender, TreeNodeCheckedEventArgs e)
        {
            // Nodes checked along with the clicked one report Unknown; the clicked one comes last.
            if (e.Action == RadTreeViewAction.Unknown) return;
            UpdateSelection();
        }

        private void TreeDeviceGroup_ContextMenuOpening(object sender, TreeViewContextMenuOpeningEventArgs e)
        {
            if (e.Node != null) treeDeviceGroup.SelectedNode = e.Node;
        }

        /// <summary>
        /// Rebuilds the checked groups (_deletedGroupCollection) and, per group, the checked
        /// members (copies in _addedGroupCollection holding their ids in DeletionDeviceIds).
        /// </summary>
        private void UpdateSelection()
        {
            _updating = true;
            _deletedGroupCollection.Clear();
            _addedGroupCollection.Clear();
            var groups = SiteGroups();
            foreach (var node in treeDeviceGroup.FlattenTree().Where(n => n.Checked).ToList())
            {
                if (node.Tag is DeviceGroupModel group)
                {
                    _deletedGroupCollection.Add(group);
                    continue;
                }
                if (node.Type != NodeType.Member) continue;
                var owner = _addedGroupCollection.FirstOrDefault(g => g.Id == node.ParentId);
                if (owner == null)
                {
                    var model = groups.FirstOrDefault(g => g.Id == node.ParentId);
                    if (model == null) continue;
                    owner = (DeviceGroupModel)model.Clone();
                    owner.DeletionDeviceIds.Clear();
                    _addedGroupCollection.Add(owner);
                }
                if (!owner.DeletionDeviceIds.Contains(node.Name)) owner.DeletionDeviceIds.Add(node.Name);
            }
            _updating = false;
            RaiseCollectionChangedEvent();
        }

        private void UpdateChangesSummary(int groupCount, int deviceCount)
        {
            flowLayoutPanel2.Visible = groupCount + deviceCount > 0;
            lbl_Quantity.Text = $"Checked: {groupCount} group(s), {deviceCount} device(s)";
        }

        /// <summary>The checked groups, else the group of the selected node.</summary>
        private List<DeviceGroupModel> TargetGroups()
        {
            if (_deletedGroupCollection.Any()) return _deletedGroupCollection.ToList();
            var group = (treeDeviceGroup.SelectedNode as CustomRadTreeNode)?.Tag as DeviceGroupModel;
            return group == null ? new List<DeviceGroupModel>() : new List<DeviceGroupModel> { group };
        }

        /// <summary>Copies of the groups holding only the checked members, else the selected member.</summary>
        private List<DeviceGroupModel> MembersToRemove()
        {
            var pending = _addedGroupCollection.ToList();
            if (!pending.Any() && treeDeviceGroup.SelectedNode is CustomRadTreeNode node && node.Type == NodeType.Member)
            {
                var group = SiteGroups().FirstOrDefault(g => g.Id == node.ParentId);
                if (group != null)
                {
                    var copy = (DeviceGroupModel)group.Clone();
                    copy.DeletionDeviceIds = new List<string> { node.Name };
                    pending.Add(copy);
                }
            }
            return pending.Select(g =>
            {
                var copy = (DeviceGroupModel)g.Clone();
                copy.Members = copy.Members.Where(m => g.DeletionDeviceIds.Contains(m.Id)).ToList();
                return copy;
            }).Where(g => g.Members.Any()).ToList();
        }

        #endregion

        #region Actions

        /// <summary>The entry does what its text says: add a group, or remove the checked groups.</summary>
        private void NavigationAddGroup_Click(object sender, EventArgs e)
        {
            if (nmu_AddGroup.MenuText == Translate.AddGroup) AddGroupToolStripMenuItem_Click(sender, e);
            else RemoveToolStripMenuItem_Click(sender, e);
        }

        /// <summary>The entry does what its text says: add members, or remove the checked members.</summary>
        private void NavigationAddMembers_Click(object sender, EventArgs e)
        {
            if (nmu_AddMembers.MenuText == Translate.AddMembers) AddMembersToToolStripMenuItem_Click(sender, e);
            else RemoveMembersFromToolStripMenuItem_Click(sender, e);
        }

        /// <summary>Adds a blank group (under the checked or selected group) and opens its name for editing.</summary>
        private void AddGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var parentGroup = TargetGroups().FirstOrDefault();
            var parent = parentGroup == null ? null : SelectNodeByGroupId(parentGroup.Id);
            var node = new CustomRadTreeNode
            {
                Name = string.Empty,
                Text = "New Group",
                Type = NodeType.Group,
                SiteId = _siteId,
                ImageIndex = VideoOS.Platform.UI.Util.FolderIconIx
            };
            (parent?.Nodes ?? treeDeviceGroup.Nodes).Add(node);
            EditNode(node);
        }

        /// <summary>Renames one group in place, or several through the rename dialog.</summary>
        private void RenameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var groups = TargetGroups();
            if (groups.Count == 1)
            {
                var node = SelectNodeByGroupId(groups[0].Id);
                if (node != null)
                {
                    _renamingGroup = true;
                    EditNode(node);
                }
                return;
            }
            if (groups.Count == 0) return;

            _renameForm = new RenameForm();
            _renameForm.Initialize(_siteId, _deviceGroupController.RenameDialog, RenameType.Group, groups);
            if (_renameForm.ShowDialog(this) != DialogResult.OK) return;
            Notification.ShowAlert(this, "Rename", $"{_renameForm.UpdatedDataModels.Count} device group(s) renamed.", NotificationType.MessageSuccess);
            ReloadGroups();
        }

        private void EditNode(CustomRadTreeNode node)
        {
            treeDeviceGroup.AllowEdit = true;
            treeDeviceGroup.SelectedNode = node;
            if (node.BeginEdit()) return;
            treeDeviceGroup.AllowEdit = false;
            _renamingGroup = false;
            if (node.Tag == null) node.Remove();
        }

        /// <summary>Saves the name typed in the tree: a new group, or a renamed one.</summary>
        private void TreeDeviceGroup_Edited(object sender, TreeNodeEditedEventArgs e)
        {
            treeDeviceGroup.AllowEdit = false;
            _renamingGroup = false;
            var node = (CustomRadTreeNode)e.Node;
            var group = node.Tag as DeviceGroupModel;
            var name = (node.Text ?? string.Empty).Trim();
            var refusal = e.Canceled ? string.Empty : CheckGroupName(node, name);
            if (refusal != null || (group != null && name == group.Name))
            {
                if (group == null) node.Remove();
                else node.Text = group.Name;
                lbl_DropError.Text = refusal ?? string.Empty;
                return;
            }

            if (group == null)
            {
                var parent = (node.Parent as CustomRadTreeNode)?.Tag as DeviceGroupModel;
                var model = new DeviceGroupModel { Name = name, SiteId = _siteId, ParentId = parent?.Id ?? string.Empty, Path = parent?.Path };
                RunGroupTask("New device group", worker =>
                    string.IsNullOrEmpty(_deviceGroupController.Grouping.SaveCameraGroup(model)) ? null : $"Device group \"{name}\" created.");
                return;
            }

            RunGroupTask("Rename device group", worker =>
            {
                var cameraGroup = _deviceGroupController.Groups.GetCameraGroup(group, _deviceGroupController.Data.GetCameraGroupModels(_siteId));
                cameraGroup.Name = name;
                cameraGroup.Save();
                return $"Device group \"{group.Name}\" renamed to \"{name}\".";
            });
        }

        /// <summary>Why the name can't be given to the node's group, or null when it can.</summary>
        private string CheckGroupName(CustomRadTreeNode node, string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return "A device group needs a name.";
            var siblings = node.Parent?.Nodes ?? treeDeviceGroup.Nodes;
            if (siblings.OfType<CustomRadTreeNode>().Any(n => n != node && n.IsGroup && string.Equals(n.Text, name, StringComparison.OrdinalIgnoreCase)))
                return $"A device group named \"{name}\" already exists there.";
            return null;
        }

        /// <summary>Deletes the checked groups (or the selected one) after asking.</summary>
        private void RemoveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var groups = TargetGroups();
            if (!groups.Any()) return;
            var question = groups.Count == 1 ? $"Delete the device group \"{groups[0].Name}\"?" : $"Delete the {groups.Count} checked device groups?";
            if (Notification.ShowDialog(this, "Delete device groups", question, NotificationType.MessageQuestion, NotificationButton.YesNo) != DialogResult.Yes) return;
            RunGroupTask("Delete device groups", worker =>
            {
                _deviceGroupController.Delete.DeleteCameraGroups(groups, worker);
                return $"{groups.Count} device group(s) deleted.";
            });
        }

        /// <summary>Opens the add-members dialog for the checked or selected group (or the selected member's group).</summary>
        private void AddMembersToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = treeDeviceGroup.SelectedNode as CustomRadTreeNode;
            var group = TargetGroups().FirstOrDefault()
                        ?? (node?.Type == NodeType.Member ? SiteGroups().FirstOrDefault(g => g.Id == node.ParentId) : null);
            if (group == null) return;

            _addMembersForm = new AddMembersForm();
            _addMembersForm.Initialize(_siteId, _deviceGroupController.AddMembersDialog, (DeviceGroupModel)group.Clone());
            if (_addMembersForm.ShowDialog(this) != DialogResult.OK) return;
            var updated = _addMembersForm.DeviceGroup;
            RunGroupTask("Add members", worker =>
            {
                _deviceGroupController.Grouping.UpdateGroupMembers(updated, worker);
                return $"{_deviceGroupController.Grouping.TotalMembersAdded} device(s) added to \"{updated.Name}\".";
            });
        }

        /// <summary>Takes the checked members (or the selected one) out of their groups after asking.</summary>
        private void RemoveMembersFromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var groups = MembersToRemove();
            var count = groups.Sum(g => g.Members.Count);
            if (count == 0) return;
            if (Notification.ShowDialog(this, "Remove members", $"Take {count} device(s) out of their group?", NotificationType.MessageQuestion, NotificationButton.YesNo) != DialogResult.Yes) return;
            RunGroupTask("Remove members", worker =>
            {
                _deviceGroupController.Delete.RemoveMembersFromGroup(groups, worker);
                return $"{count} device(s) taken out of their group.";
            });
        }

        /// <summary>Copies the selected node's name to the clipboard.</summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var node = treeDeviceGroup.SelectedNode;
            if (node == null) return;
            Clipboard.SetText(node.Text);
            Notification.ShowAlert(this, "Copy", $"\"{node.Text}\" copied to the clipboard.", NotificationType.MessageInformation);
        }

        /// <summary>Unchecks everything.</summary>
        private void UndoAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (var node in treeDeviceGroup.FlattenTree().Where(n => n.Checked).ToList()) node.Checked = false;
            UpdateSelection();
        }

        private void AutoGroupsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var form = new AutoDeviceGroupForm())
            {
                form.Initialize(_siteId, _deviceGroupController.AutoGroupsDialog);
                if (form.ShowDialog(this) != DialogResult.OK) return;
                Notification.ShowAlert(this, "New auto groups", $"{form.TotalSelectedGroups} device group(s) saved.", NotificationType.MessageSuccess);
            }
            ReloadGroups();
        }

        /// <summary>
        /// Runs a write off the UI thread behind the loading dialog. The work returns the text to
        /// show, or null when it did nothing; then the groups are loaded again.
        /// </summary>
        private void RunGroupTask(string title, Func<BackgroundWorker, string> work)
        {
            lbl_DropError.Text = string.Empty;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            worker.DoWork += (s, e) => e.Result = work(worker);
            worker.ProgressChanged += (s, e) => LoadingHelper.UpdateLoadingStatus(this, e.UserState?.ToString());
            worker.RunWorkerCompleted += (s, e) =>
            {
                LoadingHelper.HideLoadingDialog(this, true);
                if (e.Error != null) Logger.Error(e.Error);
                var message = e.Error == null ? e.Result as string : null;
                if (message == null) lbl_DropError.Text = $"{title} failed. Please check the log for more information.";
                else Notification.ShowAlert(this, title, message, NotificationType.MessageSuccess);
                ReloadGroups();
            };
            worker.RunWorkerAsync();
            LoadingHelper.ShowLoadingDialog(this, title, null, true);
        }

        private void ReloadGroups()
        {
            lbl_Loading.Visible = true;
            UpdateListing();
        }

        #endregion

        #region Tree view

        private void Sort_Click(object sender, EventArgs e)
        {
            var ascending = treeDeviceGroup.SortOrder != SortOrder.Ascending;
            treeDeviceGroup.SortOrder = ascending ? SortOrder.Ascending : SortOrder.Descending;
            btn_Sort.Text = ascending ? "A-Z" : "Z-A";
        }

        private void ExpandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (RadTreeNode node in treeDeviceGroup.Nodes) node.ExpandAll();
        }

        private void CollapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeDeviceGroup.CollapseAll();
        }

        /// <summary>Shows only the groups and devices whose name holds the search text, with their groups.</summary>
        private void Search_Click(object sender, EventArgs e)
        {
            if (_clearingSearch) return;
            _searchKeywords = (txt_SearchInput.SearchValue ?? string.Empty).Trim();
            _suspectsFilterOn = false;
            treeDeviceGroup.BeginTreeUpdate();
            var any = FilterNodes(treeDeviceGroup.Nodes, _searchKeywords, false);
            treeDeviceGroup.EndTreeUpdate();
            lbl_NoResult.Visible = !any;
        }

        /// <summary>A node stays visible when it, a group above it or a node below it matches.</summary>
        private bool FilterNodes(RadTreeNodeCollection nodes, string keywords, bool groupMatches)
        {
            var any = false;
            foreach (RadTreeNode node in nodes)
            {
                var match = groupMatches || node.Text.IndexOf(keywords, StringComparison.OrdinalIgnoreCase) >= 0;
                var below = FilterNodes(node.Nodes, keywords, match);
                node.Visible = match || below;
                if (below && keywords.Length > 0) node.Expand();
                any |= node.Visible;
            }
            return any;
        }

        private void Suspects_Click(object sender, EventArgs e)
        {
            ShowSuspectsAndDevicesWithErrors();
        }

        /// <summary>Turns the suspects filter on (only the disabled members show) or off.</summary>
        private void ShowSuspectsAndDevicesWithErrors()
        {
            if (_suspectsFilterOn)
            {
                Search_Click(this, EventArgs.Empty);
                return;
            }
            if (_firstSuspectNode == null) return;
            _suspectsFilterOn = true;
            foreach (CustomRadTreeNode node in treeDeviceGroup.Nodes) node.Visible = node.Type == NodeType.SuspectGroup;
            ScrollIntoView(_firstSuspectNode);
        }

        /// <summary>Counts the disabled members of the site's groups for the suspects button.</summary>
        private void UpdateSuspectsTotal()
        {
            var suspects = SiteGroups().SelectMany(g => g.Members.Where(m => !m.Enabled)).ToList();
            _suspectsTotalNumber = suspects.Count;
            _suspectsNumber = suspects.Select(m => m.Id).Distinct().Count();
            ddb_Missed.Text = _suspectsNumber.ToString();
            ddb_Missed.Enabled = _suspectsTotalNumber > 0;
        }

        #endregion

        #region Export

        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var groups = _deletedGroupCollection.Any() ? _deletedGroupCollection.ToList() : SiteGroups();
            using (var dialog = new SaveFileDialog { Filter = "Csv File(*.csv)|*.csv", FileName = "DeviceGroups.csv" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dialog.FileName)) return;
                ExportDeviceGroups(dialog.FileName, groups);
                Notification.ShowAlert(this, "Export to CSV", $"{groups.Count} device group(s) saved to {dialog.FileName}", NotificationType.MessageSuccess);
            }
        }

        /// <summary>
        /// Writes the groups as CSV: one line per member (one line for a group without members),
        /// the group named by its path of group names.
        /// </summary>
        private void ExportDeviceGroups(string fileName, List<DeviceGroupModel> groups)
        {
            var all = SiteGroups();
            var csv = new StringBuilder().AppendLine("Group,Device,Device Id,Enabled");
            foreach (var group in groups)
            {
                var names = new List<string>();
                for (var g = group; g != null; g = all.FirstOrDefault(p => p.Id == g.ParentId)) names.Insert(0, g.Name);
                var path = Csv(string.Join("/", names));
                if (!group.Members.Any()) csv.AppendLine(path + ",,,");
                foreach (var member in group.Members)
                    csv.AppendLine(string.Join(",", path, Csv(member.Name), Csv(member.Id), member.Enabled ? "Yes" : "No"));
            }
            File.WriteAllText(fileName, csv.ToString());
        }

        private static string Csv(string value)
        {
            value = value ?? string.Empty;
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        #endregion
    }
}
