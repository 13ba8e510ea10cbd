/*
 * Shows one site's hardware as a Telerik tree and keeps its camera nodes in step with live status
 * messages. LoadHardware must run first: it stores the site id and controller that
 * UpdateCameraStates reads, subscribes to three live-status events and reloads the data. Each of
 * those events ends in UpdateCameraStates, which walks the site's camera devices and applies each
 * node's enabled flag and colour on the tree's thread through Invoke. The Find and Select methods
 * bring a node into view, clearing a pre-filter that hides it, and then recount nodes.
 * ResetFilterState returns the filter fields to their defaults and replaces the typing debouncer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Constants;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Controls.Global;
using ManagementToolbox.Controls.Menu;
using ManagementToolbox.Enumerations;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.App
{
    public partial class HardwareListing : UserControl
    {
        /// <summary>
        /// Shared by every instance; in the code shown it only records a failed camera-state
        /// update.
        /// </summary>
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("APP");

        private string _firstFilter = string.Empty;
        private string _lastFilter = string.Empty;
        private StatusFilter _statusFilter = StatusFilter.All;
        private NodeType _nodeType = NodeType.Site;
        private const string AllRecordingServers = "All Recording Servers";
        /// <summary>
        /// The constructor replaces this instance and attaches the CollectionChanged handler to the
        /// new one, so only the collection created there raises CustomNodesOnCollectionChanged.
        /// </summary>
        private ObservableCollection<CustomRadTreeNode> _customNodes = new ObservableCollection<CustomRadTreeNode>();
        private List<CustomRadTreeNode> _tempNodes;
        private CustomRadTreeNode _tempNode;
        private BackgroundWorker _worker;
        private bool _needReload = false;
        private bool _filterApplied = false;
        private bool _cameraStatusUpdating = false;
        private List<string> _checkedKeys;
        private ManualResetEvent _signal;
        private int _numberOfCamerasPerHardware = 0;
        private int _prevNumberOfCamerasPerHardware = 0;
        private List<CustomRadTreeNode> _allCameraNodes = new List<CustomRadTreeNode>();
        private bool _filterActive = false;
        private CustomRadTreeNode _preFilterParentNode = null;
        private DeviceModel _preFilterproperties = null;
        private bool _preFilterRetained = false;
        private Stopwatch _stopwatch = null;
        /// <summary>
        /// Starts at MinValue. After a camera-state pass that ends without an exception it is set
        /// to two minutes before the current UTC time, so a pass at 12:00 UTC stores 11:58 UTC.
        /// </summary>
        private DateTime _backgroundWorkerStatusTime = DateTime.MinValue;
        private bool _suppressEvents = false;
        private TypeAssistant _typeAssistant;
        private IHardwareController _hardwareController;
        private Guid _siteId;
        public TaskWorkerEvent TaskWorker;

        private IContainer components;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
        private ToolTip toolTip3;
        private ToolTip toolTip4;
        private ToolTip toolTip5;
        private BindingSource bindingSource;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolTip toolTip6;
        private ToolTip toolTip7;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private RadTreeView hardwareTreeView;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private DetailsView detailsView;
        private RadToggleSwitch filterToggleSwitch;
        private RadLabel radLabel1;
        private RadContextMenu treeContextMenu;
        private RadContextMenuManager radContextMenuManager1;
        private RadMenuItem checkAllMenuItem;
        private RadMenuItem uncheckAllMenuItem;
        private RadMenuItem expandAllMenuItem;
        private RadMenuItem collapseAllMenuItem;
        private RadMenuItem expandRecordingServerMenuItem;
        private RadMenuItem collapseRecordingServerMenuItem;
        private RadMenuItem countAllMenuItem;
        private RadMenuSeparatorItem radMenuSeparatorItem1;
        private RadMenuSeparatorItem radMenuSeparatorItem2;
        private RadMenuSeparatorItem radMenuSeparatorItem3;
        private RadDropDownList radDropDownList1;
        private RadDropDownList radDropDownList2;
        private RadDropDownList radDropDownList3;
        private RadPanel radPanel1;
        private SearchInput searchInput;
        private RadPanel radPanel2;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label label6;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label7;
        private NavigationMenuItem navigationMenuItem1;
        private NavigationMenuItem navigationMenuItem2;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label8;
        private NavigationMenuItem navigationMenuItem3;
        private NavigationMenuItem navigationMenuItem4;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label label9;
        private NavigationMenuItem navigationMenuItem5;
        private NavigationMenuItem navigationMenuItem6;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label label10;
        private NavigationMenuItem navigationMenuItem7;
        private NavigationMenuItem navigationMenuItem8;
        private FlowLayoutPanel flowLayoutPanel7;
        private Label label11;
        private NavigationMenuItem navigationMenuItem9;
        private NavigationMenuItem navigationMenuItem10;
        private NavigationMenuItem navigationMenuItem11;
        private NavigationMenuItem navigationMenuItem12;
        private NavigationMenuItem navigationMenuItem13;
        private Label label12;
        private Label label13;
        private DropDownButton dropDownButton1;
        private DropDownButton dropDownButton2;
        private NavigationMenuItem navigationMenuItem14;
        private Label label14;
        private RadLabel radLabel2;
        private RadLabel radLabel3;
        private RadLabel radLabel4;
        private RadLabel radLabel5;
        private RadLabel radLabel6;
        private Button button1;
        private Label label15;
        private Button button2;
        private RadPanel radPanel3;
        private RadPanel radPanel4;

        /// <summary>
        /// InitializeComponent must come first, because the tooltip calls and AddEventHandler below
        /// use controls that it creates.
        /// </summary>
        public HardwareListing()
        {
            InitializeComponent();
            _firstFilter = string.Empty;
            _lastFilter = string.Empty;
            _statusFilter = StatusFilter.All;
            _nodeType = NodeType.Site;
            _allCameraNodes = new List<CustomRadTreeNode>();
            _customNodes = new ObservableCollection<CustomRadTreeNode>();
            // The handler is attached only here, once per control, and only to this collection
            // instance.
            _customNodes.CollectionChanged += CustomNodesOnCollectionChanged;
            toolTip6.SetToolTip(dropDownButton2, "Options");
            toolTip7.SetToolTip(dropDownButton1, "More options");
            TaskWorker = new TaskWorkerEvent();
            AddEventHandler();
            _backgroundWorkerStatusTime = DateTime.MinValue;
            // The debouncer is built with 500, and its Idled event goes to TypeAssistant_Idled;
            // ResetFilterState later rebuilds it with the same value.
            _typeAssistant = new TypeAssistant(500);
            _typeAssistant.Idled += TypeAssistant_Idled;
        }

        /// <summary>
        /// The site id and controller are stored before the status events are subscribed, so
        /// UpdateCameraStates never runs with an unset controller. The handlers are added with +=
        /// and not removed here, so each call adds one more subscription to each event.
        /// </summary>
        internal void LoadHardware(Guid siteId, IHardwareController controller)
        {
            _siteId = siteId;
            _hardwareController = controller;
            LiveStatusMessenger.CameraStateUpdatedEvent.LiveStatusChange += OnCameraStateUpdated;
            LiveStatusMessenger.CameraRespondingEvent.LiveStatusChange += OnCameraResponding;
            LiveStatusMessenger.CameraNotRespondingEvent.LiveStatusChange += OnCameraNotResponding;
            ReloadData(false);
        }

        /// <summary>
        /// Pauses the details view only while the filter is active; otherwise the call does
        /// nothing.
        /// </summary>
        internal void CancelActiveProcesses()
        {
            if (_filterActive)
            {
                detailsView.Pause();
            }
        }

        /// <summary>
        /// Counterpart of CancelActiveProcesses: the details view restarts only when the filter is
        /// active.
        /// </summary>
        internal void ResumeActiveProcesses()
        {
            if (_filterActive)
            {
                detailsView.Start();
            }
        }

        /// <summary>
        /// Clears the checked keys, turns the toggle off and drops any retained pre-filter parent.
        /// </summary>
        internal void ResetFilterState()
        {
            _checkedKeys = null;
            filterToggleSwitch.Value = false;
            _filterActive = false;
            _preFilterParentNode = null;
            _preFilterRetained = false;
            // The old debouncer is unhooked before it is replaced, so it can no longer call
            // TypeAssistant_Idled on this control.
            _typeAssistant.Idled -= TypeAssistant_Idled;
            _typeAssistant = null;
            _typeAssistant = new TypeAssistant(500);
            _typeAssistant.Idled += TypeAssistant_Idled;
        }

        /// <summary>
        /// Flattens the whole tree and keeps nodes whose Tag is a camera DeviceModel, then takes
        /// the first whose text matches exactly and with case counted. Any non-null Tag is cast to
        /// DeviceModel, so a Tag of another type throws. If nothing matches, it returns null and
        /// leaves the selection alone.
        /// </summary>
        internal CustomRadTreeNode FindCameraNode(string text)
        {
            var node = hardwareTreeView.FlattenTree().Where(c => c.Tag != null && DeviceType.CAMERA.Equals(((DeviceModel) c.Tag).Type)).ToList().FirstOrDefault(e => e.Text.Equals(text));
            if (node != null)
            {
                // The pre-filter is cleared only when it hides the found node; a node that is
                // already visible keeps the current filter.
                if (PreFilterActive())
                {
                    if (!node.Visible)
                    {
                        ClearPreFilter(null, null);
                    }
                }
                hardwareTreeView.SelectedNode = node;
                node.EnsureVisible();
                hardwareTreeView.BringIntoView(node);
                Hardware_CountAllNodes();
            }

            return node;
        }

        /// <summary>
        /// Works the same way as FindCameraNode but matches metadata devices instead of cameras.
        /// </summary>
        internal CustomRadTreeNode FindMetadataNode(string text)
        {
            var node = hardwareTreeView.FlattenTree().Where(c => c.Tag != null && DeviceType.METADATA.Equals(((DeviceModel)c.Tag).Type)).ToList().FirstOrDefault(e => e.Text.Equals(text));
            if (node != null)
            {
                if (PreFilterActive())
                {
                    if (!node.Visible)
                    {
                        ClearPreFilter(null, null);
                    }
                }
                hardwareTreeView.SelectedNode = node;
                node.EnsureVisible();
                hardwareTreeView.BringIntoView(node);
                Hardware_CountAllNodes();
            }
            return node;
        }

        /// <summary>
        /// A null node returns at once, with no selection change and no recount.
        /// </summary>
        internal void SelectNode(CustomRadTreeNode node)
        {
            if (node == null)
            {
                return;
            }
            hardwareTreeView.SelectedNode = node;
            node.EnsureVisible();
            hardwareTreeView.BringIntoView(node);
            Hardware_CountAllNodes();
        }

        /// <summary>
        /// The three live-status handlers do the same thing: each passes the event's site id to
        /// UpdateCameraStates.
        /// </summary>
        private void OnCameraStateUpdated(object sender, LiveStatusChangeEventArgs e)
        {
            UpdateCameraStates(e.SiteId);
        }

        private void OnCameraResponding(object sender, LiveStatusChangeEventArgs e)
        {
            UpdateCameraStates(e.SiteId);
        }

        private void OnCameraNotResponding(object sender, LiveStatusChangeEventArgs e)
        {
            UpdateCameraStates(e.SiteId);
        }

        /// <summary>
        /// Leaves the tree unchanged when the event is for another site, when the controller has no
        /// data for this site, or when the tree or its root has no children.
        /// </summary>
        private void UpdateCameraStates(Guid siteId)
        {
            if (!siteId.Equals(_siteId) ||
                !_hardwareController.Data.Sites.ContainsKey(_siteId) ||
                hardwareTreeView.Nodes.Count == 0 ||
                hardwareTreeView.Nodes[0].Nodes.Count == 0)
            {
                return;
            }

            try
            {
                // ToList takes a snapshot of the site's cameras before the loop starts.
                foreach (var sr in _hardwareController.Data.Sites[_siteId].Devices.Where(c => c.Type.Equals(DeviceType.CAMERA)).ToList())
                {
                    // Indexes the tree by the device's ServerId, HardwareId and DeviceId, so the
                    // tree must be keyed as site root, then server, hardware and camera. A camera
                    // that the tree does not show is skipped, and the others are still updated.
                    var node = hardwareTreeView.Nodes[0].Nodes[sr.ServerId]?.Nodes[sr.HardwareId]?.Nodes[sr.DeviceId] as CustomRadTreeNode;
                    if (node == null) continue;
                    // The local function captures this iteration's node and device, and Invoke
                    // runs it before the loop moves on.
                    void MI()
                    {
                        node.IsEnabled = sr.HardwareEnabled;
                        // Disabled hardware is painted Navy whatever its check state. Enabled
                        // hardware is WhiteSmoked when the camera is checked and Black when it is
                        // not.
                        if (!sr.HardwareEnabled)
                        {
                            node.ForeColor = ThemeConstants.Navy;
                        }
                        else
                        {
                            node.ForeColor = node.CheckState == Telerik.WinControls.Enumerations.ToggleState.On ? 
                                ThemeConstants.WhiteSmoked : 
                                ThemeConstants.Black;
                        }
                        // The parent hardware node is recoloured only when its enabled flag differs
                        // from this camera's, so cameras under the same hardware don't repaint it
                        // again. This part also runs through Invoke.
                        var p = node.Parent as CustomRadTreeNode;
                        if (p != null && p.IsEnabled != sr.HardwareEnabled)
                        {
                            p.IsEnabled = sr.HardwareEnabled;
                            Hardware_UpdateColorBasedOnEnabledState(p); 
                        }
                    }

                    // Invoke blocks this thread until MI has finished on the tree's thread, so
                    // nodes are updated one after another.
                    hardwareTreeView.Invoke(new MethodInvoker(MI));
                }
                // Reached only when every camera was handled without an exception.
                _backgroundWorkerStatusTime = DateTime.UtcNow.AddMinutes(-2);
            }
            catch (Exception ex)
            {
                // An exception inside the loop stops the remaining cameras, skips the timestamp
                // update and is only logged, so the caller never sees it.
                Logger.Error("Failed to update camera states.", ex);
            }
        }

        /// <summary>
        /// Called once from the constructor, so each of the seven menu items gets its click handler
        /// once.
        /// </summary>
        private void AddEventHandler()
        {
            checkAllMenuItem.Click += CheckAllCameras;
            uncheckAllMenuItem.Click += UncheckAllCameras;
            expandAllMenuItem.Click += Hardware_ExpandAllNodes;
            collapseAllMenuItem.Click += Hardware_CollapseAllNodes;
            expandRecordingServerMenuItem.Click += Hardware_ExpandRecordingServer;
            collapseRecordingServerMenuItem.Click += Hardware_CollapseRecordingServer;
            countAllMenuItem.Click += Hardware_CountAllNodes;
        }
    }


}
