/*
 * Hosts a tree of device groups for one site and tracks groups and devices marked for deletion.
 * Initialize stores the site and controller, then LoadGroup runs a background worker whose
 * completion handler drives the rest of the load. BindSuspectsNode clears the form and queues one
 * thread-pool item per group node. Each item builds a tree node into a shared locked list and
 * reports progress, and the last one to finish signals a ManualResetEvent. When the queuing worker
 * completes, the prepared suspects node is passed to OnGroupsInitComplete on the UI thread.
 * Changes to the added and deleted collections update the toolbar, except while an update is in
 * progress.
 */
using TaltaVo.API.Client;
using TaltaVo.Enums;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using TaltaVo.Models.RequestArguments;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using VideoOS.ConfigurationAPI;
using VideoOS.Platform;
using VideoOS.Platform.UI;
using static TaltaVo.Constants.API;
using static TaltaVo.Constants.ErrorMessage;

namespace ManagementToolbox.Controls.App
{
    public partial class DeviceGroups : UserControl
    {
        #region Fields

        /// <summary>
        /// The logger is keyed to the declaring type found by reflection, so every instance shares
        /// the one static logger.
        /// </summary>
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Starts true and is set false by every reload path; BindSuspectsNode suspends layout only
        /// when this is false.
        /// </summary>
        private bool _isFirstLoad;
        private int _loadCount;
        private ObservableCollection<DeviceGroupModel> _addedGroupCollection;
        private ObservableCollection<DeviceGroupModel> _deletedGroupCollection;
        private CustomRadTreeNode _firstSuspectNode;
        /// <summary>
        /// Set to null on every form reset.
        /// </summary>
        private BackgroundWorker _groupSearchWorker;
        /// <summary>
        /// Signaled once every queued group has been initialized, or at creation when the site has
        /// no groups.
        /// </summary>
        private ManualResetEvent _mre;
        /// <summary>
        /// Filled from thread-pool threads in InitGroup, so each add is done under a lock on the
        /// list itself.
        /// </summary>
        private List<CustomRadTreeNode> _nodesList;
        /// <summary>
        /// Remaining group count, decremented atomically by each InitGroup call; reaching zero
        /// marks the end of initialization.
        /// </summary>
        private int _progressCounter;
        private string _searchKeywords;
        private RenameForm _renameForm;
        private bool _renamingGroup;
        private bool _clearingSearch;
        private bool _suspectsFilterOn;
        private bool _suspectsRefreshNeeded;
        /// <summary>
        /// Group count taken at bind time and used as the denominator of the progress percentage.
        /// </summary>
        private int _groupCount;
        private int _suspectsTotalNumber;
        private int _suspectsNumber;
        private bool _isLoaded;
        /// <summary>
        /// While true, RaiseCollectionChangedEvent returns at once, so bulk resets do not refresh
        /// the toolbar.
        /// </summary>
        private bool _updating;
        /// <summary>
        /// Expansion state captured just before the tree is cleared; Reset sets it back to null.
        /// </summary>
        private List<string> _currentGroupExpansionState;
        private AddMembersForm _addMembersForm;
        private string _localization;
        private CustomRadTreeNode _autoCheckNode;
        private Guid _siteId;
        IDeviceGroupController _deviceGroupController;
        public TaskWorkerEvent TaskWorker;

