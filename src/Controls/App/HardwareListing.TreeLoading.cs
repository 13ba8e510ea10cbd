/*
 * Loads a site's hardware tree and keeps the filter panel and details pane in step with it.
 * InitServerView resets the tree through InitTreeView, then starts the workerInitApp background
 * worker behind a loading dialog. AddNodes counts devices off the UI thread and attaches a server
 * node once that is done. InitConnectorHardwareList queues one EmitOutputXDone per hardware item
 * and blocks on the shared count and doneEvent fields until the last item has counted down;
 * EmitOutputX uses the same fields to collect server nodes. The init flag mutes
 * selectedNodes_CollectionChanged during bulk changes, so UpdateFilters runs once at the end
 * rather than once per item.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TaltaVo.API.Client;
using TaltaVo.API.Client.Components;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.App;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Controls.App.DetailsView;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using Telerik.WinControls.UI;
using NodeType = TaltaVo.Models.Enum.NodeType;

#endregion

namespace ManagementToolbox.Controls.App
{
    public partial class HardwareListing : UserControl
    {

        #region Methods

        void InitServerView(bool showLoader = true)
        {
            try
            {
                // The handler is detached for the whole setup so the clears inside InitTreeView
                // don't trigger filter refreshes; the finally block reattaches it on every path,
                // including failure.
                this.selectedNodes.CollectionChanged -= selectedNodes_CollectionChanged;

                // Sorting uses NodeTypeComparer in ascending order, and AutoCheckChildNodes makes
                // checking a parent check its children too.
                treeView1.TreeViewElement.Comparer = new NodeTypeComparer(treeView1.TreeViewElement);
                treeView1.SortOrder = SortOrder.Ascending;
                treeView1.AutoCheckChildNodes = true;
                InitTreeView();
                this.treeView1.ImageList = Icons.ImageListAppIcons;

                // InitTreeView ends by clearing init, so it is set again here; selection changes
                // are then ignored until init is cleared again.
                init = true;

                BackgroundWorker initAppWorker = new BackgroundWorker();
                try
                {
                    initAppWorker.DoWork += workerInitApp_DoWork;
                    initAppWorker.RunWorkerCompleted += workerInitApp_RunWorkerCompleted;

                    if (!initAppWorker.IsBusy)
                    {
                        initAppWorker.RunWorkerAsync();
                    }

                    if (showLoader)
                    {
                        LoadingHelper.ShowLoadingDialog(this, null, (singleSite
                            ? LoadingHelper.RecordingServerMessage
                            : LoadingHelper.InitAppMessage), false);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex);

                    if (showLoader)
                    {
                        LoadingHelper.HideLoadingDialog(this, true);
                    }

                    initAppWorker.CancelAsync();
                }
            }
            catch (Exception ex)
            {
                // Errors in the tree setup land here: the loader is hidden and a modal error
                // notification is shown, and its result is not used.
                Logger.Fatal(ex);

                LoadingHelper.HideLoadingDialog(this, true);
                // ReSharper disable once LocalizableElement
                DialogResult resultDialog = ManagementToolbox.Extensions.Notification.ShowDialog(this,
                                                                                     Messages.MB_CART_ERROR,
                                                                                     "Error",
                                                                                     ManagementToolbox.Enum.NotificationType.MessageError);

            }
            finally
            {
                this.selectedNodes.CollectionChanged += selectedNodes_CollectionChanged;
            }
        }

        /// <summary>
        /// Runs synchronously: it fetches the connector's hardware list for serverIndex, stores it
        /// on the site, then sends device events from the thread pool and waits for all of them to
        /// finish.
        /// </summary>
        void InitConnectorHardwareList()
        {
            try
            {

                Logger.Info("[ConnectorServices] Fetching Hardware list...");

                // The service state is stored before the list is fetched, so it is recorded even
                // when the list turns out empty.
                Session.Data.Sites[serverIndex].ConnectorServiceState = Session.Connector.GetEventServiceState(serverIndex);

                List<EventHardwareItem> devicesH = Session.Connector.GetAll(serverIndex);
                Session.Data.Sites[serverIndex].ConnectorHardware = devicesH;

                // With no items nothing is queued and count and doneEvent are left untouched;
                // waiting here would block forever, since no work item would ever set the event.
                if (!devicesH.Any())
                {
                    Logger.Info("[ConnectorServices] Hardware event list is empty.");
                    return;
                }

                // count must equal the number of queued items before any of them is queued,
                // because each EmitOutputXDone decrements it and the one reaching zero sets
                // doneEvent. For 3 items count goes 3, 2, 1, 0, and the third decrement releases
                // the wait.
                count = devicesH.Count;

                doneEvent = new ManualResetEvent(false);

                // Only the index is passed; each work item reads its hardware back from
                // ConnectorHardware, which is why the list is stored on the site first.
                for (int i = 0; i < devicesH.Count; i++)
                {
                    ThreadPool.QueueUserWorkItem(EmitOutputXDone, i);
                }

                // Blocks the calling thread with no timeout until the last work item signals; the
                // return value is not used.
                bool signal = doneEvent.WaitOne();

                Logger.Info($"[ConnectorServices] HardwareNodes event generated for {devicesH.Count} Hardware(s)");
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown, so callers carry on with whatever has already
                // been stored on the site.
                Logger.Error("[ConnectorServices] An error occured Populating the HardwareNodes event.");
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Thread-pool callback for one hardware index. The index is parsed from its string form,
        /// so a boxed int works. Hardware whose id string matches no Id in the site's Hardware list
        /// is skipped but still counted down.
        /// </summary>
        private void EmitOutputXDone(object obj)
        {
            try
            {
                EventHardwareItem hardware =
                    Session.Data.Sites[serverIndex].ConnectorHardware.ElementAt(int.Parse(obj.ToString()));
                string hardwareKey = hardware.HardwareId.ToString();
                if (Session.Data.Sites[serverIndex].Hardware.FirstOrDefault(x => x.Id == hardwareKey) != null)
                {
                    // A device matches when its lowercased Path contains the hardware key, and
                    // each match becomes one EventDeviceItem sent on its own.
                    Session.Data.Sites[serverIndex].Devices.Where(q => q.Path.ToLower().Contains(hardwareKey))
                        .ForEach(p =>
                        {
                            EventDeviceItem device = new EventDeviceItem(p.HtmlColor, p.OneLetterInside, p.Name,
                                p.ImageBytes);
                            // Nodes are matched on the hardware key alone, not on the device, so
                            // every device sent for this hardware carries the same node list; this
                            // match is case-sensitive, unlike the device match.
                            Session.Data.Sites[serverIndex].Nodes.Where(n => n.Path.Contains(hardwareKey))
                                .ToList()
                                .ForEach(n =>
                                {
                                    device.Nodes.Add(new EventNodeItem(n.HtmlColor, n.OneLetterInside, n.NodeModel.ReplacementName(), Tooltip.GetMetadataHtmlTooltip(n), n.ImageBytes, n.Type));
                                });
                            Session.Connector.SendMessage(device);

                        }
                        );
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                // Runs even on failure, so one bad item can't leave InitConnectorHardwareList
                // waiting; Interlocked keeps concurrent decrements exact.
                if (Interlocked.Decrement(ref count) <= 0)
                {
                    doneEvent.Set();
                }
            }
        }

        /// <summary>
        /// Adds serverCustomNode to the tree only after a background pass has counted devices and
        /// populated connector properties, so the node appears with its Tag already set.
        /// </summary>
        private void AddNodes(CustomRadTreeNode serverCustomNode)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();

            backgroundWorker.DoWork += new DoWorkEventHandler(
                delegate (object o, DoWorkEventArgs args)
                {
                    // The Tag holds the total device count and the number of devices not Online;
                    // for example, 10 devices of which 7 are Online give (10, 3). The last two
                    // values are null.
                    args.Result =
                        new CountAndscheduledConfigsCount(
                            Session.Data.Sites[serverIndex].Devices.Count,
                            Session.Data.Sites[serverIndex].Devices.Count(d => d.DeviceState != DeviceState.Online),
                            null, null);

                    Logger.Info($"\tSite '{Session.Data.Sites[serverIndex].DisplayName}' added");
                    Logger.Info($"\tHardware: {Session.Data.Sites[serverIndex].Hardware.Count}");
                    Logger.Info($"\tLicensed Devices: {Session.Data.Sites[serverIndex].Devices.Count(q => q.ChannelState == ChannelState.Licensed)}/{Session.Data.Sites[serverIndex].Devices.Count}");
                    Logger.Info($"\tOnline Devices: {Session.Data.Sites[serverIndex].Devices.Count(q => q.DeviceState == DeviceState.Online)}/{Session.Data.Sites[serverIndex].Devices.Count}");

                    Logger.Info(
                        "--------------------------------------------------------------------------------");

                    // PopulateProperties runs last in the background, so the node is not added
                    // until it returns.
                    Session.Connector.PopulateProperties(Session.Data.Sites[serverIndex].Id,
                        serverIndex);
                });

            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                delegate (object o, RunWorkerCompletedEventArgs args)
                {
                    if (args.Error != null)
                    {
                        Logger.Fatal(args.Error);
                    }
                    // On error the node is still added, with a null Tag.
                    object result = args.Error == null ? args.Result : null;

                    // Tree changes must happen on the control's thread, so Invoke is used when the
                    // completion arrives on another thread.
                    if (serverCustomNode.InvokeRequired)
                    {
                        serverCustomNode.Invoke(new MethodInvoker(
                            delegate ()
                            {
                                serverCustomNode.Tag = result;
                                treeView1.Nodes.Add(serverCustomNode);
                            }));
                    }
                    else
                    {
                        serverCustomNode.Tag = result;
                        treeView1.Nodes.Add(serverCustomNode);
                    }
                });

            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Thread-pool callback that fetches one server node by index and collects it in nodes. obj
        /// must be a boxed int; anything else throws, is logged and is still counted down.
        /// </summary>
        private void EmitOutputX(object obj)
        {
            try
            {
                int index = (int)obj;

                // nodes is shared between work items, so adds are serialized under this lock; a
                // null node is skipped.
                lock (nodes)
                {
                    CustomRadTreeNode serverNode = Session.Nodes.GetServerNode(serverIndex, index);

                    if (serverNode != null)
                    {
                        nodes.Add(serverNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            finally
            {
                // Shares count and doneEvent with EmitOutputXDone, so the two fan-outs must not
                // overlap. Here the event is set only on exactly zero, while EmitOutputXDone tests
                // for <= 0.
                if (Interlocked.Decrement(ref count) == 0)
                {
                    doneEvent.Set();
                }
            }
        }

        /// <summary>
        /// Resets the tree and filter state while init is set, so selection clears don't trigger
        /// UpdateFilters mid-reset, then runs UpdateFilters once and clears init.
        /// </summary>
        void InitTreeView()
        {
            init = true;

            // BeginTreeUpdate and EndTreeUpdate batch the refresh of the existing nodes into a
            // single update.
            treeView1.BeginTreeUpdate();

            if (treeView1.Nodes.Count > 0)
            {
                // AddTreeNodes runs on the tree's thread through Invoke, which waits for it to
                // finish before EndTreeUpdate.
                object result = treeView1.Invoke(new MethodInvoker(AddTreeNodes));
            }

            treeView1.EndTreeUpdate();

            PopulateMetadata();
            init = true;

            clearSelect = null;
            toolStripLabelMessage.Visible = false;

            // Drops the server nodes collected by earlier EmitOutputX runs.
            nodes.Clear();

            ClearTreeView();
            // With the selection now empty, UpdateFilters hides the per-type filters and shows the
            // stoplight filter.
            UpdateFilters();
            init = false;
        }

        private void ClearTreeView()
        {
            selectedNodes.Clear();
            selectedNodePath = null;
            metadataFilterStatus = false;
            lblConfiguredItems.Text = string.Empty;
        }

        /// <summary>
        /// Recomputes the filter panel from the current selection. Every panel control is first
        /// made visible, then the named filters are shown or hidden by which node types are
        /// selected; controls not named below stay visible.
        /// </summary>
        private void UpdateFilters()
        {
            flowLayoutPanelFilter.SuspendLayout();
            foreach (Control control in flowLayoutPanelFilter.Controls)
            {
                control.Visible = true;
                flowLayoutPanelFilter.Controls.SetChildIndex(control, flowLayoutPanelFilter.Controls.GetChildIndex(control));
            }

            #region Visibilty


            // System and GlobalSecurity nodes never affect the filters.
            selectedMetadata = selectedNodes
                .Where(x => x.Type != NodeType.System && x.Type != NodeType.GlobalSecurity).ToList();
            
            // The stoplight filter is shown only when the remaining selection is empty.
            ccbStopLightMetadataFilter.Visible = !selectedMetadata.Any();

            #region Count selected filters by type  

            var count1 = selectedMetadata.Count(q => q.Type == NodeType.Hardware);
            var count2 = selectedMetadata.Count(q => q.Type == NodeType.Device);
            var count4 = selectedMetadata.Count(q => q.Type == NodeType.Camera);
            var count3 = selectedMetadata.Count(q => q.Type == NodeType.GlobalConfig);
            
            // total leaves out cameras (count4), so a selection of cameras alone hides
            // lblConfiguredItems.
            var total = count1 + count2 + count3;

            #endregion

            var hardwareFilterVisible = count1 > 0;
            // The camera filters follow the hardware count, not count4.
            var camerasFilterVisible = hardwareFilterVisible;
            var allCamerasFilterVisible = selectedMetadata.Any(q => q.Type == NodeType.AllCameras);
            var allDigitalCamerasFilterVisible = selectedMetadata.Any(q => q.Type == NodeType.AllDigitalCameras);

            ccbCamerasFilter.Visible = camerasFilterVisible;
            ccbCameraColorFilter.Visible = camerasFilterVisible;

            ccbAllCamerasFilter.Visible = allCamerasFilterVisible;
            ccbAllDigitalCamerasFilter.Visible = allDigitalCamerasFilterVisible;
            
            // The group is 85 tall only when both "all" sub-filters are visible, otherwise 50; the
            // same rule repeats below for microphones and speakers and for devices.
            if (!allCamerasFilterVisible || !allDigitalCamerasFilterVisible)
            {
                ccbCamerasFilter.Height = 50;
            }
            else
            {
                ccbCamerasFilter.Height = 85;
            }


            bool allMicrophonesFilterIsAny = selectedMetadata.Any(q => q.Type == NodeType.AllMicrophones);
            bool allSpeakersFilterIsAny = selectedMetadata.Any(q => q.Type == NodeType.AllSpeakers);

            ccbMicrophonesAndSpeakersFilter.Visible = hardwareFilterVisible;
            ccbColorFilter5.Visible = hardwareFilterVisible;
            ccbAllMicrophonesFilter.Visible = allMicrophonesFilterIsAny;
            ccbAllSpeakersFilter.Visible = allSpeakersFilterIsAny;

            if (!allMicrophonesFilterIsAny || !allSpeakersFilterIsAny)
            {
                ccbMicrophonesAndSpeakersFilter.Height = 50;
            }
            else
            {
                ccbMicrophonesAndSpeakersFilter.Height = 85;
            }

            bool deviceFilterIsAny = count2 > 0;
            bool allDevicesFilterIsAny = selectedMetadata.Any(q => q.Type == NodeType.AllDevices);
            bool allGlobalDevicesFilterIsAny = selectedMetadata.Any(q => q.Type == NodeType.AllGlobalDevices);
            bool globalConfigFilterIsAny = count3 > 0;
            bool hardwareFilterIsAny = count1 > 0;

            ccbDeviceFilter.Visible = deviceFilterIsAny;
            ccbColorFilter2.Visible = deviceFilterIsAny;
            cbcDevicesFilter.Visible = allDevicesFilterIsAny;
            ccbAllGlobalDevicesFilter.Visible = allGlobalDevicesFilterIsAny;

            if (!allDevicesFilterIsAny || !allGlobalDevicesFilterIsAny)
            {
                ccbDeviceFilter.Height = 50;
            }
            else
            {
                ccbDeviceFilter.Height = 85;
            }

            ccbMetadataFilters.Visible = hardwareFilterIsAny;
            ccbColorFilter1.Visible = hardwareFilterIsAny;
            ccbColorFilter3.Visible = hardwareFilterIsAny;
            
            #endregion


            ccbPreviousMetadataFilter.Visible = hardwareFilterVisible ||
                                                       deviceFilterIsAny ||
                                                       globalConfigFilterIsAny ||
                                                       count2 > 0;

            // The historical filter mirrors the previous filter and is read back after that one is
            // set.
            ccbHistoricalMetadataFilter.Visible = ccbPreviousMetadataFilter.Visible;

            ccbLocalMetadataFilter.Visible = globalConfigFilterIsAny;

            btnClearHardwareFilter.Visible = hardwareFilterIsAny;

            btnClearDeviceFilter.Visible = count2 > 0;

            // The camera clear button follows count4, while the camera filters themselves follow
            // hardware.
            btnClearCameraFilter.Visible = count4 > 0;

            btnClearFilter4.Visible = hardwareFilterIsAny;

            lblConfiguredItems.Visible = total > 0;
            
            string status = string.Empty;

            // Example: 2 hardware and 3 device nodes give the hardware text for 2 followed by the
            // device text for 3 with the plural suffix; with 1 device the suffix is empty.
            // GlobalConfig nodes add nothing to the text.
            status = count1 > 0 ? string.Format(Messages.STATUS_BAR_STATUS_LABEL_HARDWARE, count1) : string.Empty;

            bool qtd2 = (count2 > 1);
            status += count2 > 0 ? string.Format(Messages.STATUS_BAR_STATUS_LABEL_DEVICE, count2, 
                (qtd2 ? Messages.STATUS_BAR_STATUS_LABEL_DEVICE_PLURAL : string.Empty)) : string.Empty;
            lblConfiguredItems.Text = status;

            // Paired with SuspendLayout above, so the panel lays out once after all the changes.
            flowLayoutPanelFilter.ResumeLayout();
        }

        /// <summary>
        /// Invoke marshals the details refresh to the control's thread and waits for it to finish.
        /// </summary>
        private void scanHardware_IndexChanged(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(ShowSelectedNodeDetails));
        }

        /// <summary>
        /// Rebuilds panel2 for the selected tree node, and does nothing until isLoaded is true.
        /// </summary>
        private void ShowSelectedNodeDetails()
        {
            if (isLoaded == false)
                return;

            // A selected node that is not visible is deselected and treated as no selection.
            if (treeView1.SelectedNode != null && !treeView1.SelectedNode.Visible)
            {
                treeView1.SelectedNode = null;
            }

            if (treeView1.SelectedNode == null)
            {
                // No selection leaves panel2 empty but visible.
                object dispose = panel2.Invoke(new MethodInvoker(() =>
                {
                    panel2.Controls.Clear();
                }));


                if (!panel2.Visible)
                {
                    panel2.Visible = true;
                }

                return;
            }

            CustomRadTreeNode node = (CustomRadTreeNode)treeView1.SelectedNode;

            // Types not listed in the switch keep the Server view, so they get a ucServerView
            // built for their node.
            var view = DetailsViewTab.Server;
            switch (node.Type)
            {
                case NodeType.Server:
                    view = DetailsViewTab.Server;
                    break;
                case NodeType.Hardware:
                    view = DetailsViewTab.Hardware;
                    break;
                case NodeType.Camera:
                case NodeType.Microphone:
                case NodeType.Speaker:
                case NodeType.Metadata:
                case NodeType.Input:
                case NodeType.Output:
                    view = DetailsViewTab.Device;
                    break;
                case NodeType.System:
                case NodeType.AllDevices:
                    view = DetailsViewTab.System;
                    // System and AllDevices drop the node, so the System view gets none.
                    node = null;
                    break;
            }

            object create = panel2.Invoke(new MethodInvoker(() =>
            {
                panel2.Controls.Clear();

                // Only the Server view builds content; the Hardware, Device and System views leave
                // panel2 empty. For example, selecting a Camera maps to Device, which clears the
                // panel and adds nothing.
                switch (view)
                {
                    case DetailsViewTab.Server:
                        UserControl tmp = new ucServerView(node);
                        panel2.Controls.Add(tmp);
                        break;
                }
            }));


            if (!panel2.Visible)
            {
                panel2.Visible = true;
            }

            // Focus goes back to the tree after panel2 is rebuilt; the result is unused.
            bool focus = treeView1.Focus();
        }

        private void selectedNodes_CollectionChanged
            (object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Ignored while init is set, so bulk resets don't recompute the filters once per item.
            if (init) return;

            UpdateFilters();
        }

        /// <summary>
        /// Refills the device type dropdown with seven items, each pairing a model with a node
        /// type. The first item, DCM_Model with AllDevices, becomes the shown text.
        /// </summary>
        private void PopulateDeviceTypeFilter()
        {
            Font font = ddlDeviceType.Font;
            ddlDeviceType.Items.Clear();
            ddlDeviceType.Items.Add(CreateFilterItem(DCM_Model, NodeType.AllDevices, font));
            ddlDeviceType.Items.Add(CreateFilterItem(Hardware_Model, NodeType.Camera, font));
            ddlDeviceType.Items.Add(CreateFilterItem(Device_Model, NodeType.Metadata, font));
            ddlDeviceType.Items.Add(CreateFilterItem(AllGlobal_Model, NodeType.Input, font));
            ddlDeviceType.Items.Add(CreateFilterItem(Global_Model, NodeType.Microphone, font));
            ddlDeviceType.Items.Add(CreateFilterItem(Local_Model, NodeType.Speaker, font));
            ddlDeviceType.Items.Add(CreateFilterItem(AllMicrophone_Model, NodeType.Output, font));

            ddlDeviceType.Text = ddlDeviceType.Items[0].Text;
            ddlDeviceType.ShowItemToolTips = true;
        }

        #endregion
    }
}
