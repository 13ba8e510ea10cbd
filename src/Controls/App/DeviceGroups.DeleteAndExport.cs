/*
 * Handles three device-group actions on the tree: deleting the selected groups, exporting them to
 * a CSV file, and filtering the tree by the search box text. Delete and filter do their work on a
 * BackgroundWorker and tidy up the UI in RunWorkerCompleted, while export runs on the UI thread.
 * All three set the shared _isWorkInProgress flag, the loading panel and the wait cursor, and
 * reset them when they finish. Delete and filter return early while the flag is set. Selected
 * nodes without a Group are skipped by both delete and export.
 */
using TaltaVo.API.Client.Extensions;
using TaltaVo.Models;
using ManagementToolbox.Components;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VideoOS.Platform;

namespace ManagementToolbox.Controls.App
{
    public partial class DeviceGroups : UserControl
    {
        private void Delete_Chosen_DeviceGroups(string computerName, MenuItem menuItem)
        {
            // Stops a second delete from starting while another job still holds the flag.
            if (_isWorkInProgress)
                return;

            if (treeDeviceGroups.SelectedNodes.Count < 1)
            {
                ShowNotification(Language.Items.Client.NoItemsSelected, "", NotificationType.MessageInfo);
                return;
            }

            List < DeviceGroupModel > groups = new List<DeviceGroupModel>();

            foreach (CustomRadTreeNode node in treeDeviceGroups.SelectedNodes)
            {
                if (node.Group == null)
                    continue;

                groups.Add(node.Group);
            }

            // This second check covers a selection where no node carries a Group; for example,
            // three such nodes selected leave the list empty and show the same notice.
            if (groups.Count < 1)
            {
                ShowNotification(Language.Items.Client.NoItemsSelected, "", NotificationType.MessageInfo);
                return;
            }

            var dialogResult = MessageBox.Show(this, this.Language.Messages.ConfirmDeleteItems, this.Language.Items.Client.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Only an explicit Yes goes on; No or closing the box returns before any state has
            // changed.
            if (dialogResult != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            ShowLoading(Language.Items.Client.DeletingCameraGroups);
            _isWorkInProgress = true;
            Cursor = Cursors.WaitCursor;

            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            bw.DoWork += (sender, e) =>
            {
                // The worker is handed to the delete call, so any progress it reports reaches
                // ProgressChanged, which expects UserState to carry the status text for the
                // loading panel.
                this.ApiClient.Delete.DeleteCameraGroups(groups, bw);
            };
            bw.ProgressChanged += (s, args) =>
            {
                LoadingHelper.UpdateLoadingStatus(this, args.UserState.ToString());
            };
            bw.RunWorkerCompleted += (s, args) =>
            {
                // The worker was created on the UI thread, so this handler runs there and may
                // touch controls directly.
                HideLoading();

                // This counts the groups that were submitted, not a result from the API, and it is
                // at least 1 because an empty list returned earlier.
                int itemCount = groups.Count;
                if (args.Error != null)
                {
                    MessageBox.Show(this, args.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (itemCount > 0)
                {
                    // One group gives an empty suffix and the singular word; three give Pluralize
                    // and Plural, which fill the second and third placeholders after the count.
                    string Units = itemCount != 1 ? Language.Items.Pluralize : "";
                    string item = itemCount != 1 ? Language.Items.Plural : Language.Items.Singular;

                    string msg = string.Format(Language.Messages.TypesSuccessfullyDeleted, itemCount, Units, item);

                    ShowNotification(msg, "", NotificationType.MessageSuccess);
                }

                // Runs after both the error path and the success path, so a later delete or filter
                // can start.
                _isWorkInProgress = false;
                Cursor = Cursors.Default;
            };

            bw.RunWorkerAsync();
        }

        private void Export_Chosen_DeviceGroups(string computerName, MenuItem menuItem)
        {
            if (treeDeviceGroups.SelectedNodes.Count < 1)
            {
                ShowNotification(Language.Items.Client.NoItemsSelected, "", NotificationType.MessageInfo);
                return;
            }

            SaveFileDialog export =
                new SaveFileDialog() { InitialDirectory = Directory.GetCurrentDirectory(), Filter = "Csv File(*.csv)|*.csv" };

            // If the dialog is cancelled or no file name is given, the method returns before the
            // flag or the loading panel is touched.
            if (export.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(export.FileName))
                return;
            
            ShowLoading(Language.Items.Client.ExportingDeviceGroups);
            _isWorkInProgress = true;
            Cursor = Cursors.WaitCursor;

            List<DeviceGroupModel> groups = new List<DeviceGroupModel>();

            foreach (CustomRadTreeNode node in treeDeviceGroups.SelectedNodes)
            {
                if (node == null)
                    continue;

                if (node.Group == null)
                    continue;

                groups.Add(node.Group);
            }

            // The CSV is built and written on the UI thread, so the form stays busy until
            // File.WriteAllText returns; the flag and loading panel are reset in every case.
            try
            {
                var file = ApiClient.Export.DeviceGroupsToCsv(groups);

                // The CSV text returned above replaces any existing content of the chosen file.
                File.WriteAllText(export.FileName, file);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                _isWorkInProgress = false;
                HideLoading();
                Cursor = Cursors.Default;
            }
        }

        private void FilterDeviceGroups()
        {
            // Filtering does nothing until _startup is true.
            if (!this._startup)
            {
                return;
            }

            //previous search term
            var s = _txtTreeSearch.SearchValue;

            //Clear current search
            _txtTreeSearch.ClearSearchValue();

            // An empty term puts the value back and reloads the full tree instead of filtering;
            // this path runs before the busy check below.
            if (s.Length < 1)
            {
                // Restore search term
                _txtTreeSearch.SearchValue = s;

                LoadDeviceGroups();
                return;
            }

            if (_isWorkInProgress)
                return;

            _isWorkInProgress = true;

            // The root is expanded before filtering so that matching nodes deep in the tree can be
            // shown.
            if (treeDeviceGroups.Nodes.Count > 0)
                treeDeviceGroups.Nodes[0].ExpandAll();

            ShowLoading("Searching...");
            this.Cursor = Cursors.WaitCursor;

            //restore search term
            _txtTreeSearch.SearchValue = s;

            // The root is read on the UI thread and is null when the tree has no nodes.
            var rootNode = treeDeviceGroups.Nodes.Count > 0 ? treeDeviceGroups.Nodes[0] as CustomRadTreeNode : null;

            var backgroundWorkerFilterCameraTypes = new BackgroundWorker();
            backgroundWorkerFilterCameraTypes.DoWork += (sender, e) => 
                TreeViewExtensions.FilterDeviceGroupsTree(rootNode, _txtTreeSearch.SearchValue);

            backgroundWorkerFilterCameraTypes.RunWorkerCompleted += (sender, e) =>
            {
                //expand all nodes with visble child nodes
                if (treeDeviceGroups.Nodes.Count > 0)
                {
                    // When every node under the root that has children is hidden, the root itself
                    // is scrolled into view.
                    if (treeDeviceGroups.Nodes[0].Nodes.FlattenTree()
                        .Where(n => n.Nodes.Count > 0).All(chld => chld.Visible == false))
                        treeDeviceGroups.Nodes[0].EnsureVisible();
                }

                treeDeviceGroups.EndTreeUpdate();
                HideLoading();
                // The temporary cache is cleared once filtering ends, before the busy flag is
                // released.
                _cameraAndMetadataTempCache = null;
                this.Cursor = Cursors.Default;
                _isWorkInProgress = false;
            };

            backgroundWorkerFilterCameraTypes.RunWorkerAsync(_AllDeviceGroups);
        }
    }
}