        #endregion Fields

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip generalToolTip;
        private System.Windows.Forms.ToolTip addMembersToolTip;
        private System.Windows.Forms.ToolTip editToolTip;
        private System.Windows.Forms.ToolStripPanel leftRightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightLeftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topBottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomTopToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel contentPanel;
        private System.Windows.Forms.Button btn_Sort;
        private System.Windows.Forms.FlowLayoutPanel grp_Navigation;
        private Menu.NavigationMenuItem nmu_AddMembers;
        private Menu.NavigationMenuItem nmu_AddGroup;
        private Menu.NavigationMenuItem nmu_Edit;
        private System.Windows.Forms.Label lbl_Divider;
        private System.Windows.Forms.Label lbl_VerticalDivider1;
        private System.Windows.Forms.Label lbl_RemainingSpace;
        private Menu.NavigationMenuItem nmu_Navigation;
        private System.Windows.Forms.ToolTip subMenu_Navigation;
        private System.Windows.Forms.ToolTip itemMenu_Navigation;
        private System.Windows.Forms.ToolTip itemMenu;
        private System.Windows.Forms.Label lbl_Quantity;
        private Menu.NavigationMenuItem nmu_UndoAll;
        private System.Windows.Forms.Label lbl_DropError;
        private System.Windows.Forms.ContextMenuStrip progressBarContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goBackToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip treeContextItemMenu;
        private System.Windows.Forms.ToolStripMenuItem goToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolTip itemToolTip;
        private System.Windows.Forms.ToolTip resetToolTip;
        private DropDownButton ddb_Missed;
        private DropDownButton ddb_Delete;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private RadTreeView treeDeviceGroup;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private RadContextMenu treeItemMenu;
        private RadMenuItem RenameToolStripMenuItem;
        private RadMenuSeparatorItem radMenuSeparatorItem1;
        private RadMenuItem RemoveToolStripMenuItem;
        private RadMenuItem AddGroupToolStripMenuItem;
        private RadMenuSeparatorItem radMenuSeparatorItem2;
        private RadMenuItem AddMembersToToolStripMenuItem;
        private RadMenuItem RemoveMembersFromToolStripMenuItem;
        private RadMenuSeparatorItem radMenuSeparatorItem3;
        private RadMenuItem CopyToolStripMenuItem;
        private RadContextMenuManager radContextMenuManager1;
        private RadPanel topPanel;
        private Global.SearchInput txt_SearchInput;
        private RadLabel lbl_Title;
        private RadLabel lbl_Task;
        private RadLabel lbl_Description;
        private System.Windows.Forms.Label lbl_Error;
        private RadLabel lbl_Loading;
        private System.Windows.Forms.Label lbl_NoResult;
        private RadMenuItem undoAllToolStripMenuItem;
        private RadMenuSeparatorItem radMenuSeparatorItem4;

        #endregion Controls

        public DeviceGroups()
        {
            InitializeComponent();
            // A null character (char 0) is appended to the translated string.
            _localization = $"{Translate.GetLocalizationString(132064)}{Convert.ToChar(0)}";

            _isFirstLoad = true;
            _searchKeywords = string.Empty;
            _addedGroupCollection = new ObservableCollection<DeviceGroupModel>();
            _deletedGroupCollection = new ObservableCollection<DeviceGroupModel>();
            _nodesList = new List<CustomRadTreeNode>();

            #region Control state &&  Events

            addMembersToolTip.SetToolTip(nmu_AddMembers, Translate.AddMembers);
            itemMenu.SetToolTip(nmu_AddGroup, Translate.AddGroup);
            editToolTip.SetToolTip(nmu_Edit, Translate.Edit);
            itemToolTip.SetToolTip(ddb_Delete, Translate.Delete);
            resetToolTip.SetToolTip(ddb_Missed, Translate.SuspectsAndErrorsButtonTooltip);

            #endregion Control state &&  Events

            // A new TaskWorkerEvent is created for each control and exposed publicly.
            TaskWorker = new TaskWorkerEvent(); //Handle task worker logic

            InitializeMenuEvents();
        }

        #region Public Methods

        /// <summary>
        /// Must run before any load or reload, because BindSuspectsNode reads the controller's site
        /// data through _deviceGroupController and _siteId.
        /// </summary>
        public void Initialize(Guid siteId, IDeviceGroupController deviceGroupController)
        {
            _siteId = siteId;
            // The tree is marked as not loaded before LoadGroup starts the background load.
            _isLoaded = false;
            _deviceGroupController = deviceGroupController;
            LoadGroup();
        }

        public void Reset()
        {
            _currentGroupExpansionState = null;
        }

