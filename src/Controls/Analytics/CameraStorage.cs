/*
 * Lists the cameras of one site by how much storage they use, largest first by default, capped at
 * a chosen count and optionally narrowed to one server. InitializeData must run first to supply
 * the site and the dashboard controller. A configuration change then shows a spinner, starts a
 * background reload and fills both dropdowns. The reload processes the servers in batches on the
 * thread pool, and each finished batch queues the next. Servers reported offline are collected and
 * retried once on a timer. Dropdown, sort and checkbox changes only redraw from data the
 * controller has already loaded.
 */
using TaltaVo.Models;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Events;
using ManagementToolbox.Helpers;
using ManagementToolbox.Providers.Utils;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace ManagementToolbox.Controls.Analytics
{
    public partial class CameraStorage : UserControl
    {
        /// <summary>
        /// Text of the first server dropdown item. Its value is an empty string, which matches the
        /// empty serverFilter that means every online server.
        /// </summary>
        private const string AllServersText = "All Servers";

        /// <summary>
        /// Empty for all online servers, otherwise the Id of the single server whose device
        /// statistics are listed.
        /// </summary>
        private string serverFilter;
        /// <summary>
        /// Upper bound on how many entries LoadChartData adds; devices skipped by the
        /// offline/disabled filter do not count toward it.
        /// </summary>
        private int loadCountMax;
        /// <summary>
        /// Signalled once no batch is left to run, which releases the thread blocked in
        /// queueAllServersLoadCameraStorage.
        /// </summary>
        private ManualResetEvent executeStopThread;
        /// <summary>
        /// Number of servers queued to the thread pool per batch, read from configuration in
        /// InitializeData.
        /// </summary>
        private int _maxBatch;
        /// <summary>
        /// Servers still outstanding in the current batch; each pool work item decrements it, and
        /// the one that reaches zero moves on to the next batch.
        /// </summary>
        private int threadItemsPerBucket;
        /// <summary>
        /// Number of batches, derived from the server count and _maxBatch when a reload starts.
        /// </summary>
        private int threadCount;
        /// <summary>
        /// One-based number of the batch in progress. Once it exceeds threadCount, every batch has
        /// finished.
        /// </summary>
        private int completedServerLoads;
        /// <summary>
        /// Server count of the site captured at the start of a reload; batch ranges are clamped to
        /// it.
        /// </summary>
        private int threadServerCount;
        private System.Timers.Timer intervalTimer;
        /// <summary>
        /// Rescans done since the last full reload. IntervalTimer_Elapsed allows only one, and
        /// ReloadGridData resets it.
        /// </summary>
        private int serversScannedCount;
        /// <summary>
        /// Set while a timer rescan is running, so that an overlapping Elapsed callback returns at
        /// once.
        /// </summary>
        private bool servicesTimerRunning;
        /// <summary>
        /// True while a full reload runs; timer rescans back off while it is set.
        /// </summary>
        private bool loadServersStatusLabelVisible;
        /// <summary>
        /// Despite the name, holds only the servers whose web service came back offline, matched by
        /// Id without regard to case; the status label and its tooltip list them.
        /// </summary>
        private ObservableCollection<ServerModel> AllServers;
        private ListSortDirection sortDirection;
        private bool ignoreOfflineAndDisabledDevices;
        /// <summary>
        /// Site whose servers and devices are read from DashboardViewController.Data.Sites.
        /// </summary>
        private Guid currentSiteId;
        private IDashboardViewController DashboardViewController;

        /// <summary>
        /// Designer-created container and child controls. dateLabel is the element shown in place
        /// of the list whenever there is nothing to display.
        /// </summary>
        private IContainer components;
        private RadPanel mainPanel;
        private Panel cameraStorageFlowLayoutPanel;
        private RadLabel dateLabel;
        private System.Windows.Forms.ToolTip toolTip;
        private PictureBox loadingPictureBox;
        private Panel toolbarPanel;
        private RadDropDownList loadCountToolStripComboBox;
        private RadLabel loadCountLabel;
        private RadLabel serverLabel;
        private RadLabel titleLabel;
        private RadLabel statusLabelServers;
        private RadLabel sortLabel;
        private RadDropDownList serverListToolStripComboBox;
        private PictureBox sortPictureBox;
        private RadLabel ignoreOfflineLabel;
        private RadCheckBox ignoreOfflineAndDisabledDevicesCheckBox;
        private Office2013LightTheme office2013LightTheme;

        public CameraStorage()
        {
            InitializeComponent();
            AllServers = new ObservableCollection<ServerModel>();
            serversScannedCount = 0;
            serverFilter = string.Empty;
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // to reduce flicker while many entry controls are cleared and re-added.
            typeof(Panel).InvokeMember("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, cameraStorageFlowLayoutPanel, new object[] { true });
            GlyphLabelFormatter.SetGlyphIcon(statusLabelServers, "", "", 11);
            // Defaults: largest usage first, and disabled or hardware-disabled devices hidden.
            sortDirection = ListSortDirection.Descending;
            ignoreOfflineAndDisabledDevices = true;
        }

        /// <summary>
        /// Implement a Logger to log events.
        /// </summary>
        /// <value>
        /// The Logger.
        /// </value>
        protected static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(new System.Diagnostics.StackFrame().GetMethod().DeclaringType);

        /// <summary>
        /// Returns the control to an empty state: it clears the top-count options, restores the
        /// default count, removes the entries and drops the retry timer.
        /// </summary>
        public void Reset()
        {
            loadCountToolStripComboBox.Items.Clear();
            loadCountMax = DashboardViewController.Settings.Config.CameraStorageDefaultTopCount;
            // Controls.Clear does not dispose the removed controls, so they are collected first
            // and disposed explicitly.
            var removedEntries = cameraStorageFlowLayoutPanel.Controls.Cast<Control>().ToList();
            cameraStorageFlowLayoutPanel.Controls.Clear();
            foreach (var removedEntry in removedEntries)
                removedEntry.Dispose();

            intervalTimer?.Stop();
            intervalTimer = null;
        }
        
        /// <summary>
        /// Must be called before any load or redraw, since every other method reads the site and
        /// settings through the controller stored here.
        /// </summary>
        public void InitializeData(Guid siteId, IDashboardViewController dashboardViewManager)
        {
            currentSiteId = siteId;
            DashboardViewController = dashboardViewManager;

            loadCountMax = DashboardViewController.Settings.Config.CameraStorageDefaultTopCount;
            _maxBatch = DashboardViewController.Settings.Config.MaxBatchCount;
        }

        /// <summary>
        /// Handler for a configuration change. The spinner is shown first, then the background
        /// reload is started before the dropdowns are filled; the reload hides the spinner when it
        /// ends.
        /// </summary>
        private void dashboardView_ConfigurationChanged(object sender, EventArgs e)
        {
            if (DashboardViewController == null)
                return;

            updateMaximumCells(true);
            ReloadGridData();
            LookupCameraGroups();
            PopulateCameraGroups();
        }

        /// <summary>
        /// Shows the spinner and reloads every server's storage without touching the dropdowns.
        /// </summary>
        public void RefreshCameraStorage()
        {
            updateMaximumCells(true);
            ReloadGridData();
        }
        
        /// <summary>
        /// This function populates the dropdown with the options for the number of cameras to show.
        /// </summary>
        private void LookupCameraGroups()
        {
            loadCountToolStripComboBox.ShowItemToolTips = true;
            loadCountToolStripComboBox.Items.AddRange(DropdownLists.CameraStorageTopCount());
            // The text is set through Invoke so that the assignment happens on the thread that
            // owns the dropdown.
            serverListToolStripComboBox.Invoke(new MethodInvoker(() => { loadCountToolStripComboBox.Text = $"{DashboardViewController.Settings.Config.CameraStorageDefaultTopCount}"; }));
        }
        
        /// <summary>
        /// This function uses the dashboard controller to look up all the servers in the site and populate the options into the servers dropdown.
        /// </summary>
        private void PopulateCameraGroups()
        {
            serverListToolStripComboBox.ShowItemToolTips = true;
            serverListToolStripComboBox.Items.Add(CommonHelper.GetMenuItem(AllServersText, string.Empty));

            // Each server is added with its Id as the item value, which
            // serverComboBox_SelectedItemChanged later copies into serverFilter.
            foreach (ServerModel server in DashboardViewController.Data.Sites[currentSiteId].Servers)
            {
                serverListToolStripComboBox.Items.Add(CommonHelper.GetMenuItem(server.Name, server.Id));
            }

            serverListToolStripComboBox.Invoke(new MethodInvoker(() => { serverListToolStripComboBox.Text = AllServersText; }));
        }

        /// <summary>
        /// This function reloads all the grid data by loading the camera storage of every server in the background.
        /// </summary>
        private void ReloadGridData()
        {
            // Starting a full reload re-enables the single timer rescan and makes any rescan in
            // progress stop at its next server.
            serversScannedCount = 0;
            loadServersStatusLabelVisible = true;

            //Initialize servers to be checked if unresponsive
            AllServers = new ObservableCollection<ServerModel>();

            //Stop the timer..if needed.
            if (intervalTimer != null)
                intervalTimer.Stop();
            try
            {
                    // The worker thread blocks until every batch completes; workerFinished then
                    // redraws and starts the retry timer if needed.
                    var worker = new BackgroundWorker();
                    worker.DoWork += processServerStorageWorkloads;
                    worker.RunWorkerCompleted += workerFinished;
                    if (!worker.IsBusy)
                    {
                        worker.RunWorkerAsync();
                    }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                loadServersStatusLabelVisible = false;
                // If the worker cannot be started, the flag is cleared and the timer logic runs
                // anyway, so offline tracking is not left hanging.
                manageCheckServersTimer();
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread after a five second pause. It computes the batch
        /// count and starts batch 1, and the call does not return until the last batch signals
        /// executeStopThread.
        /// </summary>
        private void processServerStorageWorkloads(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(5000);
            var serverCount = DashboardViewController.Data.Sites[currentSiteId].Servers.Count;
            threadCount = 0;
            completedServerLoads = 0;
            executeStopThread = null;
            threadServerCount = serverCount;
            threadCount = CommonHelper.DivRoundUp(threadServerCount, _maxBatch);
            // completedServerLoads becomes 1 here, the number of the first batch to queue.
            completedServerLoads++;
            queueAllServersLoadCameraStorage(completedServerLoads);
        }

        /// <summary>
        /// Hides the reload state, draws the entries, shows the offline server names in the status
        /// label tooltip, announces completion and arranges the retry timer.
        /// </summary>
        private void workerFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            loadServersStatusLabelVisible = false;
            LoadChartData();

            statusLabelServers.Visible = AllServers.Count > 0;
            if (statusLabelServers.Visible)
            {
                var offlineServers = new StringBuilder();
                offlineServers.AppendLine("");
                foreach (var server in AllServers)
                {
                    Logger.Info("" + server.Id + "" + server.Name);
                    offlineServers.AppendLine(server.Name);
                }
                toolTip.SetToolTip(statusLabelServers, offlineServers.ToString());
            }

            CameraStorageEventMessenger.RaiseCameraStorageLoadedComplete();
            manageCheckServersTimer();
        }

        /// <summary>
        /// Discards any previous timer. A new ten second timer is created only while at least one
        /// server is still listed as offline.
        /// </summary>
        private void manageCheckServersTimer()
        {
            if (intervalTimer != null)
            {
                servicesTimerRunning = false;
                intervalTimer.Stop();
                intervalTimer = null;
            }

            if (!AllServers.Any())
                return;
            
            intervalTimer = new System.Timers.Timer();
            intervalTimer.Interval = 10000;
            intervalTimer.Elapsed += IntervalTimer_Elapsed;
            intervalTimer.Start();                   
        }
        
        /// <summary>
        /// Runs on a thread-pool thread. It retries the offline servers once: the first tick that
        /// gets past the guards raises serversScannedCount to 1, and every later tick returns
        /// before rescanning.
        /// </summary>
        private void IntervalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (servicesTimerRunning || loadServersStatusLabelVisible)
                return;

            // The timer is stopped before the count check, so a tick that finds the rescan already
            // done leaves the timer stopped.
            intervalTimer.Stop();

            if (serversScannedCount >= 1)
                return;

            serversScannedCount++;

            servicesTimerRunning = true;
            var atLeastOnServerLoaded = false;
            // Iterates over a copy because ModifyCheckServerListForOffline removes servers from
            // AllServers as they come back online.
            var loadServers = new System.Collections.Generic.List<TaltaVo.Models.ServerModel>(AllServers);
            foreach (var server in loadServers)
            {
                // A full reload that starts meanwhile replaces this work, so the rescan abandons
                // its remaining servers.
                if (loadServersStatusLabelVisible)
                {
                    intervalTimer.Stop();
                    return;
                }
                var serv = DashboardViewController.Data.ProcessServerCameraStorage(server);
                ModifyCheckServerListForOffline(serv);
                if (serv.WebServiceOnline)
                    atLeastOnServerLoaded = true;
            }

            // The list is redrawn only if at least one server came back, since otherwise the
            // cached data is unchanged.
            if (atLeastOnServerLoaded)
            {
                LoadChartData();
                statusLabelServers.Invoke(new MethodInvoker(() => { statusLabelServers.Visible = AllServers.Count > 0; }));
            }

            servicesTimerRunning = false;
            if (AllServers.Any())
                intervalTimer.Start();

        }

        /// <summary>
        /// Queues one batch of server indices to the thread pool and then blocks the calling thread
        /// until executeStopThread is set. With 25 servers and a batch of 10, batch 1 covers
        /// indices 0-9, batch 2 covers 10-19 and batch 3 covers 20-24; batch 4 computes 0 servers
        /// and signals completion instead.
        /// </summary>
        private void queueAllServersLoadCameraStorage(int workerNumber)
        {
            var startIndex = 0;
            var servers = 0;
            // A single batch covers every server. Zero servers gives an empty range in either
            // branch, so the method signals and returns at once.
            if (threadCount == 1)
            {
                threadItemsPerBucket = threadServerCount;
                servers = threadItemsPerBucket;
                startIndex = 0;
            }
            else
            {
                //loop through and wait to execute enough threads based on the batch size.
                switch (threadCount)
                {
                    default:
                        // The end index is clamped to the server count so the last batch stays in
                        // range: for batch 3 of 25 servers, 30 becomes 25 and the start is 20,
                        // which leaves 5 items.
                        servers = (workerNumber * _maxBatch);
                        servers = (servers > threadServerCount ? threadServerCount : servers);
                        startIndex = (workerNumber - 1) * _maxBatch;
                        break;
                }
                threadItemsPerBucket = servers < threadServerCount ? servers - startIndex : threadServerCount - startIndex;
            }

            if (threadItemsPerBucket <= 0)
            {
                Logger.Debug($"All threads have executed, no more workers.");
                if (executeStopThread == null)
                    executeStopThread = new ManualResetEvent(false);
                executeStopThread?.Set();
                return;
            }
            else
            {
                // The event is created before any work item is queued, so the completing item
                // always finds something to set.
                if (executeStopThread == null)
                    executeStopThread = new ManualResetEvent(false);

                for (var loopIndex = startIndex; loopIndex < servers; loopIndex++)
                {
                    var executed = ThreadPool.QueueUserWorkItem(new WaitCallback(loadCameraStorageThread), loopIndex);
                }

                if (threadItemsPerBucket > 0)
                {
                    Logger.Debug($"Wait for the worker threads to execute processing...Started threads:{threadItemsPerBucket}, Total Worker Threads: {threadServerCount}");
                    bool waiting = executeStopThread.WaitOne();
                }

            }
        }

        /// <summary>
        /// Thread-pool callback for one server index. It processes that server's camera storage and
        /// updates the offline list; failures are logged and still counted as done.
        /// </summary>
        private void loadCameraStorageThread(object threadContext)
        {
            try
            {
                var index = (int)threadContext;
                var server = DashboardViewController.Data.Sites[currentSiteId].Servers[index];
                ModifyCheckServerListForOffline(DashboardViewController.Data.ProcessServerCameraStorage(server));
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
            }
            finally
            {
                //Interlock the worker to update a counter stating this thread completed, if the counter is zero it signals the next thread bucket to be processed.
                if (Interlocked.Decrement(ref threadItemsPerBucket) == 0)
                {
                    // With three batches, finishing batch 3 raises the count to 4, which exceeds 3
                    // and ends the run.
                    if (Interlocked.Increment(ref completedServerLoads) > threadCount)
                    {
                        executeStopThread?.Set();
                        updateMaximumCells(false);
                    }
                    else
                    {
                        queueAllServersLoadCameraStorage(completedServerLoads);
                    }
                }
            }
        }

        /// <summary>
        /// This function ModifyCheckServerListForOffline takes in a server, removing it from the checking servers availability list or add it 
        /// to the checking servers availability list.
        /// </summary>
        /// <param name="server">ServerModel of the server to look at.</param>
        private void ModifyCheckServerListForOffline(ServerModel server)
        {
            // Ignored when processing returned no server.
            if (server == null)
                return;

            // Locked because pool threads running in parallel and the timer rescan update the list
            // at the same time.
            lock (AllServers)
            {
                // An offline server not yet listed is added once; a listed server that is now
                // online is removed; a listed server that is still offline is left as is.
                var any = AllServers.Any(x => x.Id.Equals(server.Id, StringComparison.InvariantCultureIgnoreCase));
                if (!any && !server.WebServiceOnline)
                {
                    AllServers.Add(server);
                }
                else if (any)
                {
                    if (server.WebServiceOnline)
                        AllServers.Remove(server);
                }
            }
        }

        /// <summary>
        /// This function looks through the model for device statics to display. It populates them and orders by size.
        /// </summary>
        private void LoadChartData()
        {
            // Rebuilds the entry list from the controller's cached statistics. It applies the
            // server filter, the sort direction, the offline/disabled filter and the count cap,
            // and marshals control changes to the UI thread with Invoke.
            try
            {
                System.Collections.Generic.List<TaltaVo.Models.DeviceStatistics> deviceStatistics = new System.Collections.Generic.List<TaltaVo.Models.DeviceStatistics>();
                // With no filter only online servers contribute. A selected server contributes its
                // statistics whether or not it is online.
                if (serverFilter.Equals(string.Empty))
                    deviceStatistics = DashboardViewController.Data.Sites[currentSiteId].Servers.Where(s => s.WebServiceOnline).SelectMany(d => d.DeviceStatistics).ToList();
                else
                    deviceStatistics = DashboardViewController.Data.Sites[currentSiteId].Servers.Where(x => x.Id.Equals(serverFilter)).SelectMany(d => d.DeviceStatistics).ToList();

                if (sortDirection == ListSortDirection.Descending)
                    deviceStatistics = deviceStatistics.OrderByDescending(x => x.UsedSpace).ToList();
                else
                    deviceStatistics = deviceStatistics.OrderBy(x => x.UsedSpace).ToList();

                // When there is nothing to show, the server dropdown stays enabled only while a
                // filter is active, so the user can switch back to all servers.
                if (!deviceStatistics.Any() || deviceStatistics.Count == 0)
                {
                    loadCountToolStripComboBox.Enabled = false;
                    serverListToolStripComboBox.Enabled = !serverFilter.Equals(string.Empty);
                    dateLabel.Visible = true;
                    dateLabel.BringToFront();
                    updateMaximumCells(false);
                    return;
                }
                
                Invoke(new MethodInvoker(() =>
                {
                    //Update the UI controls, hide the label and clear the panel.
                    loadCountToolStripComboBox.Enabled = true;
                    serverListToolStripComboBox.Enabled = true;
                    dateLabel.Visible = false;
                    dateLabel.SendToBack();
                    // Layout is suspended while the old entries are removed and new ones are
                    // added; ResumeLayout further down ends the suspension.
                    cameraStorageFlowLayoutPanel.SuspendLayout();
                    var removedEntries = cameraStorageFlowLayoutPanel.Controls.Cast<Control>().ToList();
                    cameraStorageFlowLayoutPanel.Controls.Clear();
                    foreach (var removedEntry in removedEntries)
                        removedEntry.Dispose();
                }));

                var i = 0;
                var oldServerName = string.Empty;
                foreach (var deviceStat in deviceStatistics)
                {
                    // i counts only the entries actually added, so devices skipped below do not
                    // use up the cap.
                    if (i >= loadCountMax)
                        break;

                    var device = DashboardViewController.Data.Sites[currentSiteId].Devices.FirstOrDefault(
                        d => d.DeviceId.Equals(deviceStat.Id, StringComparison.InvariantCultureIgnoreCase));
                    if (ignoreOfflineAndDisabledDevices && (!device.Enabled || !device.HardwareEnabled))
                        continue;

                    //show Server name?
                    var showServerNameHeader = false;
                    // A header is shown whenever the server differs from the previous entry's
                    // server. Because the list is ordered by usage rather than by server, entries
                    // from servers X, X, Y, X get headers on the first, third and fourth.
                    if (!oldServerName.Equals(deviceStat.ServerName))
                    {
                        oldServerName = deviceStat.ServerName;
                        showServerNameHeader = true;
                    }
                    var lblServerName = showServerNameHeader ? deviceStat.ServerName : string.Empty;

                    var camStorageControl = new CameraStorageEntry(device, deviceStat.UsedSpace, lblServerName);
                    cameraStorageFlowLayoutPanel.Invoke(new MethodInvoker(delegate ()
                    {
                        cameraStorageFlowLayoutPanel.Visible = true;
                        cameraStorageFlowLayoutPanel.BringToFront();
                        cameraStorageFlowLayoutPanel.Controls.Add(camStorageControl);
                        // Bringing each new Top-docked entry to the front makes it dock after the
                        // earlier ones, so the entries appear top to bottom in sorted order.
                        camStorageControl.Dock = DockStyle.Top;
                        camStorageControl.BringToFront();
                        //Populate the control with the data.
                        camStorageControl.Populate();

                        Logger.DebugFormat("Updated Camera '{0}' ({1}) with {2}", device.Name, device.DeviceId, deviceStat.UsedSpace.GetBytesReadable("#0.#"));
                    }));

                    i++;
                }

                // Every statistic was skipped by the filter, so the empty state is shown and the
                // panel is hidden as well.
                if (i == 0)
                {
                    loadCountToolStripComboBox.Enabled = false;
                    serverListToolStripComboBox.Enabled = !serverFilter.Equals(string.Empty);
                    dateLabel.Visible = true;
                    dateLabel.BringToFront();
                    cameraStorageFlowLayoutPanel.Visible = false;
                }
                cameraStorageFlowLayoutPanel.ResumeLayout();

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            // The spinner is hidden on every path that reaches here, including after a logged
            // exception.
            updateMaximumCells(false);
        }

        /// <summary>
        /// Handles when the user changes the drop down for number of devices to show on the chart.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PositionChangedEventArgs"/> instance containing the event data.</param>
        private void loadCountToolStripComboBox_SelectedItemChanged(object sender, PositionChangedEventArgs e)
        {
            // Choosing the count already in effect does nothing; any other count redraws from
            // cached data without reloading the servers.
            var value = (int)loadCountToolStripComboBox.SelectedItem.Value;
            if (value == this.loadCountMax)
                return;

            Logger.DebugFormat($">> {nameof(loadCountToolStripComboBox_SelectedItemChanged)}...Refreshing Data from Cache: loadCountMax: {{0}}", this.loadCountMax);
            updateMaximumCells(true);

            //Done...recount and redraw...no need to perform redundant loop through when no changes for number of devices...just sorting.
            this.loadCountMax = value;

            LoadChartData();
            cameraStorageFlowLayoutPanel.Focus();
        }

        // Handles when the user selected a specific server to load devices for storage..
        private void serverComboBox_SelectedItemChanged(object sender, PositionChangedEventArgs e)
        {
            // The All Servers item carries an empty value, which resets the filter to all online
            // servers; the comparison ignores case.
            var view = serverListToolStripComboBox.SelectedItem.Value.ToString();
            if (view.Equals(serverFilter, StringComparison.InvariantCultureIgnoreCase))
                return;

            Logger.DebugFormat($">> {nameof(serverComboBox_SelectedItemChanged)}...Refreshing Data from Cache: ServerComboBox: {{0}}", string.IsNullOrEmpty(view) ? AllServersText : serverListToolStripComboBox.SelectedItem.Text);
            updateMaximumCells(true);

            //Done...recount and redraw...no need to perform redundant loop through when no changes for number of servers...just sorting.
            serverFilter = view;

            LoadChartData();
            cameraStorageFlowLayoutPanel.Focus(); //Force focus off the telerik combo box.
        }

        /// <summary>
        /// Shows or hides the loading spinner through Invoke, so it can be called from the worker,
        /// timer and pool threads. Showing it also brings it to the front.
        /// </summary>
        private void updateMaximumCells(bool val)
        {
            loadingPictureBox.Invoke(new MethodInvoker(() =>
            {
                loadingPictureBox.Visible = val;
                if (val)
                    loadingPictureBox.BringToFront();
            }));
        }

        /// <summary>
        /// Handles when the button to sort by assending or descending is clicked. There are two different images and toooltip to update based on the current sort and new sort.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void sortPictureBox_Click(object sender, EventArgs e)
        {
            // Flips the sort direction, swaps the icon and tooltip, and redraws from cached data
            // under a wait cursor.
            Cursor = Cursors.WaitCursor;

            if (sortDirection == ListSortDirection.Descending)
            {
                toolTip.SetToolTip(sortPictureBox, "Sorted Descending");
                sortDirection = ListSortDirection.Ascending;
                sortPictureBox.Image = Properties.Resources.sort_asc;
            }
            else
            {
                toolTip.SetToolTip(sortPictureBox, "Sorted Ascending");
                sortDirection = ListSortDirection.Descending;
                sortPictureBox.Image = Properties.Resources.sort_desc;
            }

            LoadChartData();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles when the checkbox for ignore disabled/offline cameras is checked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="StateChangedEventArgs"/> instance containing the event data.</param>
        private void ignoreOfflineAndDisabledDevicesCheckBox_CheckedChanged(object sender, StateChangedEventArgs e)
        {
            // Redraws immediately from cached data; no server is reloaded.
            ignoreOfflineAndDisabledDevices = ignoreOfflineAndDisabledDevicesCheckBox.Checked;
            LoadChartData();
        }

        /// <summary>
        /// Handles when the refresh button is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void refreshButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container along with the control when it is disposed
        /// explicitly.
        /// </summary>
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
    }
}
