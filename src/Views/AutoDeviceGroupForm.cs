/*
 * Builds device groups automatically from a preview and saves the chosen ones to one site. Showing
 * the form loads the site's group trees on thread-pool items into folderTree and the parent
 * picker. Preview merges the controller's grouping into folderTree as checked folders, and
 * RefreshTreeView copies that tree into selectedCamerasTv with unchecked groups hidden. Saving
 * walks the copy, creates or clones a DeviceGroupModel per visible group on pool threads, and the
 * last item hands the request to the controller. Both fan-outs share _waitHandle and _workCount,
 * so they must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using TaltaVo.Models.Request;
using ManagementToolbox.Components;
using ManagementToolbox.Components.GridNavigators;
using ManagementToolbox.Constants;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Views
{
    public partial class AutoDeviceGroupForm : Form
    {
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("[QuaneBex - View]");
        private const string NEW_GROUP_NAME = "All Recording Servers";
        private const string AUTO_GROUPS_NAME = "[Fabrikam Auto Groups]";
        private const string COPY_SAVING_CAMERA_GROUPS = "Saving Camera Groups...Please Wait";
        /// <summary>
        /// Blocks each fan-out's DoWork until released. The tree load sets it when its last item
        /// ends, the save passes it to SaveDeviceGroupsWorker, and closing the dialog sets it.
        /// </summary>
        private ManualResetEvent _waitHandle;

        /// <summary>
        /// Pool items still running in the current fan-out. Each item decrements it with
        /// Interlocked in its finally block, so the item that takes it to zero finishes the
        /// fan-out.
        /// </summary>
        private int _workCount;
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Group trees that ProcessTreeNodes gathers for folderTree; pool threads add to it under a
        /// lock on the list itself.
        /// </summary>
        private List<CustomRadTreeNode> _allCameraGroupNodes;
        /// <summary>
        /// The matching copies for the parent picker tree, filled the same way.
        /// </summary>
        private List<CustomRadTreeNode> _allTreeNodes;
        /// <summary>
        /// Device lists from every preview, keyed by group path; a later preview of the same path
        /// replaces the earlier list.
        /// </summary>
        private Dictionary<String, List<DeviceModel>> _previewData;
        /// <summary>
        /// Nodes that a preview created and attached. Clear Preview detaches them, and while any
        /// remain, Cancel asks before closing.
        /// </summary>
        private List<CustomRadTreeNode> _usedGroups;
        /// <summary>
        /// The checked group nodes of folderTree, each held at most once by UpdateSelectedCameras;
        /// every change refreshes the count label and the filter button.
        /// </summary>
        private ObservableCollection<CustomRadTreeNode> _selectedCameras;
        /// <summary>
        /// Built up by the server and template lists and the parent picker, then sent by Preview.
        /// </summary>
        private PreviewDeviceGroupsRequest _previewRequest;
        private UpdateDeviceGroupsRequest _updateDeviceGroupsRequest;
        /// <summary>
        /// First-level visible groups of the filtered copy that still have children; pool item i
        /// saves entry i.
        /// </summary>
        private List<CustomRadTreeNode> _updatedGroupNodes;
        /// <summary>
        /// Set by a pooled save item whose group tree failed, so the finished save says so.
        /// </summary>
        private bool _groupSaveFailed;
        /// <summary>
        /// The progress tick last reported during a save, passed on to SaveDeviceGroupsWorker.
        /// </summary>
        private int totalTicksComplete = 0;
        private Dictionary<String, List<VideoOS.Platform.ConfigurationItems.Camera>> _allCameras;
        private Boolean _initialServerLoad = false;
        private IAutoGroupsDialogController _manager;
        private Guid _siteId;
        /// <summary>
        /// Denominator of the save progress percentage, set to the selection count when a save
        /// starts.
        /// </summary>
        public int TotalSelectedGroups = 0;
        /// <summary>
        /// Starts the request at all servers with the root as parent, and shows the loading panel
        /// until the tree load finishes.
        /// </summary>
        public AutoDeviceGroupForm()
        {
            InitializeComponent();
            _allCameraGroupNodes = new List<CustomRadTreeNode>();
            _allTreeNodes = new List<CustomRadTreeNode>();
            _previewData = new Dictionary<string, List<DeviceModel>>();
            _usedGroups = new List<CustomRadTreeNode>();
            _selectedCameras = new ObservableCollection<CustomRadTreeNode>();
            _updatedGroupNodes = new List<CustomRadTreeNode>();
            _previewRequest = new PreviewDeviceGroupsRequest()
            {
                Template = GroupingTemplate.NODE_GROUP,
                ServerName = string.Empty,
                ServerId = string.Empty,
                ParentId = string.Empty,
                ParentPath = NEW_GROUP_NAME
            };
            this.pnlTreeLoading.Visible = true;
            this.pnlTreeLoading.BringToFront();
        }

        /// <summary>
        /// Must run before the form is shown, because the Shown handler reads _manager and _siteId
        /// to load the trees.
        /// </summary>
        public void Initialize(Guid siteId, IAutoGroupsDialogController autoGroups)
        {
            _previewRequest.SiteId = _siteId = siteId;
            _manager = autoGroups;
            _selectedCameras.CollectionChanged += selectedCameras_CollectionChanged;
            LoadConfiguration();
            LoadTemplateNodes();
        }

        private void AutoDevicesForm_Shown(Object sender, EventArgs e)
        {
            InitializeTreeView();
        }

        /// <summary>
        /// Resets all three trees with the app icons and ascending sort, then reloads them.
        /// Clearing the node lists first keeps a reload after Clear Preview from adding the old
        /// groups a second time.
        /// </summary>
        private void InitializeTreeView()
        {
            this.folderTree.Nodes.Clear();
            this.selectedCamerasTv.Nodes.Clear();
            this.parentFolderTree.Nodes.Clear();
            this.selectedCamerasTv.ImageList = Icons.ImageListAppIcons;
            this.folderTree.ImageList = Icons.ImageListAppIcons;
            this.parentFolderTree.ImageList = Icons.ImageListAppIcons;
            this.selectedCamerasTv.TreeViewElement.Comparer = new NodeComparer(this.selectedCamerasTv.TreeViewElement);
            this.selectedCamerasTv.SortOrder = SortOrder.Ascending;
            this.folderTree.TreeViewElement.Comparer = new NodeComparer(this.folderTree.TreeViewElement);
            this.folderTree.SortOrder = SortOrder.Ascending;
            this.parentFolderTree.TreeViewElement.Comparer = new NodeComparer(this.parentFolderTree.TreeViewElement);
            this.parentFolderTree.SortOrder = SortOrder.Ascending;

            _allCameraGroupNodes.Clear();
            _allTreeNodes.Clear();

            LoadCurrentTreeNodes();
        }

        private void LoadCurrentTreeNodes()
        {
            // One root per tree; the pooled work fills the lists that become their children.
            CustomRadTreeNode currentFolderTree = CreateRadGroupNode();
            CustomRadTreeNode currentParentFolderTree = CreateRadGroupNode();

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            // Read on the UI thread before the worker starts; it sets both the number of pool
            // items and the picker's drop-down height.
            Int32 newCount = _manager.Data.Sites[_siteId].GroupNodes.Count;
            this.lblTreeLoading.Visible = false;
            backgroundWorker.DoWork += (sender, e) =>
            {
                // Pool item i fetches copies of the i-th group node, and the worker thread then
                // waits until the last item releases the handle. With no group nodes, nothing is
                // queued and no handle is created.
                _workCount = newCount;
                if (_workCount > 0)
                {
                    _waitHandle = new ManualResetEvent(false);
                    for (int i = 0; i < newCount; i++)
                    {
                        ThreadPool.QueueUserWorkItem(ProcessTreeNodes, i);
                    }
                    _waitHandle.WaitOne();
                }
            };

            backgroundWorker.RunWorkerCompleted += (sender, e) =>
            {
                // Runs on the UI thread once every item has finished. Items add their nodes in no
                // fixed order, so the tree's sort comparer decides the display order. Collapsing
                // and then expanding the root shows its first level.
                this.folderTree.BeginTreeUpdate();
                currentFolderTree.Nodes.AddRange(this._allCameraGroupNodes);
                this.folderTree.Nodes.Add(currentFolderTree);
                if (this.folderTree.Nodes.Count > 0)
                {
                    this.folderTree.Nodes[0].Collapse();
                    this.folderTree.Nodes[0].Expand();
                }
                this.folderTree.EndTreeUpdate();

                this.parentFolderTree.BeginTreeUpdate();
                currentParentFolderTree.Nodes.AddRange(this._allTreeNodes);
                this.parentFolderTree.Nodes.Add(currentParentFolderTree);
                this.parentFolderTree.EndTreeUpdate();

                // Resets the parent choice to the root, then sizes the picker. Fewer than 15
                // groups get 15 pixels each plus 100, so 10 groups give 250; 15 or more are capped
                // at 350.
                cbxParentGroups_DropDownOpened(null, null);
                Size size = new Size(this.cbxParentGroups.Width, newCount < 15 ? (newCount * 15) + 100 : 350);
                this.cbxParentGroups.DropDownMinSize = size;
                this.pnlTreeLoading.Visible = false;
                this.pnlTreeLoading.SendToBack();
            };

            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Pool callback for one group index: it fetches two copies of that group node, one for
        /// each tree, and appends them. The decrement sits in finally so that a failing index still
        /// counts down and the waiting worker is released; that index's nodes are then missing from
        /// both trees.
        /// </summary>
        private void ProcessTreeNodes(Object state)
        {
            try
            {
                int workIx = (int)state;

                CustomRadTreeNode groupsNode = _manager.Nodes.GetDeviceGroupNodeCopy(_siteId, workIx, true);
                CustomRadTreeNode parentsNode = _manager.Nodes.GetDeviceGroupNodeCopy(_siteId, workIx, false);
                lock (_allCameraGroupNodes)
                {
                    _allCameraGroupNodes.Add(groupsNode);
                }

                lock (_allTreeNodes)
                {
                    _allTreeNodes.Add(parentsNode);
                }
            }
            catch (Exception oE)
            {
                Logger.Fatal(oE);
            }
            finally
            {
                if (Interlocked.Decrement(ref _workCount) == 0)
                    _waitHandle?.Set();
            }
        }

        /// <summary>
        /// Root node for the trees, named after the all-servers group so its text matches the root
        /// part of ParentPath.
        /// </summary>
        private CustomRadTreeNode CreateRadGroupNode()
        {
            return new CustomRadTreeNode()
            {
                Name = NEW_GROUP_NAME,
                Text = NEW_GROUP_NAME,
                ImageIndex = VideoOS.Platform.UI.Util.CameraIconIx
            };
        }

        /// <summary>
        /// Counts only. For example, 0 clears the label and disables the filter button, 1 shows the
        /// singular text, and 3 shows the count.
        /// </summary>
        private void selectedCameras_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            int cameraCount = _selectedCameras.Count;
            bool enable = cameraCount > 0;

            bool plural = cameraCount > 1;
            string message = string.Empty;

            if (enable)
            {
                message = plural ?
                    string.Format("{0} selected cameras to displayed.", cameraCount, "s") : "1 selected camera to displayed.";
            }

            this.btnFilteredTreeNode.Enabled = enable;
            this.lblSelectedCount.Text = message;
        }

        private void LoadTemplateNodes()
        {
            // Each item's value is the GroupingTemplate that ddTemplate_SelectedItemChanged copies
            // into the request.
            this.ddTemplate.Items.Clear();
            this.ddTemplate.Items.Add(GetDateTimeSortItem("Model", GroupingTemplate.Server_Model));
            this.ddTemplate.Items.Add(GetDateTimeSortItem("Model and firmware", GroupingTemplate.Model_Firmware));
            this.ddTemplate.Items.Add(GetDateTimeSortItem("Model and product", GroupingTemplate.Model));
            this.ddTemplate.Items.Add(GetDateTimeSortItem("Model, product and firmware", GroupingTemplate.Model_Model_Firmware));
            this.ddTemplate.Items.Add(GetDateTimeSortItem("Server and storage", GroupingTemplate.Server_Storage));

            // Picks the first template; the selection change hands it to the request.
            this.ddTemplate.Text = this.ddTemplate.Items[0].Text;
            this.ddTemplate.ShowItemToolTips = true;
        }

        private void LoadConfiguration()
        {
            // The first item's value is an empty server id, the same as the constructor's default
            // for all servers; every other item carries its server's id.
            _initialServerLoad = true;
            this.ddServers.Items.Clear();
            this.ddServers.Items.Add(GetDateTimeSortItem("All Recording Servers", string.Empty));
            foreach (ServerModel item in _manager.Data.Sites[_siteId].Servers)
            {
                this.ddServers.Items.Add(GetDateTimeSortItem(item.Name, item.Id));
            }

            this.ddServers.Text = "All Recording Servers";
            this.ddServers.ShowItemToolTips = true;
            _initialServerLoad = false;
        }

        /// <summary>
        /// Builds a left-aligned list item whose Value the selection handlers read back.
        /// </summary>
        private RadListDataItem GetDateTimeSortItem(string label, object value)
        {
            return new RadListDataItem()
            {
                Text = label,
                Value = value,
                TextAlignment = System.Drawing.ContentAlignment.MiddleLeft
            };
        }

        private void ddServers_SelectedItemChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Value is the server id, or an empty string for the all-servers item.
            this._previewRequest.ServerId = this.ddServers.SelectedItem.Value.ToString();
            this._previewRequest.ServerName = this.ddServers.SelectedItem.Text;
        }
        private void ddTemplate_SelectedItemChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            this._previewRequest.Template = (GroupingTemplate)this.ddTemplate.SelectedItem.Value;
        }

        private void parentFolderTree_NodeMouseDoubleClick(object sender, RadTreeViewEventArgs e)
        {
            // The root is skipped because its path has no separator after the root name, so the
            // Substring below would run past the end.
            if (this.parentFolderTree.SelectedNode == null || this.parentFolderTree.SelectedNode.Level == 0)
                return;
            // Drops the root's name and separator from the full path, so the box shows the path
            // below the root.
            this.cbxParentGroups.Text = this.parentFolderTree.SelectedNode.FullPath.Substring(NEW_GROUP_NAME.Length + 1);
            // The picked node's Name becomes the parent id, and ParentPath is rebuilt under the
            // root: picking "Lobby" under the root gives "All Recording Servers\Lobby", which
            // LoadPreviewData later matches against folderTree paths.
            this._previewRequest.ParentId = this.parentFolderTree.SelectedNode.Name;
            this._previewRequest.ParentPath = $"{NEW_GROUP_NAME}\\{this.cbxParentGroups.Text}";
            this.cbxParentGroups.PopupEditorElement.ClosePopup();
        }

        private void cbxParentGroups_DropDownOpening(object sender, CancelEventArgs e)
        {
            // Expands the root so the picker opens on the first level of groups.
            this.parentFolderTree.Nodes[0].Expand();
        }

        /// <summary>
        /// Resets the parent choice to the root. The id comes from a first-level folderTree node
        /// whose text is "Parent Groups" in any case, or is null when there is none; the path
        /// becomes the root name. It also runs once after the tree load.
        /// </summary>
        private void cbxParentGroups_DropDownOpened(object sender, EventArgs e)
        {
            RadTreeNode CurrrentNodeForm = this.folderTree.Nodes[0].Nodes.FirstOrDefault(c => c.Text.Equals("Parent Groups", StringComparison.InvariantCultureIgnoreCase));

            this._previewRequest.ParentId = CurrrentNodeForm?.Name;
            this._previewRequest.ParentPath = NEW_GROUP_NAME;
            this.cbxParentGroups.Text = NEW_GROUP_NAME;
            this.cbxParentGroups.PopupEditorElement.ClosePopup();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview stays disabled while GetPreview runs on a worker thread; the catch below
            // covers only errors while setting up the worker.
            this.Cursor = Cursors.WaitCursor;

            BackgroundWorker loadPreviewGroups = new BackgroundWorker();
            try
            {
                this.btnPreview.Enabled = false;
                // Passes the enabled-cameras-only choice with this preview.
                this._previewRequest.EnabledOnly = this.chkCamerasOnly.Checked;
                loadPreviewGroups.WorkerReportsProgress = true;
                loadPreviewGroups.DoWork += (c, d) => { d.Result = _manager.Grouping.GetPreview(_previewRequest); };
                loadPreviewGroups.ProgressChanged += (s, ev) => { LoadingHelper.UpdateLoadingStatus(this, ev.UserState.ToString()); };
                // Runs on the UI thread, so the result can be merged into folderTree here. An
                // exception inside GetPreview is reported instead.
                loadPreviewGroups.RunWorkerCompleted += (s, ev) =>
                {
                    if (ev.Error != null)
                    {
                        Logger.Error(ev.Error);
                        this.Cursor = Cursors.Default;
                        this.btnPreview.Enabled = true;
                        Extensions.Notification.ShowDialog(this, "Update Failed", "Please ensure you have elevated user rights and there are no lost connections then try again.", NotificationType.MessageError);
                        return;
                    }
                    // Maps each group path, which LoadPreviewData splits on backslashes, to its
                    // devices.
                    Dictionary<String, List<DeviceModel>> previewGroups = (Dictionary<String, List<DeviceModel>>)ev.Result;

                    LoadPreviewData(previewGroups);
                    this.btnPreview.Enabled = true;
                    this.pnlClearPreview.Visible = true;
                    this.Cursor = Cursors.Default;
                };
                if (!loadPreviewGroups.IsBusy)
                {
                    loadPreviewGroups.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                loadPreviewGroups.CancelAsync();
                Logger.Error(ex);
                this.Cursor = Cursors.Default;
                this.btnPreview.Enabled = true;
                DialogResult prompt = Extensions.Notification.ShowDialog(this, "Update Failed", "Please ensure you have elevated user rights and there are no lost connections then try again.", NotificationType.MessageError);
            }
        }

        /// <summary>
        /// Merges a preview into folderTree under the node whose full path matches ParentPath. When
        /// no node matches, a new root-level node named after the root becomes the target. Each key
        /// becomes folders: three or more backslash parts give a "first - second" folder holding a
        /// folder named by the third part, and fewer parts give one folder named by the whole key.
        /// Folders are checked and added to the selection, cameras are added once per device id,
        /// and new nodes are recorded in _usedGroups.
        /// </summary>
        private void LoadPreviewData(Dictionary<String, List<DeviceModel>> previewData)
        {
            folderTree.BeginTreeUpdate();
            List<CustomRadTreeNode> flattenedData = folderTree.FlattenTree().ToList();
            CustomRadTreeNode groupNode;
            Boolean isParent = true;
            // Compared case-insensitively with the base RadTreeNode FullPath, which runs from the
            // root.
            if (!flattenedData.Any(c => ((RadTreeNode)c).FullPath.Equals(this._previewRequest.ParentPath, StringComparison.InvariantCultureIgnoreCase)))
            {
                // With no match, a new node named after the root becomes the target and is
                // attached under the root after the loop.
                isParent = false;
                groupNode = new CustomRadTreeNode()
                {
                    Name = NEW_GROUP_NAME,
                    Text = NEW_GROUP_NAME,
                    Type = NodeType.DeviceGroup,
                    ImageIndex = Icons.DeviceGroupNewFolder,
                    CheckType = CheckType.None,
                };
            }
            else
            {
                groupNode = flattenedData.FirstOrDefault(c => ((RadTreeNode)c).FullPath.Equals(this._previewRequest.ParentPath, StringComparison.InvariantCultureIgnoreCase));
            }

            groupNode.VisibleInQuery = true;
            int index = 0;
            foreach (KeyValuePair<string, List<DeviceModel>> items in previewData)
            {
                _previewData[items.Key] = items.Value;
                Boolean isParentPrimary = true;
                Boolean isParentSecondary = true;
                Boolean isSecondary = false;
                // For example, "Srv1\Vendor\ModelX" gives a primary folder "Srv1 - Vendor" holding
                // "ModelX", and any fourth part or beyond is ignored. "Srv1\Storage" has only two
                // parts, so the whole key, backslash included, names a single folder.
                String[] groups = items.Key.Split('\\');

                CustomRadTreeNode primaryNode = null;
                CustomRadTreeNode secondaryNode = null;

                if (groups.Any() && groups.Length > 2)
                {
                    String primaryGroup = $"{groups[0]} - {groups[1]}";
                    // Looks only among the target's direct children.
                    primaryNode = groupNode.Nodes.FirstOrDefault(c => c.Text.Equals(primaryGroup, StringComparison.InvariantCultureIgnoreCase)) as CustomRadTreeNode;
                    isSecondary = true;

                    //Check to see if the node currently exists, if it does not, create it.
                    if (primaryNode == null)
                    {
                        primaryNode = new CustomRadTreeNode()
                        {
                            Name = primaryGroup,
                            Text = primaryGroup,
                            Type = NodeType.DeviceGroup,
                            ImageIndex = Icons.DeviceGroupNewFolder,
                            SiteId =_siteId
                        };
                        isParentPrimary = false;
                    }
                    else
                    {
                        //If there is a virtually pulled group, than change the Icon to reflect the edit folder group icon.
                        if (primaryNode.ImageIndex != Icons.DeviceGroupNewFolder)
                        {
                            primaryNode.ImageIndex = Icons.DeviceGroupEditFolder;
                            // The Tag becomes the site group whose Id equals the node's Name, or
                            // null when none does; PopulateDeviceGroup clones this Tag when
                            // saving.
                            primaryNode.Tag = this._manager.Data.Sites[_siteId].Groups.FirstOrDefault(c => c.Id.Equals(primaryNode.Name, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }
                    //Set this groups parentNode to our target group and initialize the visibility bit.
                    primaryNode.ParentId = groupNode.Name;
                    primaryNode.VisibleInQuery = true;

                    String secondaryGroup = groups[2];
                    // Searches the primary's whole subtree rather than only its direct children,
                    // so a matching folder at any depth is reused.
                    IEnumerable<CustomRadTreeNode> currentSecondary = primaryNode.Nodes.FlattenTree();
                    secondaryNode = currentSecondary.FirstOrDefault(c => c.Text.Equals(secondaryGroup, StringComparison.InvariantCultureIgnoreCase));

                    //Check to see if the node currently exists, if it does not, create it.
                    if (secondaryNode == null)
                    {
                        secondaryNode = new CustomRadTreeNode()
                        {
                            Name = secondaryGroup,
                            Text = secondaryGroup,
                            Type = NodeType.DeviceGroup,
                            ImageIndex = Icons.DeviceGroupNewFolder,
                            SiteId = _siteId
                        };
                        // A new secondary folder is attached at once; a new primary is attached
                        // only after its cameras are in place.
                        primaryNode.Nodes.Add(secondaryNode);
                    }
                    else
                    {
                        //If there is a virtually pulled group, than change the Icon to reflect the edit folder group icon.
                        if (secondaryNode.ImageIndex != Icons.DeviceGroupNewFolder)
                        {
                            secondaryNode.ImageIndex = Icons.DeviceGroupEditFolder;
                            secondaryNode.Tag = this._manager.Data.Sites[_siteId].Groups.FirstOrDefault(c => c.Id.Equals(secondaryNode.Name, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }

                    // The folder is checked and joins the selection whether it is new or reused.
                    secondaryNode.Checked = true;
                    UpdateSelectedCameras(secondaryNode, true);
                    //Set this groups parentNode to our primaryNode and initialize the visibility bit.
                    secondaryNode.VisibleInQuery = true;
                    secondaryNode.ParentId = primaryNode.Name;
                }
                else
                {
                    // With fewer than three parts, the whole key is matched against the target's
                    // direct children.
                    secondaryNode = groupNode.Nodes.Cast<CustomRadTreeNode>().FirstOrDefault(c => c.Text.Equals(items.Key, StringComparison.InvariantCultureIgnoreCase));

                    // Create New Groupnode Object
                    if (secondaryNode == null)
                    {
                        secondaryNode = new CustomRadTreeNode()
                        {
                            Name = items.Key,
                            Text = items.Key,
                            Type = NodeType.DeviceGroup,
                            ImageIndex = Icons.DeviceGroupNewFolder,
                            SiteId = _siteId
                        };
                        secondaryNode.Name = items.Key;
                        isParentSecondary = false;
                    }
                    else
                    {
                        //If there is a virtually pulled group, than change the Icon to reflect the edit folder group icon.
                        if (secondaryNode.ImageIndex != Icons.DeviceGroupNewFolder)
                        {
                            secondaryNode.ImageIndex = Icons.DeviceGroupEditFolder;
                            secondaryNode.Tag = this._manager.Data.Sites[_siteId].Groups.FirstOrDefault(c => c.Id.Equals(secondaryNode.Name, StringComparison.InvariantCultureIgnoreCase));
                        }
                    }

                    secondaryNode.Checked = true;
                    UpdateSelectedCameras(secondaryNode, true);
                    secondaryNode.VisibleInQuery = true;
                    secondaryNode.ParentId = groupNode.Name;                    
                }
                // Cameras already under the folder, matched by device id in any case, are not
                // added again, so repeating a preview adds no duplicates.
                foreach (DeviceModel camera in items.Value)
                {
                    if (secondaryNode.Nodes.Cast<CustomRadTreeNode>().FirstOrDefault(c => c.Name.Equals(camera.DeviceId, StringComparison.InvariantCultureIgnoreCase)) == null)
                    {
                        // Anything other than true gets the disabled icon.
                        int imageIndex = camera.Enabled == true ? Icons.CameraEnabled : Icons.CameraDisabled;
                        CustomRadTreeNode childNode = new CustomRadTreeNode()
                        {
                            Name = camera.DeviceId,
                            Text = camera.Name,
                            Tag = camera,
                            DeviceGroupId = secondaryNode.Name,
                            Type = NodeType.Camera,
                            ParentId = items.Key,
                            ImageIndex = imageIndex,
                            SiteId = this._siteId
                        };
                        secondaryNode.Nodes.Add(childNode);
                        index++;
                    }
                }
                // Only new nodes go into _usedGroups and onto the target here: a new primary,
                // which carries its secondary, or a new single folder. A reused primary is just
                // checked again, and a reused single folder was already checked above.
                if (isSecondary && !isParentPrimary)
                {
                    primaryNode.ParentId = groupNode.Name;
                    _usedGroups.Add(primaryNode);
                    groupNode.Nodes.Add(primaryNode);
                    primaryNode.Checked = true;
                    UpdateSelectedCameras(primaryNode, true);
                }
                else if (isSecondary && isParentPrimary)
                {
                    primaryNode.Checked = true;
                    UpdateSelectedCameras(primaryNode, true);
                }
                else if (!isSecondary && !isParentSecondary)
                {
                    secondaryNode.ParentId = groupNode.Name;
                    _usedGroups.Add(secondaryNode);
                    groupNode.Nodes.Add(secondaryNode);
                    secondaryNode.Checked = true;
                    UpdateSelectedCameras(secondaryNode, true);
                }
            }

            // A target created because no path matched is attached last, under the root, without a
            // check box, but it is still checked so that it joins the selection.
            if (!isParent)
            {
                _usedGroups.Add(groupNode);
                groupNode.Checked = true;
                groupNode.CheckType = CheckType.None;
                this.folderTree.Nodes[0].Nodes.Add(groupNode);
                UpdateSelectedCameras(groupNode, true);
            }

            this.folderTree.EndTreeUpdate();
            // Set again after the update ends; the target is then selected and scrolled into view.
            groupNode.CheckType = CheckType.None;
            this.folderTree.SelectedNode = groupNode;
            groupNode.Expand();
            groupNode.EnsureVisible();
            this.folderTree.BringIntoView(groupNode);
        }

        void FolderTree_AfterCheck(object sender, TreeNodeCheckedEventArgs e)
        {
            // Check changes reported as Unknown or made by keyboard are ignored. Other changes
            // update the selection for the node and push the same state down to its group
            // descendants.
            if (e.Action == RadTreeViewAction.Unknown || e.Action == RadTreeViewAction.ByKeyboard)
                return;
            var node = (CustomRadTreeNode)e.Node;
            
            UpdateSelectedCameras(node, node.Checked);
            FolderTree_AfterCheck(node, node.Checked);
        }

        /// <summary>
        /// Sets every descendant group to newValue and updates the selection for each, recursing
        /// only through groups; camera nodes are left alone. For example, unchecking A, with child
        /// group B and grandchild group C, removes A, B and C from the selection.
        /// </summary>
        private void FolderTree_AfterCheck(CustomRadTreeNode node, Boolean newValue)
        {
            foreach (var childNode in node.Nodes)
            {
                var newNode = (CustomRadTreeNode)childNode;
                if (newNode.Type == NodeType.DeviceGroup)
                {
                    newNode.Checked = newValue; // set new value for node of interest
                    UpdateSelectedCameras(newNode, newNode.Checked);
                    if (newNode.Nodes.Count > 0)
                    {
                        FolderTree_AfterCheck(newNode, newValue);
                    }
                }
            }
        }

        void ClearPreview_Link_Click(object sender, EventArgs e)
        {
            // Detaches the preview's new nodes from the root's first level and empties the
            // selection, which disables the filter button, then clears and reloads all three
            // trees.
            this.pnlClearPreview.Visible = false;
            foreach (var item in _usedGroups)
            {
                var success = this.folderTree.Nodes[0].Nodes.Remove(item);
            }
            _usedGroups.Clear();
            _selectedCameras.Clear();
            InitializeTreeView();
        }

        void LoadSelected_Link_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            RadTreeNode selectedNode = this.folderTree.SelectedNode;
            folderTree.BeginTreeUpdate();
            // Invoke from the UI thread runs the expansion at once, inside the begin/end update
            // pair; the earlier selection is restored afterwards.
            this.folderTree.Invoke((MethodInvoker)UpdateTreeSelection);
            folderTree.EndTreeUpdate();
            this.folderTree.Nodes[0].EnsureVisible();
            this.folderTree.SelectedNode = selectedNode;
            this.Cursor = Cursors.Default;
        }

        private void UpdateTreeSelection()
        {
            // Expands every group node in folderTree.
            this.folderTree.FlattenTree().Where(c => c.Type == NodeType.DeviceGroup).ForEach(c => c.Expand());
        }

        void ExpandGridTree_Button_Click(object sender, EventArgs e)
        {
            // Collapses everything but keeps the root's first level open and the selection
            // unchanged.
            RadTreeNode selectedNode = this.folderTree.SelectedNode;
            this.folderTree.CollapseAll();
            this.folderTree.Nodes[0].Expand();
            this.folderTree.SelectedNode = selectedNode;
        }

        void ExpandAll_Button_Click(object sender, EventArgs e)
        {
            ExpandCollapseAll(true);
        }

        void CollapseAll_Button_Click(object sender, EventArgs e)
        {
            ExpandCollapseAll(false);
        }

        void ExpandCollapseAll(Boolean expand)
        {
            // Sets the check state of group nodes to the expand value and syncs the selection.
            // Only groups whose icon index is at or above DeviceGroupNewFolder take part, so
            // groups with lower icon indexes are left alone.
            var allNodes = this.folderTree.FlattenTree().Where(c => c.Type == NodeType.DeviceGroup && c.ImageIndex >= Icons.DeviceGroupNewFolder);
            allNodes.ForEach(e =>
            {
                e.Checked = expand;
                UpdateSelectedCameras(e, expand);
            });
        }
        private void UpdateSelectedCameras(CustomRadTreeNode node, Boolean newValue)
        {
            // Removing and then adding keeps each node in the collection at most once; with
            // newValue false the node is only removed. Each change raises CollectionChanged, which
            // refreshes the label.
            var removed = _selectedCameras.Remove(node);
            if (newValue)
            {
                _selectedCameras.Add(node);
            }
        }
        void FilteredTreeNode_Button_Click(object sender, EventArgs e)
        {
            // Returns to the first tab and blocks saving until RefreshTreeView rebuilds the
            // filtered copy.
            this.tabGroupPreview.SelectedIndex = 0;
            this.btnFilteredTreeNode.Text = "Update Grid";
            this.btnSaveGroups.Enabled = false;
        }

        private void RefreshTreeView(object sender, EventArgs e)
        {
            // On the first tab, copies folderTree into selectedCamerasTv, hides groups outside the
            // selection and moves to the second tab; on any other tab it starts the save.
            if (this.tabGroupPreview.SelectedIndex == 0)
            {
                this.selectedCamerasTv.BeginTreeUpdate();
                this.selectedCamerasTv.Nodes.Clear();
                CustomRadTreeNode radClone = CreateRadGroupNode();
                // DeepCopy makes new node objects, so the selection is matched to the copies by
                // Name below, case-sensitively.
                radClone = ((CustomRadTreeNode)this.folderTree.Nodes[0]).DeepCopy() as CustomRadTreeNode;
                this.selectedCamerasTv.Nodes.Add(radClone);
                var radNodes = this.selectedCamerasTv.FlattenTree().ToList();
                this.selectedCamerasTv.CollapseAll();
                // Works from the deepest nodes up, so each group's visible group children are
                // settled before the group itself is judged. Cameras stay visible, and a group
                // shows if its Name is in the selection or any group child is visible. For
                // example, with root, A and B and only B selected, B shows, then A because of B,
                // then the root because of A.
                radNodes.OrderByDescending(c => c.Level).ForEach(node =>
                {
                    node.CheckType = CheckType.None;
                    node.Visible = node.Type == NodeType.Camera
                        || _selectedCameras.Any(c => c.Name.Equals(node.Name))
                        || node.Nodes.Cast<CustomRadTreeNode>().Count(c => c.Type == NodeType.DeviceGroup && c.Visible) > 0;
                    node.Enabled = node.Visible;
                    // Visible first-level groups, and any node whose icon index is below
                    // DeviceGroupNewFolder, are expanded.
                    if ((node.Visible && node.Type == NodeType.DeviceGroup && node.Level == 1) || node.ImageIndex < Icons.DeviceGroupNewFolder)
                        node.Expand();
                });
                // Counts the entries in _selectedCameras, which are group nodes.
                int nodeCount = this._selectedCameras.Count;

                this.lblSaveCount.Text = $"{nodeCount} selected cameras to save.";

                this.btnFilteredTreeNode.Text = "Update Filter";

                this.btnSaveGroups.Enabled = true;
                this.tabGroupPreview.SelectedIndex = 1;

                this.selectedCamerasTv.Nodes[0].Expand();
                this.selectedCamerasTv.EndTreeUpdate();
            }
            else
            {
                SaveCameraGroups();
            }
        }

        void SaveCameraGroups()
        {
            // Prunes hidden groups from the visible first-level groups of the filtered copy,
            // queues those that still have children, and saves them on pool threads. The dialog
            // closes with OK when the worker completes, after a failure notice if any item failed.
            // With nothing queued, DoWork returns at once and the dialog closes without saving.
            Logger.Info("SaveCameraGroups");
            this.Cursor = Cursors.WaitCursor;
            _backgroundWorker = new BackgroundWorker();
            this._updateDeviceGroupsRequest = new UpdateDeviceGroupsRequest();
            this._updateDeviceGroupsRequest.SiteId = this._siteId;
            this._updateDeviceGroupsRequest.SelectionCount = this._selectedCameras.Count;
            try
            {
                _backgroundWorker.WorkerReportsProgress = true;
                this.TotalSelectedGroups = this._selectedCameras.Count;
                this.totalTicksComplete = 0;
                _groupSaveFailed = false;

                // Process Selected Nodes
                var selectedNodes = this.selectedCamerasTv.Nodes[0].Nodes.Cast<CustomRadTreeNode>().Where(c => c.Visible).ToList();
                foreach (var selectedNode in selectedNodes)
                {
                    RemoveHeaderGroups(selectedNode);
                    if (selectedNode.Nodes.Any())
                    {
                        // Groups left without children after pruning are not saved.
                        this._updatedGroupNodes.Add(selectedNode);
                    }
                }
                _backgroundWorker.DoWork += (sender, e) =>
                {
                    // Reuses the counter and handle the tree load used, resetting both for this
                    // save.
                    _workCount = this._updatedGroupNodes.Count;
                    if (_workCount > 0)
                    {
                        _waitHandle = new ManualResetEvent(false);
                        for (int i = 0; i < this._updatedGroupNodes.Count; i++)
                        {
                            ThreadPool.QueueUserWorkItem(UpdateActiveGroups, i);
                        }
                        _waitHandle.WaitOne();
                    }
                };
                _backgroundWorker.ProgressChanged += (sender, e) =>
                {
                    LoadingHelper.UpdateLoadingStatus(this, e.UserState.ToString());
                };
                _backgroundWorker.RunWorkerCompleted += (sender, e) =>
                {
                    Logger.Info("SaveCameraGroups RunWorkerCompleted");
                    LoadingHelper.HideLoadingDialog(this, true);
                    this.Cursor = Cursors.Default;
                    // A failed group only adds the notice; the dialog still closes with OK.
                    if (_groupSaveFailed)
                        Extensions.Notification.ShowDialog(this, "Update Failed", "Please ensure you have elevated user rights and there are no lost connections then try again.", NotificationType.MessageError);
                    this.DialogResult = DialogResult.OK;
                    CloseAutoGroupMenu();
                };
                if (!this._backgroundWorker.IsBusy)
                {
                    this._backgroundWorker.RunWorkerAsync();
                }

                // Shown after the worker has been started; completion hides it.
                LoadingHelper.ShowLoadingDialog(this, COPY_SAVING_CAMERA_GROUPS, "Please wait while we process and save all selected camera groups", true);
            }
            catch (Exception oE)
            {
                this._backgroundWorker.CancelAsync();
                LoadingHelper.HideLoadingDialog(this, true);
                this.Cursor = Cursors.Default;
                this.btnPreview.Enabled = true;
                Logger.Error(oE);
                DialogResult prompt = Extensions.Notification.ShowDialog(this, "Update Failed", "Please ensure you have elevated user rights and there are no lost connections then try again.", NotificationType.MessageError);
            }
        }

        /// <summary>
        /// Removes hidden group nodes anywhere below currentNode and keeps cameras. Walking the
        /// children backwards means a removal leaves the indexes still to visit unchanged.
        /// </summary>
        private void RemoveHeaderGroups(CustomRadTreeNode currentNode)
        {
            for (int i = currentNode.Nodes.Count -1; i >= 0; i--)
            {
                CustomRadTreeNode node = currentNode.Nodes[i] as CustomRadTreeNode;
                if (node != null)
                {
                    if (node.Type == NodeType.DeviceGroup)
                    {
                        if (!node.Visible)
                        {
                            var success = currentNode.Nodes.Remove(node);
                        }
                        else if(node.Nodes.Count > 0)
                        {
                            RemoveHeaderGroups(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pool callback for queued group i: it creates or clones the group's model, collects the
        /// models of its subtree, and appends them to the request under a lock. Any exception marks
        /// the save as failed. The finally block always counts the item down, so the request is
        /// sent by the last item, after every item has added its models.
        /// </summary>
        void UpdateActiveGroups(Object state)
        {
            try
            {
                int workIx = (int)state;
                CustomRadTreeNode currentNode = this._updatedGroupNodes.ElementAt(workIx);

                DeviceGroupModel deviceGroup = PopulateDeviceGroup(currentNode);
                if (deviceGroup == null)
                    return;
                List<DeviceGroupModel> updatedList = new List<DeviceGroupModel>() { deviceGroup };

                SaveCurrentCameraGroup(currentNode, deviceGroup, updatedList);
                lock (this._updateDeviceGroupsRequest.DeviceGroups)
                {
                    this._updateDeviceGroupsRequest.DeviceGroups.AddRange(updatedList);
                }
            }
            catch (Exception oE)
            {
                Logger.Fatal(oE);
                _groupSaveFailed = true;
            }
            finally
            {
                int count = Interlocked.Decrement(ref _workCount);
                // Progress is measured against the selection size. With 10 selected and 10 queued,
                // the first item to finish leaves count at 9, so currentTick is 1 and Tick is
                // 10.00. Progress is reported only while Tick stays below the fixed threshold.
                int currentTick = this.TotalSelectedGroups - count;
                double Tick = Convert.ToDouble(currentTick) / Convert.ToDouble(this.TotalSelectedGroups);
                Tick = Tick * 100;
                if (count == 0)
                {
                    // Runs on the pool thread of the last item and hands over the request, the
                    // last tick, the worker and the wait handle.
                    _manager.Grouping.SaveDeviceGroupsWorker(_updateDeviceGroupsRequest, totalTicksComplete, this._backgroundWorker, this._waitHandle);
                }
                else if (Tick < 36.3319182)
                {
                    totalTicksComplete = currentTick;
                    this._backgroundWorker.ReportProgress(0, $"Processing Selection Count: {Tick.ToString("0.00")}{"%"}");
                }
            }
        }
        /// <summary>
        /// Fills groupModel's members from the visible cameras under selectedNode, then walks its
        /// visible group children. Each child gets a model with its own members, added to
        /// updatedList, and each group below such a child is added and handled by a recursive call;
        /// camera nodes in that loop get null models and are skipped. Parents are populated before
        /// their children, so a new child reads its parent's saved model from the parent's Tag.
        /// </summary>
        private void SaveCurrentCameraGroup(CustomRadTreeNode selectedNode, DeviceGroupModel groupModel, List<DeviceGroupModel> updatedList)
        {
            this.UpdateDeviceGroupModel(selectedNode, groupModel);
            var childGroups = selectedNode.Nodes.Cast<CustomRadTreeNode>().Where(c => c.Visible && c.Type == NodeType.DeviceGroup);
            foreach (var childNode in childGroups)
            {
                var model = PopulateDeviceGroup(childNode);
                if (model != null)
                {
                    this.UpdateDeviceGroupModel(childNode, model);
                    updatedList.Add(model);
                    if (childNode.Nodes.Cast<CustomRadTreeNode>().Any(c => c.Type == NodeType.DeviceGroup))
                    {
                        foreach (var subNode in childNode.Nodes)
                        {
                            var subGroupNode = (CustomRadTreeNode)subNode;
                            var subModel = PopulateDeviceGroup(subGroupNode);
                            if (subModel != null)
                            {
                                updatedList.Add(subModel);
                                SaveCurrentCameraGroup(subGroupNode, subModel, updatedList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for anything but a group. A Name that parses as a non-empty GUID marks an
        /// existing group, whose Tag model is cloned; a new group is instead saved through the
        /// controller to get its id. Either way the node's Tag becomes the model, so children
        /// populated afterwards see it as their parent.
        /// </summary>
        private DeviceGroupModel PopulateDeviceGroup(CustomRadTreeNode currentNode)
        {
            if (currentNode == null || currentNode.Type != NodeType.DeviceGroup)
                return null;
            Guid newGuid;
            var parse = Guid.TryParse(currentNode.Name, out newGuid);
            DeviceGroupModel newModel = new DeviceGroupModel();
            if (newGuid != Guid.Empty)
            {
                // The cast needs the node's Tag to be a DeviceGroupModel; reused preview folders
                // get theirs in LoadPreviewData.
                newModel = (DeviceGroupModel)((DeviceGroupModel)currentNode.Tag).Clone();
            }
            else
            {
                newModel.Name = currentNode.Text;
                newModel.Id = currentNode.Name;
                newModel.ParentId = currentNode.ParentId;
                newModel.Level = currentNode.Level;
                newModel.SiteId = this._siteId;
                // When the parent's Tag holds a model, the parent id and path come from that
                // model; otherwise ParentId stays the node's own and the path starts empty.
                DeviceGroupModel currentParentGroup = currentNode.Parent.Tag as DeviceGroupModel;
                if (currentParentGroup != null)
                {
                    newModel.ParentId = currentParentGroup.Id;
                    newModel.Path = currentParentGroup.Path;
                }
                else
                {
                    newModel.Path = string.Empty;
                }
                newModel.Id = _manager.Grouping.SaveCameraGroup(newModel);
                // Appends the new id to the path: a parent path "\p" and id "g" give "\p\g", and
                // without a parent model the result is "\g".
                newModel.Path += @"\" + newModel.Id;
            }
            newModel.Exists = true;
            currentNode.Tag = newModel;
            return newModel;
        }

        /// <summary>
        /// Replaces the members with the visible direct camera children; each member takes the
        /// camera node's Name as its id and the group node's SiteId.
        /// </summary>
        private void UpdateDeviceGroupModel(CustomRadTreeNode currentTreeNode, DeviceGroupModel newModel)
        {
            newModel.Members.Clear();
            foreach (var camMember in currentTreeNode.Nodes.Cast<CustomRadTreeNode>().Where(c => c.Visible && c.Type == NodeType.Camera))
            {
                newModel.Members.Add(new DeviceMemberModel()
                {
                    Id = camMember.Name,
                    Name = camMember.Text,
                    SiteId = currentTreeNode.SiteId
                });
            }

        }

        void AutoGroupsForm_Cancel_Button_Click(Object sender, EventArgs e)
        {
            // Closes at once when no preview nodes are pending; otherwise it asks, and only Yes
            // closes with Cancel.
            bool cancel = true;

            if (this._usedGroups.Any())
            {
                cancel = false;
                var prompt = Extensions.Notification.ShowDialog(this, "Cancel Active Groups?", "You have unsaved groups, cancel will remove these unsaved groups.  Are you sure you would like to close this menu?", NotificationType.MessageQuestion, NotificationButton.YesNo);
                if (prompt == DialogResult.Yes)
                {
                    cancel = true;
                }
            }

            if (cancel)
            {
                this.cbxParentGroups.PopupEditorElement.ClosePopup();
                this.DialogResult = DialogResult.Cancel;
                CloseAutoGroupMenu();
            }
        }

        private void CloseAutoGroupMenu()
        {
            this.cbxParentGroups.PopupEditorElement.ClosePopup();
            // Setting the handle releases a DoWork still blocked in WaitOne before the form
            // closes.
            this._waitHandle?.Set();
            this.Close();
        }

        private void selectedCamerasTv_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
        }

        private void selectedCamerasTv_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            CustomRadTreeNode nodeParent = (CustomRadTreeNode)e.Node;
            // The root, cameras (known by their icons) and nodes whose icon index is below
            // DeviceGroupNewFolder get no check box and are marked not visible in query; all other
            // nodes get one.
            if (nodeParent.Level == 0 || nodeParent.ImageIndex < Icons.DeviceGroupNewFolder || nodeParent.ImageIndex == Icons.CameraEnabled || nodeParent.ImageIndex == Icons.CameraDisabled)
            {
                nodeParent.CheckType = CheckType.None;
                nodeParent.VisibleInQuery = false;
            }
            else
            {
                nodeParent.CheckType = CheckType.CheckBox;
            }
        }

        /// <summary>
        /// folderTree never shows check boxes, yet its nodes' Checked states still drive the
        /// selection.
        /// </summary>
        private void folderTree_NodeFormatting(object sender, TreeNodeFormattingEventArgs e)
        {
            ((CustomRadTreeNode)e.Node).CheckType = CheckType.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkCamerasOnly;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnFilteredTreeNode;
        private System.Windows.Forms.TabControl tabGroupPreview;
        private System.Windows.Forms.TabPage tabPageGroups;
        private System.Windows.Forms.TabPage tabPageSelected;
        private System.Windows.Forms.Panel pnlSelectedCount;
        private System.Windows.Forms.Label lblSelectedCount;
        private System.Windows.Forms.Panel pnlSaveGroups;
        private System.Windows.Forms.Button btnSaveGroups;
        private System.Windows.Forms.Label lblSaveCount;
        private System.Windows.Forms.Label lblSelectedTitle;
        private Telerik.WinControls.UI.RadTreeView folderTree;
        private Telerik.WinControls.UI.RadTreeView selectedCamerasTv;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private Telerik.WinControls.UI.RadPanel pnlTreeLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private Telerik.WinControls.UI.RadPanel pnlOptions;
        private ManagementToolbox.Components.DropDownButton ddbFolderTree;
        private ManagementToolbox.Components.DropDownButton ddbSelectedTree;
        private Telerik.WinControls.UI.RadDropDownList ddTemplate;
        private Telerik.WinControls.UI.RadDropDownList ddServers;
        private Telerik.WinControls.UI.RadLabel lblTemplate;
        private Telerik.WinControls.UI.RadLabel lblServers;
        private System.Windows.Forms.Button btnPreview;
        private Telerik.WinControls.UI.RadLabel lblParentGroups;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.ContextMenuStrip cmsFolderTree;
        private System.Windows.Forms.ToolStripMenuItem tsmiFolderTree1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFolderTree2;
        private System.Windows.Forms.ContextMenuStrip cmsSelectedTree;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectedTree1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectedTree2;
        private Telerik.WinControls.UI.RadPanel pnlHeader;
        private Telerik.WinControls.UI.RadLabel lblHeader;
        private System.Windows.Forms.Label lblClearPreview;
        private System.Windows.Forms.Button btnClearPreview;
        private System.Windows.Forms.Panel pnlClearPreview;
        private System.Windows.Forms.Label lblClearPreviewInfo;
        private Telerik.WinControls.UI.RadPopupContainer popupParentGroups;
        private Telerik.WinControls.UI.RadPopupEditor cbxParentGroups;
        private Telerik.WinControls.UI.RadTreeView parentFolderTree;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnExpandGridTree;
        private Telerik.WinControls.UI.RadPanel pnlTreeLoadingStatus;
        private Telerik.WinControls.UI.RadLabel lblTreeLoading;
    }
}