        public CustomRadTreeNode SelectNodeByGroupId(string id)
        {
            // Searches every node at any depth, then only group nodes, whose Tag must be a
            // DeviceGroupItem or the cast throws. A group from a system group is matched on the Id
            // of its converted device group; any other group is matched on its own Id.
            var allNodes = treeDeviceGroup.FlattenTree();
            var match = allNodes.Where(x => x.IsGroup)
                .ToList()
                .FirstOrDefault(c => {
                    var group = (DeviceGroupItem) c.Tag;
                    return group.FromSystemGroup
                        ? group.ToDeviceGroup().Id == id
                        : group.Id == id;
                });

            if (match != null)
            {
                if (_suspectsFilterOn)
                {
                    // When the suspects filter hides the match, ShowSuspectsAndDevicesWithErrors
                    // is called first, so the node can be selected and scrolled to.
                    if (!match.Visible) ShowSuspectsAndDevicesWithErrors();
                }

                treeDeviceGroup.SelectedNode = match;
                match.EnsureVisible();
                treeDeviceGroup.BringIntoView(match);
            }

            // Returns null when no group has the id; the selection is then left unchanged.
            return match;
        }

        public void ScrollIntoView(CustomRadTreeNode node)
        {
            // A null node leaves the tree unchanged.
            if (node == null) { return; }

            treeDeviceGroup.SelectedNode = (RadTreeNode)node;
            // The node is expanded as well as selected, so its children show once it is scrolled
            // into view.
            node.Expand();
            node.EnsureVisible();
            treeDeviceGroup.BringIntoView((RadTreeNode)node);
        }

        /// <summary>
        ///     This will rebuild the device group tree.
        /// </summary>
        public void UpdateListing()
        {
            _isFirstLoad = false;
            ReloadListing();
        }

        public void UpdateDeletedDevices()
        {
            _isFirstLoad = false;
            // The suspects total is updated before the rebuild starts.
            UpdateSuspectsTotal();
            ReloadListing();
        }

        #endregion Public Methods

        #region Private Methods

        private void LoadGroup(bool suspectsFilterOn = false)
        {
            //Load site
            BackgroundWorker backgroundLoadSiteWorker = new BackgroundWorker();
            try
            {
                backgroundLoadSiteWorker.DoWork += BackgroundDeviceLoadSiteWorker_DoWork;
                backgroundLoadSiteWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerJoinStreamCompleted;

                if (!backgroundLoadSiteWorker.IsBusy)
                    backgroundLoadSiteWorker.RunWorkerAsync(argument: suspectsFilterOn);

                // The loading dialog is shown only for a filtered load. The catch hides it again
                // on the same condition.
                if (suspectsFilterOn) LoadingHelper.ShowLoadingDialog(this, null, LoadingHelper.DeviceGroupLoadMessage, true);
            }
            catch (Exception exFatal)
            {
                Logger.Fatal(exFatal);
                if (suspectsFilterOn) LoadingHelper.HideLoadingDialog(this, true);
                backgroundLoadSiteWorker.CancelAsync();
            }
        }

        private void BindDeviceGroupTree()
        {
            // A fresh worker is used per rebuild; its completion handler continues the work once
            // the group data has loaded.
            BackgroundWorker bw = new BackgroundWorker();
            try
            {
                bw.DoWork += BackgroundGroupLoadWorker_DoWork;
                bw.RunWorkerCompleted += BackgroundGroupLoadWorker_RunWorkerCompleted;

                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                bw.CancelAsync();
            }
        }

        private void InitializeTreeView()
        {
            try
            {
                // The comparer is set before SortOrder, so the ascending sort uses
                // NodeSortComparer rather than the default text order.
                treeDeviceGroup.TreeViewElement.Comparer = new NodeSortComparer(treeDeviceGroup.TreeViewElement);

                treeDeviceGroup.SortOrder = SortOrder.Ascending;
                treeDeviceGroup.AutoCheckChildNodes = true;
                treeDeviceGroup.ImageList = Icons.ImageListAppIcons;

                // Any exception from building the suspects node is logged and shown to the user as
                // an error dialog, not rethrown.
                BindSuspectsNode();

            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                DialogResult dialogResult = Notification.ShowDialog(this, Translate_Get_Server_Error_List_Title, Translate_Get_Device_Group_Name, NotificationType.MessageError);
            }
        }

