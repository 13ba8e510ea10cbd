/*
 * Shows, for one site, which servers have disks below a free-space threshold, filtered by storage
 * type, as summary labels and a stack of StorageDiskEntry rows in mainPanel behind a loading
 * overlay. Initialize reads the default threshold and type from the dashboard settings, fills both
 * dropdowns and calls InitializeData; dropdown changes and RefreshStorage call InitializeData
 * again. On the first pass (_initialized false), thread-pool work items copy each matching
 * server's disks into _availableDrives, then DrawStorageEntries creates or updates one row per
 * disk, marshalling control changes onto the UI thread. When that finishes it sets _initialized
 * and reruns InitializeData, which from then on only filters, refreshes and reorders the rows
 * already in mainPanel. Both rounds of work items share _workUnitCounter and _doneRestEvent as a
 * countdown that releases the waiting BackgroundWorker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using TaltaVo.API.Client;
using TaltaVo.Models;

using ManagementToolbox.Controllers;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.CustomSettings;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Helpers;

using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Analytics
{
    public partial class StorageHealthView : UserControl
    {
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const string NoStorageDisksAvailable = "No storage disks available for storage type";
        private const string StorageTypeNotExist = "[StorageType] does not exist";

        /// <summary>
        /// Set by the last work item of a round and waited on by that round's BackgroundWorker.
        /// Each round replaces it with a fresh unsignalled event, so a Set from an earlier round
        /// does not release the next wait.
        /// </summary>
        private ManualResetEvent _doneRestEvent = new ManualResetEvent(false);
        /// <summary>
        /// Number of queued work items still running. Each handler decrements it with Interlocked
        /// in its finally block, so a failing item still counts down.
        /// </summary>
        private int _workUnitCounter = 0;

        /// <summary>
        /// Servers chosen by the latest InitializeData pass. DrawServerHandler picks from it by the
        /// index it was queued with.
        /// </summary>
        private List<ServerModel> _allServer;

        private int _threshold;
        private FilterStorageType _filterStorageType;

        /// <summary>
        /// Disk lists keyed by server Id, filled by DrawServer under a lock from thread-pool
        /// threads. DrawDiskEntriesHandler reads it by position.
        /// </summary>
        private Dictionary<string, List<ServerDiskDetail>> _availableDrives;

        /// <summary>
        /// False until the first background load has finished. While false, InitializeData takes
        /// the thread-pool path and uses fixed or configured thresholds instead of _threshold.
        /// </summary>
        private bool _initialized;
        private Guid _siteId;
        private IDashboardViewController _dashboardViewManager;

        private IContainer components = null;
        private RadPanel pnHeader;
        private RadLabel lbl_NoDisk;
        private RadLabel lblNoDiskPara;
        private RadLabel lbl_Other;
        private RadLabel lbl_Archive;
        private RadLabel lbl_AvailableRecorder;
        private RadLabel lbl_Loading;
        private RadLabel lbl_AvailPara;
        private RadLabel lbl_AvailableStorage;
        private RadDropDownList cbxThreshold;
        private PictureBox pnOverlay;
        private Panel mainPanel;
        private RadDropDownList cbxStorageType;
        private Panel pnFilter;
        private RadLabel lblThreshold;
        private RadLabel lblStorageType;
        private RadLabel lblTitle;
        private RadLabel lblSubTitle;
        private RadLabel lbl_Empty;
        private RadLabel lbl_Live;
        private RadLabel lblStorageTypeParagraph;
        private RadLabel lblOtherParagraph;

        /// <summary>
        /// Lets fetchTimer_Elapsed hand DrawStorageEntries to Invoke.
        /// </summary>
        private delegate void SimpleInvokeHandler();

        public StorageHealthView()
        {
            this.InitializeComponent();

            // DoubleBuffered is a protected property, so it is set through reflection on this
            // control and on mainPanel.
            typeof(UserControl).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, this, new object[] { true });
            typeof(Panel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, mainPanel, new object[] { true });

            _availableDrives = new Dictionary<string, List<ServerDiskDetail>>();

            // The overlay starts on top so the empty panel is hidden until the first load ends.
            pnOverlay.BringToFront();

            GlyphLabelFormatter.SetGlyphIcon(lbl_Loading, BoringFontNames.MaterialDesignIcon, GlyphicIcons.SyncAlt, 18);
            GlyphLabelFormatter.SetGlyphIcon(lbl_Archive, BoringFontNames.MaterialDesignIcon, GlyphicIcons.Archive, 18);
            GlyphLabelFormatter.SetGlyphIcon(lbl_Live, BoringFontNames.MaterialDesignIcon, GlyphicIcons.Check, 18);
        }

        public void Initialize(Guid siteId, IDashboardViewController dashboardViewManager)
        {
            // Clearing the flag makes the InitializeData call below take the background path that
            // builds the rows from scratch.
            _initialized = false;

            _siteId = siteId;
            _dashboardViewManager = dashboardViewManager;

            // Both filter values are stored before the dropdowns are filled. If filling them
            // raises the selection handlers, those handlers find the same value and return without
            // reloading.
            _threshold = _dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold;
            _filterStorageType = _dashboardViewManager.Settings.Config.StorageHealthDefaultStorageType;

            InitializeMainPanel(true);

            SetDefaultStorageThreshold();
            SetDefaultStorageType();

            InitializeData();
        }

        public void RefreshStorage()
        {
            // With the flag cleared and every row disposed, the next InitializeData rebuilds all
            // rows through the background path.
            _initialized = false;

            // The controls are copied to a list first, because Clear only detaches them; each one
            // is then disposed.
            var removedEntries = mainPanel.Controls.Cast<Control>().ToList();
            mainPanel.Controls.Clear();
            foreach (var removedEntry in removedEntries)
                removedEntry.Dispose();
            _availableDrives.Clear();
            // Shows the overlay and raises the load-complete event right away, before the reload
            // below starts.
            InitializeMainPanel(true, true);
            InitializeData();
        }

        public void Reset()
        {
            // Reset clears the filter items. A later Initialize adds them again, and without this
            // they would appear twice.
            cbxThreshold.Items.Clear();
            cbxStorageType.Items.Clear();

            // Only the threshold is reset. _filterStorageType keeps its value until Initialize
            // reads the configuration again.
            _threshold = _dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold;
        }

        #region Control events

        private void cmbFetchHourly_ValueChanged(object sender, EventArgs e)
        {

        }

        private void SetDefaultStorageThreshold()
        {
            cbxThreshold.Items.AddRange(ManagementToolbox.Helpers.DropdownLists.RecorderStorageThreshold());
            // Selects by display text, built as the configured number followed by a percent sign,
            // for example "20%".
            cbxThreshold.Text = $"{_dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold}%";
            cbxThreshold.ShowItemToolTips = true;
        }

        private void SetDefaultStorageType()
        {
            cbxStorageType.Items.AddRange(ManagementToolbox.Helpers.DropdownLists.RecorderStorageTypes());

            var item = cbxStorageType.Items.FirstOrDefault(r => r.Value.Equals(_dashboardViewManager.Settings.Config.StorageHealthDefaultStorageType));
            cbxStorageType.Text = item?.Text ?? cbxStorageType.Items[0].Text;
            cbxStorageType.ShowItemToolTips = true;
        }
        #endregion

        private void InitializeData()
        {
            // The dictionary is refilled by DrawServer on every background pass. Add would throw
            // on a server Id left over from an earlier pass.
            _availableDrives.Clear();

            InitializeMainPanel(true);

            // mainPanel must hold only StorageDiskEntry controls; any other control would make
            // this cast throw InvalidCastException. All rows are hidden here, and only the rows
            // that match are shown again further down.
            foreach (StorageDiskEntry entry in mainPanel.Controls)
            {
                entry.IsVisible = false;
                entry.Visible = false;
            }

            // The dropdowns stay disabled while loading, and every exit path below enables them
            // again.
            cbxThreshold.Enabled = false;
            cbxStorageType.Enabled = false;

            // Before the first load finishes, a threshold of 45 is used here, not _threshold.
            var threshold = (_initialized ? _threshold : 45);
            var allServers = new List<ServerModel>();
            var allServerWithDisk = new List<ServerModel>();

            // allServers holds servers with at least one disk of the chosen kind, and
            // allServerWithDisk the subset whose disk of that kind is below the threshold. Example
            // with threshold 45 and disks {live 30%, archive 60%}: the Live filter puts the server
            // in both lists, while the Archive filter puts it only in allServers.
            switch (_filterStorageType)
            {
                case FilterStorageType.All:
                    allServers = _dashboardViewManager.Data.Sites[_siteId].Servers.Where(r => r.ServerDiskDetails.Any()).ToList();
                    allServerWithDisk = allServers.Where(r => r.ServerDiskDetails.Any(a => a.PercentFree < threshold)).ToList();
                    break;
                case FilterStorageType.Live:
                    allServers = _dashboardViewManager.Data.Sites[_siteId].Servers.Where(r => r.ServerDiskDetails.Any(a => a.IsLiveDisk)).ToList();
                    allServerWithDisk = allServers.Where(r => r.ServerDiskDetails.Any(a => a.IsLiveDisk && a.PercentFree < threshold)).ToList();
                    break;
                case FilterStorageType.Archive:
                    allServers = _dashboardViewManager.Data.Sites[_siteId].Servers.Where(r => r.ServerDiskDetails.Any(a => a.IsArchive)).ToList();
                    allServerWithDisk = allServers.Where(r => r.ServerDiskDetails.Any(a => a.IsArchive && a.PercentFree < threshold)).ToList();
                    break;
                case FilterStorageType.Other:
                    allServers = _dashboardViewManager.Data.Sites[_siteId].Servers.Where(r => r.ServerDiskDetails.Any(a => !a.IsLiveDisk && !a.IsArchive)).ToList();
                    allServerWithDisk = allServers.Where(r => r.ServerDiskDetails.Any(a => !a.IsLiveDisk && !a.IsArchive && a.PercentFree < threshold)).ToList();
                    break;
            }

            // No server has a disk of the chosen kind. The empty label is shown, and the message
            // goes to lblOtherParagraph for All and to lblStorageTypeParagraph for the other
            // types.
            if (!allServers.Any())
            {
                lbl_AvailableRecorder.Visible = false;
                lbl_NoDisk.Visible = false;
                lbl_Empty.Visible = true;                

                lblOtherParagraph.Text = $"{StorageTypeNotExist}";
                if (_filterStorageType == FilterStorageType.All)
                {
                    lblOtherParagraph.Text = $"{ManagementToolbox.Properties.Resources.Store_EmptyRecorder}";
                }
                else if (_filterStorageType == FilterStorageType.Live)
                    lblStorageTypeParagraph.Text = $"{ManagementToolbox.Properties.Resources.Store_EmptyLive}";
                else if (_filterStorageType == FilterStorageType.Archive)
                    lblStorageTypeParagraph.Text = $"{ManagementToolbox.Properties.Resources.Store_EmptyArchive}";
                else if (_filterStorageType == FilterStorageType.Other)
                    lblStorageTypeParagraph.Text = $"{ManagementToolbox.Properties.Resources.Store_EmptyOther}";

                InitializeMainPanel(false, true);
                cbxThreshold.Enabled = true;
                cbxStorageType.Enabled = true;
                _initialized = true;
                return;
            }

            var totalRecorder = allServers.Count;
            lbl_Empty.Visible = false;

            var totalRecorderWithAllFreeSpace = allServerWithDisk.Count;
            // This counts servers with no disk of the chosen kind below the threshold. With 5
            // servers of which 2 have a low disk, totalRecorderWithAllFreeSpace is 2 and this is
            // 3.
            var totalRecordersWithLowSpace = allServers.Count - allServerWithDisk.Count;

            //Available sites
            this.Cursor = Cursors.Default;
            if (totalRecordersWithLowSpace == 0)
            {
                lbl_AvailableRecorder.Visible = false;
            }
            else if (totalRecordersWithLowSpace > 0)
            {
                lbl_AvailableRecorder.Visible = true;
                lbl_AvailPara.Text = string.Format("Storage with at least {0}% free, shown below", _initialized ? threshold : _dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold);

                if (totalRecordersWithLowSpace < totalRecorder)
                {
                    lbl_AvailableStorage.Text = string.Format(ManagementToolbox.Properties.Resources.Store_OtherStorage, totalRecordersWithLowSpace, (totalRecorder == 1 ? "" : "s"));
                }
                else
                {
                    lbl_AvailableStorage.Text = ManagementToolbox.Properties.Resources.Store_OtherStorageFull;
                }
            }

            //Low space sites
            if (totalRecorderWithAllFreeSpace == 0)
            {
                lbl_NoDisk.Visible = false;

                InitializeMainPanel(false, true);
                cbxThreshold.Enabled = true;
                cbxStorageType.Enabled = true;
                _initialized = true;
                return;
            }

            lbl_NoDisk.Visible = true;
            lblNoDiskPara.Text = string.Format(ManagementToolbox.Properties.Resources.Store_NoStorage, (_initialized ? threshold : _dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold));

            // When every server is below the threshold, the "full" text replaces the count and the
            // label font size is set to 10.
            if (totalRecorderWithAllFreeSpace < totalRecorder)
            {
                lbl_Other.Text = string.Format(ManagementToolbox.Properties.Resources.Store_LowStorage, totalRecorderWithAllFreeSpace, (totalRecorder == 1 ? "" : "s"));
            }
            else
            {
                lbl_Other.Text = ManagementToolbox.Properties.Resources.Store_LowStorageFull;
                lbl_Other.Font = new Font(lbl_Other.Font.FontFamily, 10);
            }

            //Background thread
            _allServer = allServerWithDisk;
            int recorderCount = _allServer.Count;
            // Later passes reuse the existing rows. The rows are filtered by the current type and
            // threshold, sorted by OrderIndex, refreshed and shown.
            if (_initialized)
            {
                mainPanel.SuspendLayout();

                var diskEntries = new List<StorageDiskEntry>();

                switch (_filterStorageType)
                {
                    case FilterStorageType.All:
                        // The All case compares PercentFree, while the other cases compare
                        // PercentFreeLocal.
                        diskEntries = mainPanel.Controls.Cast<StorageDiskEntry>().Where(r => r.PercentFree < threshold).OrderBy(r => r.OrderIndex).ToList();
                        break;
                    case FilterStorageType.Live:
                        diskEntries = mainPanel.Controls.Cast<StorageDiskEntry>().Where(r => r.IsLive && r.PercentFreeLocal < threshold).OrderBy(r => r.OrderIndex).ToList();
                        break;
                    case FilterStorageType.Archive:
                        diskEntries = mainPanel.Controls.Cast<StorageDiskEntry>().Where(r => r.IsArchive && r.PercentFreeLocal < threshold).OrderBy(r => r.OrderIndex).ToList();
                        break;
                    case FilterStorageType.Other:
                        diskEntries = mainPanel.Controls.Cast<StorageDiskEntry>().Where(r => !r.IsArchive && !r.IsLive && r.PercentFreeLocal < threshold).OrderBy(r => r.OrderIndex).ToList();
                        break;
                }

                var prevServerId = string.Empty;
                int loopCounter = 1;
                var loopEnd = diskEntries.Count();
                // displayServerName is true for the first row of each server. displayDriveName is
                // true when the next row belongs to another server. For servers A, A, B: the first
                // A row gets (true, false), the second A row (false, true), and B gets (true,
                // false), because it has no next row.
                foreach (var storageDiskEntries in diskEntries)
                {
                    var displayServerName = (string.IsNullOrEmpty(prevServerId)
                                             || !prevServerId.Equals(storageDiskEntries.ServerId, StringComparison.InvariantCultureIgnoreCase));

                    var displayDriveName = false;
                    if (loopCounter < loopEnd)
                    {
                        var nextStorageDiskEntries = diskEntries.ElementAt(loopCounter);
                        if (nextStorageDiskEntries != null)
                        {
                            displayDriveName = !storageDiskEntries.ServerId.Equals(nextStorageDiskEntries.ServerId);
                        }
                    }

                    storageDiskEntries.RefreshData(_dashboardViewManager, threshold, displayServerName, displayDriveName);
                    storageDiskEntries.IsVisible = true;
                    storageDiskEntries.Visible = true;
                    // With Dock Top, each BringToFront docks the row below the rows brought
                    // forward before it. Walking in ascending OrderIndex therefore stacks the rows
                    // top to bottom in that order.
                    storageDiskEntries.BringToFront();

                    prevServerId = storageDiskEntries.ServerId;
                    loopCounter++;
                }

                _initialized = true;

                cbxThreshold.Enabled = true;
                cbxStorageType.Enabled = true;

                this.Cursor = Cursors.Default;

                mainPanel.ResumeLayout();
                // Blocks for 500 ms, then hides the overlay without raising the load-complete
                // event.
                InitializeMainPanel(false);
            }
            else
            {
                BackgroundWorker backWork = new BackgroundWorker();
                backWork.DoWork += (sender, e) =>
                {
                    // The counter is set before any item is queued, so it cannot reach zero before
                    // the last item has been queued. recorderCount is above zero here, because the
                    // zero case returned earlier.
                    _workUnitCounter = recorderCount;
                    if (_workUnitCounter > 0)
                    {
                        _doneRestEvent = new ManualResetEvent(false);
                        for (int i = 0; i < recorderCount; i++)
                        {
                            // Each work item gets its index into _allServer as its state.
                            ThreadPool.QueueUserWorkItem(DrawServerHandler, i);
                        }
                        _doneRestEvent.WaitOne();
                    }
                };
                // RunWorkerCompleted runs on the thread that started the worker, so
                // DrawStorageEntries can touch the controls directly.
                backWork.RunWorkerCompleted += (_sender, _e) =>
                {
                    if (!_initialized)
                    {
                        DrawStorageEntries();
                    }
                    else
                    {
                        // If _initialized has become true by now, layout is suspended first.
                        // DrawStorageEntries resumes it when its own worker completes.
                        this.mainPanel.SuspendLayout();

                        DrawStorageEntries();
                    }
                };

                if (!backWork.IsBusy)
                {
                    backWork.RunWorkerAsync();
                }
            }
        }

        private void fetchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Timer events arrive on a pool thread, so the handler calls itself again on the UI
            // thread. It then calls DrawStorageEntries only while the control has a live handle.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Timers.ElapsedEventHandler(fetchTimer_Elapsed), new object[] { sender, e });
                return;
            }

            SimpleInvokeHandler handler = new SimpleInvokeHandler(DrawStorageEntries);

            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.Invoke(handler);
            }
        }

        /// <summary>
        /// Second round of the first load. One work item per server in _availableDrives builds or
        /// updates that server's rows. The completion then orders and shows the rows, and the first
        /// time reruns InitializeData on the now-existing rows.
        /// </summary>
        private void DrawStorageEntries()
        {
            InitializeMainPanel(true);

            // Captured on the UI thread before the worker starts. Each work item gets an index
            // below this count.
            int serverCount = _availableDrives.Count;

            BackgroundWorker backWork = new BackgroundWorker();
            backWork.DoWork += (sender, e) =>
            {
                _workUnitCounter = serverCount;
                if (_workUnitCounter > 0)
                {
                    _doneRestEvent = new ManualResetEvent(false);
                    for (int i = 0; i < serverCount; i++)
                    {
                        // Waits 50 ms before queueing each server, so queueing n servers takes
                        // about n × 50 ms.
                        System.Threading.Tasks.Task.Delay(50).Wait();
                        ThreadPool.QueueUserWorkItem(DrawDiskEntriesHandler, i);
                    }
                    _doneRestEvent.WaitOne();
                }
            };
            backWork.RunWorkerCompleted += (_sender, _e) =>
            {
                // Rows are shown in ascending OrderIndex. Initialized is turned off around the
                // Visible and BringToFront changes and turned on again after.
                foreach (var diskEntry in mainPanel.Controls.Cast<StorageDiskEntry>().OrderBy(r => r.OrderIndex))
                {
                    if (diskEntry.IsVisible)
                    {
                        diskEntry.Initialized = false;
                        diskEntry.Visible = true;
                        diskEntry.BringToFront();
                        diskEntry.Initialized = true;
                    }
                }

                mainPanel.ResumeLayout();

                // The first load ends here. With the flag set, InitializeData now takes the reuse
                // path to apply the real threshold and type. The overlay is then hidden and the
                // load-complete event raised.
                if (!_initialized)
                {
                    _initialized = true;
                    InitializeData();
                    InitializeMainPanel(false, true);
                    return;
                }

                cbxThreshold.Enabled = true;
                cbxStorageType.Enabled = true;
                this.Cursor = Cursors.Default;
            };

            if (!backWork.IsBusy)
            {
                backWork.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread for one server, picked by position in _availableDrives. It updates
        /// that server's rows or creates them, and does all control work through Invoke.
        /// </summary>
        private void DrawDiskEntriesHandler(object stateInfo)
        {
            try
            {
                var num = (int)stateInfo;
                var serverDrives = _availableDrives.ElementAt(num);

                // Row numbers start after the disks of the servers before this one, plus one. With
                // 3, 2 and 4 disks, the servers start at 0, 4 and 6, so the first server uses 0–2
                // and the second uses 4–5.
                var orderIndex = num != 0 ? _availableDrives.Take(num).Sum(r => r.Value.Count) + 1 : 0;
                var archiveCount = 0;
                var liveCount = 0;

                // Non-archive disks come first (false sorts before true), then disks are ordered
                // by drive name.
                var diskDetails = serverDrives.Value.OrderBy(r => r.IsArchive).ThenBy(r => r.DriveName).ToList();
                var serverId = serverDrives.Key;

                // Uses the lowest free space across all of this server's disks, whatever their
                // type. All of the server's rows are therefore shown or hidden together, compared
                // against _threshold.
                var minPercentFree = diskDetails.Min(r => r.PercentFree);
                var isVisible = minPercentFree < _threshold;

                foreach (var diskDetail in diskDetails)
                {
                    var entryName = serverId + "/" + diskDetail.DriveName;
                    var isArchive = diskDetail.IsArchive;

                    // A row is identified by "serverId/DriveName". A row that already exists is
                    // refreshed in place on the UI thread and counted, and no new row is created.
                    if (mainPanel.Controls.ContainsKey(entryName))
                    {
                        var existingEntry = mainPanel.Controls[entryName] as StorageDiskEntry;
                        if (existingEntry != null)
                        {
                            existingEntry.OrderIndex = orderIndex;
                            existingEntry.Invoke(new MethodInvoker(() =>
                            {
                                existingEntry.RefreshData(_dashboardViewManager, diskDetail, _threshold);
                                existingEntry.IsVisible = isVisible;
                                existingEntry.Visible = isVisible;
                            }));
                            orderIndex++;

                            if (isArchive)
                                archiveCount++;
                            else
                                liveCount++;
                            continue;
                        }
                    }

                    var isFirstArchive = isArchive && archiveCount == 0;
                    var isFirstLive = !isArchive && liveCount == 0;
                    // True for the server's last disk. With 3 disks, the third disk sees a count
                    // of 2, which equals 3 − 1.
                    var isLast = archiveCount + liveCount == serverDrives.Value.Count - 1;

                    var diskEntry = new StorageDiskEntry();
                    diskEntry.Initialize(_siteId, diskDetail, isFirstLive, isFirstArchive, isLast, minPercentFree, _threshold);
                    diskEntry.IsVisible = isVisible;
                    diskEntry.Visible = isVisible;
                    diskEntry.Dock = DockStyle.Top;
                    diskEntry.Width = mainPanel.Width;
                    diskEntry.OrderIndex = orderIndex;
                    diskEntry.Name = entryName;
                    diskEntry.ServerId = serverId;
                    orderIndex++;

                    // Adding the row and populating it run on the UI thread. Before the first load
                    // finishes, Populate is gated by the configured threshold instead of
                    // _threshold.
                    mainPanel.Invoke(new MethodInvoker(() =>
                    {
                        mainPanel.Controls.Add(diskEntry);

                        var threshold = _initialized ? _threshold : _dashboardViewManager.Settings.Config.StorageHealthDefaultThreshold;
                        if (minPercentFree < threshold)
                        {
                            diskEntry.Populate(_dashboardViewManager);
                        }
                    }));

                    if (isArchive)
                        archiveCount++;
                    else
                        liveCount++;
                }
            }
            catch (Exception e)
            {
                // A failing server is logged. The finally block still counts it down, so the
                // waiting worker is released.
                Logger.Fatal(e);
            }
            finally
            {
                // Only the item that brings the counter to zero signals the event.
                if (Interlocked.Decrement(ref _workUnitCounter) == 0)
                {
                    _doneRestEvent.Set();
                }
            }
        }

        private void DrawServerHandler(object stateInfo)
        {
            try
            {
                var num = (int)stateInfo;
                var _server = _allServer.ElementAt(num);
                DrawServer(_server);
            }
            catch (Exception e)
            {
                Logger.Fatal(e);
            }
            finally
            {
                if (Interlocked.Decrement(ref _workUnitCounter) == 0)
                {
                    _doneRestEvent.Set();
                }
            }
        }

        /// <summary>
        /// Stores the server's disks sorted by drive name. The lock guards the dictionary against
        /// concurrent work items, and Add throws on a duplicate server Id, which DrawServerHandler
        /// logs.
        /// </summary>
        private void DrawServer(ServerModel _server)
        {
            lock (_availableDrives)
            {
                _availableDrives.Add(_server.Id, _server.ServerDiskDetails.OrderBy(r => r.DriveName).ToList());
            }
        }

        private void cbxThreshold_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Selecting the threshold that is already active returns without reloading.
            var threshold = (int)cbxThreshold.SelectedItem.Value;
            if (_threshold == threshold)
            {
                return;
            }

            _threshold = threshold;
            InitializeData();
        }

        private void cbxStorageType_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // The item Value is cast to FilterStorageType. Selecting the current type returns
            // without reloading.
            var filterStorageType = (FilterStorageType)cbxStorageType.SelectedItem.Value;
            if (_filterStorageType == filterStorageType)
            {
                return;
            }

            _filterStorageType = filterStorageType;
            InitializeData();
            mainPanel.Focus();
        }

        /// <summary>
        /// Shows or hides the loading overlay on the overlay's thread. Hiding first blocks the
        /// caller for 500 ms. When asked, the load-complete event is raised inside the same Invoke,
        /// after the overlay has changed.
        /// </summary>
        private void InitializeMainPanel(bool visible, bool raiseLoadCompleteEvent = false)
        {
            if (!visible)
                System.Threading.Tasks.Task.Delay(500).Wait();

            pnOverlay.Invoke(new MethodInvoker(() =>
            {
                pnOverlay.Visible = visible;

                if (visible)
                    pnOverlay.BringToFront();
                else
                    pnOverlay.SendToBack();

                if (raiseLoadCompleteEvent)
                {
                    BoringEventMessenger.RaiseStorageHealthLoadComplete();
                }
            }));
        }

        /// <summary>
        /// Disposes the designer components container. The rows in mainPanel go with the control's
        /// own child disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