        private void InitializeMenuEvents()
        {
            RenameToolStripMenuItem.Click += RenameToolStripMenuItem_Click;
            RemoveToolStripMenuItem.Click += RemoveToolStripMenuItem_Click;
            AddGroupToolStripMenuItem.Click += AddGroupToolStripMenuItem_Click;
            AddMembersToToolStripMenuItem.Click += AddMembersToToolStripMenuItem_Click;
            RemoveMembersFromToolStripMenuItem.Click += RemoveMembersFromToolStripMenuItem_Click;
            CopyToolStripMenuItem.Click += CopyToolStripMenuItem_Click;
            undoAllToolStripMenuItem.Click += UndoAllToolStripMenuItem_Click;
        }

        /// <summary>
        ///     Refresh the device group list
        /// </summary>
        private void ReloadListing()
        {
            // Clearing the first-load flag makes BindSuspectsNode suspend layout during the
            // rebuild.
            _isFirstLoad = false;
            BindDeviceGroupTree();
        }

        private void BindSuspectsNode()
        {
            var suspectsNode = NewSuspectsNode();
            // Layout is suspended only on reloads, not on the first load.
            if (!_isFirstLoad) SuspendLayout();
            treeDeviceGroup.BeginTreeUpdate();
            _updating = true;
            // The expansion state must be read here, before ResetForm clears the nodes, or there
            // is nothing left to save.
            _currentGroupExpansionState = treeDeviceGroup.Nodes.GetExpansionState();

            // Both handlers are detached so the reset does not raise toolbar updates.
            _deletedGroupCollection.CollectionChanged -= DeletedGroupCollection_CollectionChanged;
            _addedGroupCollection.CollectionChanged -= AddedGroupCollection_CollectionChanged;

            ResetForm();

            Cursor = Cursors.WaitCursor;
            // Example: with 4 group nodes, the counter starts at 4 and the event starts
            // unsignaled. With 0 groups it starts signaled, so a wait does not block.
            _groupCount = _deviceGroupController.Data.Sites[_siteId].GroupNodes.Count;
            _progressCounter = _groupCount;
            _mre = new ManualResetEvent(_groupCount == 0);
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += (senderObj, e) =>
            {
                // Only the queuing runs on the worker thread. Each group is built on the thread
                // pool, so nodes can land in _nodesList in any order.
                foreach (var groupNode in _deviceGroupController.Data.Sites[_siteId].GroupNodes)
                {
                    // The position of each group node in the site's list is passed as the work
                    // item state; InitGroup casts it back to int.
                    ThreadPool.QueueUserWorkItem(InitGroup, _deviceGroupController.Data.Sites[_siteId].GroupNodes.IndexOf(groupNode));
                }
            };
            bw.RunWorkerCompleted += (senderObj, e) =>
            {
                // RunWorkerCompleted fires once all work items are queued, not when they finish.
                // The completion step is marshalled to the UI thread with BeginInvoke.
                BeginInvoke((MethodInvoker)delegate
                {
                    OnGroupsInitComplete(suspectsNode);
                });
                
            };
            if (!bw.IsBusy)
                bw.RunWorkerAsync();
        }

        private void InitGroup(object g)
        {
            try
            {
                // Any failure, including a failed cast or a failed node lookup, is logged, and the
                // finally block still counts the group as done.
                var groupNode = (int)g;
                lock (_nodesList)
                {
                    _nodesList.Add(_deviceGroupController.Nodes.GetDeviceGroupNode(_siteId, groupNode));
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            finally
            {
                // Interlocked gives each thread a distinct remaining count, so exactly one call
                // sees zero and sets the event.
                var count = System.Threading.Interlocked.Decrement(ref _progressCounter);
                // Example: with 4 groups, the first finished call gets count 3, so the progress is
                // (4 - 3) / 4 * 100 = 25 percent. The last call reports 100.
                BoringEventMessenger.RaiseGroupsInitProgressChanged(new ProgressValueChangedArgs((int)(((double)(_groupCount - count) / _groupCount) * 100f)));
                if (count == 0)
                {
                    _mre.Set();
                }
            }
            
        }

        /// <summary>
        /// Builds the root node for suspects and errors, using the server error list title as both
        /// its name and its text.
        /// </summary>
        private CustomRadTreeNode NewSuspectsNode() => new CustomRadTreeNode
        {
            Name = Translate_Get_Server_Error_List_Title,
            Text = Translate_Get_Server_Error_List_Title,
            Type = NodeType.SuspectGroup,
            ImageIndex = Util.CameraIconIx
        };

        private void ResetForm()
        {
            // Setting _updating here keeps the resets below from refreshing the toolbar. It is
            // cleared again at the end of this method.
            _updating = true;
            _suspectsRefreshNeeded = false;
            lbl_DropError.Text = string.Empty;

            if (treeDeviceGroup.Nodes.Count > 0)
                treeDeviceGroup.Invoke(new MethodInvoker(delegate { treeDeviceGroup.Nodes.Clear(); }));

            _nodesList.Clear();
            UpdateSuspectsTotal();

            // The flag is true only while the search box is being cleared by this reset, so
            // anything reading it can tell a reset clear from one made by the user.
            _clearingSearch = true;
            txt_SearchInput.Clear();
            _clearingSearch = false;
            _searchKeywords = string.Empty;
            _firstSuspectNode = null;
            // The search worker reference is dropped; the worker itself is not cancelled here.
            _groupSearchWorker = null;
            flowLayoutPanel2.Visible = false;

            _renamingGroup = false;
            _updating = false;
        }

        private void AddedGroupCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaiseCollectionChangedEvent();
        }

        private void DeletedGroupCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaiseCollectionChangedEvent();
        }

        private void RaiseCollectionChangedEvent()
        {
            // Does nothing during bulk updates; the handlers are also detached while the tree is
            // rebuilt.
            if (_updating) return;

            var groupList = _deletedGroupCollection.ToList();

            // Equal to the plain count: an empty list gives 0 either way.
            var deletedGroupCount = groupList.Any() ? groupList.Count() : 0;

            var hasDeletedGroup = deletedGroupCount > 0;
            var hasMultipleDeletedGroups = deletedGroupCount > 1;

            // The device count is the total number of entries in DeletionDeviceIds across the
            // groups in _addedGroupCollection.
            var deletedDeviceCount = _addedGroupCollection.Sum(g => g.DeletionDeviceIds.Count);
            var hasDeletedDevice = deletedDeviceCount > 0;
            var hasMultipleDeletedDevices = deletedDeviceCount > 1;
            var canDelete = hasDeletedGroup || hasDeletedDevice;


            // Example: one deleted group and no devices shows the remaining-space label,
            // navigation, undo-all, the divider, and group add (texted Remove_Groups) and edit
            // (texted Rename_Group), and hides add members. With nothing deleted, only navigation
            // stays visible.
            lbl_RemainingSpace.Visible = (!hasMultipleDeletedGroups && hasDeletedGroup);
            nmu_Navigation.Visible     = (!hasMultipleDeletedGroups && hasDeletedGroup) || (!hasDeletedDevice && !hasDeletedGroup);
            nmu_UndoAll.Visible        = (!hasMultipleDeletedGroups && hasDeletedGroup);
            lbl_Divider.Visible        = canDelete;

            nmu_AddGroup.MenuText      = hasMultipleDeletedGroups ? Translate.AddGroup : Translate.Remove_Groups;
            nmu_AddGroup.Visible       = hasDeletedGroup;
            nmu_AddMembers.MenuText    = hasMultipleDeletedDevices || hasDeletedGroup ? Translate.AddMembers : Translate.Remove_Group;
            nmu_AddMembers.Visible     = hasDeletedDevice;
            lbl_VerticalDivider1.Visible = hasDeletedGroup;
            nmu_Edit.MenuText          = hasMultipleDeletedGroups ? Translate.Rename_Groups : Translate.Rename_Group;
            nmu_Edit.Visible           = hasDeletedGroup;

            // The summary is updated with both counts on every non-suppressed change.
            UpdateChangesSummary(deletedGroupCount, deletedDeviceCount);
        }

        #endregion Private Methods

    }
}
