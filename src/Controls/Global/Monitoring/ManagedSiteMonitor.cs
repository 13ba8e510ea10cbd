/*
 * Shows and polls the live state of one managed site's recording servers and cameras inside a
 * tile-style WinForms control. Initialize looks up the site model and labels it, and the power
 * button then starts a loop. CheckInState runs a BackgroundWorker that queries the monitoring
 * service. The completion handler merges the result into the shared model, raises messenger events
 * and restarts a timer whose Elapsed handler calls CheckInState again. All of these share the
 * status fields, _currentState and _lastCheckStateDateTime, and UI changes made off the UI thread
 * go through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Utils;
using TaltaVo.API.Client;
using log4net;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Global.Monitoring
{
    /// <summary>
    /// Represents a user control that monitors the live state of the recording servers and cameras of a managed site.
    /// </summary>
    public class ManagedSiteMonitor : UserControl
    {
        /// <summary>
        /// Represents the identifier for the parent site 
        /// </summary>
        private Guid _siteId;
        /// <summary>
        /// Represents the identifier for the underlying managed site model.
        /// </summary>
        private Guid _managedSiteId;
        /// <summary>
        /// Represents the local reference to the managed site monitoring controller.
        /// </summary>
        private IManagedSiteMonitorController _controller;
        /// <summary>
        /// represents the local reference the site data model.
        /// </summary>
        private ManagedSiteModel _managedSiteModel;
        /// <summary>
        /// Represents the local reference to the backing current state data model
        /// </summary>
        private CurrentState _currentState;
        /// <summary>
        /// Represents the state polling timer
        /// </summary>
        private System.Timers.Timer _videoTicker;
        /// <summary>
        /// Represents the polling interval
        /// </summary>
        private TimeSpan _videoTimeoutCountdown;
        /// <summary>
        /// Represents the local member reference to the last state check.
        /// </summary>
        private DateTime? _lastCheckStateDateTime;
        /// <summary>
        /// Represents whether the recording server grid has been updated.
        /// </summary>
        private bool _recordingServerGridUpdated;
        /// <summary>
        /// Represents whether the cameras grid has been updated.
        /// </summary>
        private bool _cameraGridUpdated;
        /// <summary>
        /// Represents the current site status.
        /// </summary>
        private SiteStatus _currentSiteStatus;
        /// <summary>
        /// Represents the site status of the previous check.
        /// </summary>
        private SiteStatus _lastSiteStatus;
        /// <summary>
        /// Represents a flag indicating that the site information has been loaded.
        /// </summary>
        private bool _siteDisconnected;

        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so disposing this container in Dispose
        /// also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RadPanel pnlActivityStatus;
        private RadLabel lblSiteName;
        /// <summary>
        /// Hosts three Fill-docked children (ticket content, loading picture, offline panel) that
        /// occupy the same area, so BringToFront and SendToBack decide which one is visible.
        /// </summary>
        private RadPanel pnlVideoHolder;
        private System.Windows.Forms.PictureBox picLoading;
        private RadPanel pnlTicketContent;
        private RadPanel pnlCamerasOfflineTile;
        private RadLabel lblCamerasOfflineTitle;
        /// <summary>
        /// Shown only while monitoring; SetSiteInfo fills it with the camera offline threshold in
        /// seconds.
        /// </summary>
        private RadLabel lblLastState;
        private RadLabel lblCamerasOfflineCount;
        private RadPanel pnlServersOfflineTile;
        private RadLabel lblServersOfflineTitle;
        private RadLabel lblRecordingServerOfflineCount;
        private RadPanel pnlCamerasTile;
        private RadLabel lblCamerasTitle;
        private RadLabel lblCamerasTotal;
        private RadPanel pnlServersTile;
        private RadLabel lblServersTitle;
        private RadLabel lblRecordingServersCount;
        private RadLabel lblStatusHeader;
        private RadLabel lblStatusIcon;
        private RadLabel lblStatus;
        private RadLabel lblStatusSeparator;
        private RadLabel lblOpenSite;
        private Telerik.WinControls.RootRadElement radRootElement;
        private RadPanel pnlOffline;
        private RadLabel lblOfflineTitle;
        private RadLabel lblOutput;
        private RadLabel lblOfflineMessage;
        private RadLabel lblSiteIcon;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Starts monitoring; it is disabled when the managed site cannot be found and hidden while
        /// monitoring runs.
        /// </summary>
        private System.Windows.Forms.Button btnPower;
        private RadLabel lblOfflineDateTime;
        private RadLabel lblOfflineSince;
        /// <summary>
        /// Sits on the offline panel and stops monitoring, which returns the control to standby.
        /// </summary>
        private System.Windows.Forms.Button btnRestart;
        private RadLabel lblOfflineReason;
        /// <summary>
        /// Shows the recording-server offline threshold and is visible only when that threshold is
        /// above zero.
        /// </summary>
        private RadLabel lblServerUpdated;

        protected readonly ILog Logger = LogManager.GetLogger(typeof(ManagedSiteMonitor));

        /// <summary>
        /// Represents the local site status
        /// </summary>
        public enum SiteStatus
        {
            /// <summary>
            /// Initial value, and the value restored whenever monitoring is reset to standby.
            /// </summary>
            Pending,
            Online,
            Offline
        }

        /// <summary>
        /// Represents a flag indicating that this site is online.
        /// </summary>
        public bool SiteOnline
        {
            get
            {
                // Becomes Online only when the worker's service call reports CONNECTED, so Pending
                // and Offline both read as false here.
                return _currentSiteStatus == SiteStatus.Online;
            }
        }

        /// <summary>
        /// Represents a flag to control the monitoring process
        /// </summary>
        public bool IsMonitoring;

        private const string STR_UnableToEstablishConnection = "Unable to establish connection with Fabrikam Live Monitoring Service.";
        private const string STR_VideoTickerFormat = "No video for at least {0} seconds";
        private const string STR_StoppedForTickFormat = "Stopped for at least {0} seconds";

        /// <summary>
        /// Initializes a new, empty instance of <see cref="ManagedSiteMonitor" />
        /// </summary>
        public ManagedSiteMonitor()
        {
            // Must run first because the reflection calls below need pnlVideoHolder and pnlOffline
            // to exist.
            InitializeComponent();

            _lastSiteStatus = SiteStatus.Pending;
            _currentSiteStatus = SiteStatus.Pending;

            // The poll interval; InitializeVideoWatchDog turns it into a 30000 ms timer interval.
            _videoTimeoutCountdown = TimeSpan.FromSeconds(30);

            // DoubleBuffered is a protected Control property, so reflection is the only way to set
            // it on an existing RadPanel; it reduces flicker when the stacked panels are swapped.
            typeof(RadPanel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, pnlVideoHolder, new object[] { true });

            typeof(RadPanel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, pnlOffline, new object[] { true });
        }

        /// <summary>
        /// Must be called before the control is used. It stores the identifiers and controller that
        /// every later lookup depends on, loads the site info and subscribes to site updates.
        /// </summary>
        public void Initialize(Guid siteId, Guid managedSiteId, IManagedSiteMonitorController controller)
        {
            _siteId = siteId;
            _managedSiteId = managedSiteId;
            _controller = controller;

            _siteDisconnected = false;
            // Runs before the subscription, so an update raised during the first load is not
            // handled.
            SetSiteInfo();

            // The handler stays attached until Cleanup is called, even if the control is no longer
            // shown.
            ManagedSiteEventMessenger.SiteAdded.ControlUpdate += OnControlUpdate;
        }

        /// <summary>
        /// Only detaches the update handler; it does not stop the poll timer or clear IsMonitoring.
        /// </summary>
        public void Cleanup()
        {
            ManagedSiteEventMessenger.SiteAdded.ControlUpdate -= OnControlUpdate;
        }



        #region Public Counter Methods

        /// <summary>
        /// Returns the number of servers that are offline.
        /// </summary>
        /// <returns>An <see cref="int" />.</returns>
        public int ServersOfflineCount()
        {
            // Returns 0 unless the last poll reported the site as connected. When online, it
            // counts the merged live-state list, which can still hold servers that were missing
            // from the latest poll.
            return !SiteOnline ? 0:_managedSiteModel.CurrentLiveState.RecordingServers.Count(x => x.State == EntityState.OFFLINE);
        }

        /// <summary>
        /// Returns the number of cameras that are offline.
        /// </summary>
        /// <returns>An <see cref="int" />.</returns>
        public int CamerasOfflineCount()
        {
            // Counts only cameras whose server name matches an online server. For example, 3
            // offline cameras on a server that is itself offline add nothing.
            return !SiteOnline ? 0:(from camera in GetOnlineCameras()
                where camera.State == EntityState.OFFLINE
                select camera).Count();
        }

        #endregion Public Counter Methods

        #region Monitoring Private Methods

        /// <summary>
        /// Reloads the managed site model and refreshes the header labels. Any exception is caught
        /// and logged with its message only.
        /// </summary>
        private void SetSiteInfo()
        {
            try
            {
                var shouldRecreateMonitoring = false;
                // If monitoring is running against an earlier model, it is stopped first so the
                // loop never polls a model that is being replaced. It is restarted after the
                // reload.
                if (_managedSiteModel != null)
                {
                    if (IsMonitoring)
                    {
                        shouldRecreateMonitoring = true;
                        StopCheckingState();
                    }
                }

                // The outer lookup uses the Sites indexer. Only the managed-site lookup tolerates
                // a missing key, and a missing managed site yields null.
                _managedSiteModel = _controller.Data.Sites[_siteId].ManagedSites.TryGetValue(_managedSiteId, out var val) ? val : null;
                pnlVideoHolder.BringToFront();

                // Without a model the power button is disabled, so StartCheckingState can never
                // run with a null model. This return also skips the restart and leaves
                // _siteDisconnected unchanged.
                if (_managedSiteModel == null)
                {
                    btnPower.Enabled = false;
                    return;
                }

                // Invoke marshals the label updates to the UI thread, because this method is also
                // reached from the messenger callback.
                Invoke(new MethodInvoker(() =>
                {
                    // Example: a camera offline threshold of 90 seconds displays "Last Updated on
                    // 90".
                    lblLastState.Text = String.Format("Last Updated on {0}", _managedSiteModel.SiteConfiguration.NotificationsCameraOfflineThreshold.TotalSeconds);

                    var serverThreshold = _managedSiteModel.SiteConfiguration.NotificationsRecordingServerOfflineThreshold.TotalSeconds;

                    // Example: a threshold of 60 shows the label with bottom padding 8 on the
                    // title, while 0 hides it and uses padding 3 so the title sits lower.
                    this.lblServerUpdated.Visible = serverThreshold > 0;
                    this.lblServerUpdated.Text = String.Format("Last Updated on {0}", serverThreshold);
                    this.lblServersOfflineTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, serverThreshold > 0 ? 8 : 3);

                    lblSiteName.Text = _managedSiteModel.DataSource.Name;

                    btnPower.Enabled = true;
                    pnlVideoHolder.BringToFront();
                }));

                // Restarts the loop only when it was running before this reload and the new model
                // was found.
                if (shouldRecreateMonitoring) StartCheckingState();

                // Set only after a successful load, and it is what allows OnControlUpdate to
                // reload later.
                _siteDisconnected = true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
        }

        private void OnControlUpdate(object sender, ManagedSiteEventArgs e)
        {
            // Ignores updates for other managed sites, and any update that arrives before a first
            // successful SetSiteInfo.
            if (!e.ManagedSiteId.Equals(_managedSiteId) || !_siteDisconnected) return;

            SetSiteInfo();
        }

        private void PowerButton_Click(object sender, EventArgs e)
        {
            StartCheckingState();
        }

        private void RestartButton_Click(object sender, EventArgs e)
        {
            StopCheckingState();
        }

        /// <summary>
        /// Marks the shared model as connected and shows the pending state. It then polls once
        /// right away instead of waiting the first 30 seconds.
        /// </summary>
        private void StartCheckingState()
        {
            IsMonitoring = true;

            _managedSiteModel.Connected = true;

            lblLastState.Visible = true;
            btnPower.Visible = false;

            lblStatus.Text = "Pending...";

            Logger.Info(string.Format("Connecting to data source {0} @ {1} on {2}. Polling interval: {3}",
                _managedSiteModel?.DataSource?.Name, _managedSiteModel?.DataSource?.ServerAddress,
                DateTime.Now, _videoTimeoutCountdown));
            // Because _lastCheckStateDateTime is null at this point, the completion handler treats
            // the result as the first poll.
            this.CheckInState();
        }

        /// <summary>
        /// Ends the loop and returns the UI to standby. A worker that is already running still
        /// completes, but its handler returns early because IsMonitoring is now false.
        /// </summary>
        private void StopCheckingState()
        {
            Logger.Info(string.Format(
                "Site '{0}' no longer found. Monitoring disconnected ({1}).",
                _managedSiteModel?.DataSource?.Name,
                _managedSiteModel?.DataSource?.ServerAddress,
                DateTime.Now));

            // Clearing this makes the next start behave as a first poll: it raises the connected
            // event, creates a new timer and sends no since-time to the service.
            _lastCheckStateDateTime = null;
            _videoTicker?.Stop();

            InitializePowerState();

            // Other listeners learn that monitoring for this managed site has ended.
            LiveStatusMessenger.RaiseManagedSiteDisconnected(
                new ManagedSiteChangeEventArgs(_siteId, _managedSiteId));
        }

        /// <summary>
        /// Resets the status and the tile counters. It blanks the counts rather than zeroing them,
        /// so a stopped site shows no numbers.
        /// </summary>
        private void InitializePowerState()
        {
            IsMonitoring = false;
            _currentSiteStatus = SiteStatus.Pending;

            lblRecordingServersCount.Text = lblRecordingServerOfflineCount.Text = lblCamerasTotal.Text = lblCamerasOfflineCount.Text = "";

            lblLastState.Visible = false;
            lblServerUpdated.Visible = false;
            // Same grey as the designer default for the header, which marks standby or unknown.
            pnlActivityStatus.BackColor = Color.FromArgb(111, 121, 138);
            lblStatus.Text = "Standby";
            lblStatusIcon.ForeColor = Color.LightGray;
            btnPower.Visible = true;

            // Puts the ticket tiles back in front of the offline panel inside pnlVideoHolder.
            pnlOffline.SendToBack();
            pnlTicketContent.BringToFront();
        }

        /// <summary>
        /// Creates a new timer on every first poll. Elapsed stops the timer before polling, and
        /// only the completion handler restarts it, so polls never overlap.
        /// </summary>
        private void InitializeVideoWatchDog()
        {
            _videoTicker = new System.Timers.Timer();
            _videoTicker.Interval = _videoTimeoutCountdown.TotalMilliseconds;
            _videoTicker.Elapsed += VideoTicker_Elapsed;
            _videoTicker.Start();
        }

        private void VideoTicker_Elapsed(object sender, ElapsedEventArgs e)
        {
            // After Stop, Elapsed can still arrive; this guard and the later IsMonitoring check
            // keep that late tick harmless.
            if (_videoTicker == null) return;
            // Capture the current state as the last known state.
            _lastSiteStatus = _currentSiteStatus;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the later
            // UI updates use Invoke.
            _videoTicker.Stop();
            CheckInState();
        }

        /// <summary>
        /// Performs the main check state operation
        /// </summary>
        private void CheckInState()
        {
            // Re-checks the controller's data on every poll, so a site or managed site that has
            // been removed ends monitoring here.
            _controller.Data.Sites.TryGetValue(_siteId, out SiteModel site);

            if (site == null || !site.ManagedSites.ContainsKey(_managedSiteId))
            {
                _currentSiteStatus = SiteStatus.Offline;

                // site configuration deleted.
                Logger.Info(String.Format("Site '{0}' no longer found. Monitoring disconnected ({1}).",
                    _managedSiteModel?.DataSource?.Name, DateTime.Now));
                // Unlike StopCheckingState, this path keeps the model's Connected flag as it is
                // and raises no disconnected event. It only shows the offline panel.
                IsMonitoring = false;
                _videoTicker?.Stop();
                ResetOfflineActiveMissionStatus();
                return;
            }

            // A fresh worker is created for each poll. DoWork runs on a background thread, and
            // RunWorkerCompleted continues the loop.
            var worker = new BackgroundWorker();
            try
            {
                worker.DoWork += CheckInState_DoWork;
                worker.RunWorkerCompleted += CheckInState_RunWorkerCompleted;

                if (!worker.IsBusy)
                    worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                worker.CancelAsync();
                Logger.Error("Connection to '" + _managedSiteModel?.DataSource?.Name
                             + "' was timed out.");
                Logger.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// Raises site-level messenger events that depend on both the current status and the
        /// previous one.
        /// </summary>
        private void InitializeNewCheckState()
        {
            switch (_currentSiteStatus)
            {
                // Must stay before the plain Online case, because switch picks the first matching
                // case. A first online poll reports the connected state and then any offline
                // devices.
                case SiteStatus.Online when _lastCheckStateDateTime == null:
                    LiveStatusMessenger.RaiseManagedSiteOnline(
                        new ManagedSiteChangeEventArgs(_siteId, _managedSiteId));
                    UpdateCameraOfflineStatus();
                    UpdateServerOfflineStatus();
                    break;
                // Later online polls raise an event only on recovery, for example when the
                // previous tick was Offline and this one is Online.
                case SiteStatus.Online:
                    if (_lastSiteStatus == SiteStatus.Offline)
                    {
                        LiveStatusMessenger.RaiseManagedSiteOnline(
                            new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, _managedSiteModel.DataSource));
                    }
                    break;
                // Raised on every poll while the site stays offline, not only on the change.
                case SiteStatus.Offline:
                    LiveStatusMessenger.RaiseManagedSiteOffline(
                        new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, _managedSiteModel.DataSource));
                    break;
            }
        }

        /// <summary>
        /// Merges the polled servers into the shared live state by RecorderId. Because finally runs
        /// even after the early return, the offline events and the server grid refresh happen on
        /// every call.
        /// </summary>
        private void UpdateServerOnlineStatus()
        {
            try
            {
                if (_currentState?.RecordingServers == null) return;

                foreach (var newServer in _currentState.RecordingServers)
                {
                    var existingServer = _managedSiteModel.CurrentLiveState.RecordingServers.FirstOrDefault(x => x.RecorderId.Equals(newServer.RecorderId));
                    if (existingServer != null)
                    {
                        // A server-online event is raised only for a known server that moves from
                        // OFFLINE to ONLINE; newly seen servers raise nothing here.
                        if (existingServer.State == EntityState.OFFLINE && newServer.State == EntityState.ONLINE)
                        {
                            LiveStatusMessenger.RaiseManagedSiteServerOnline(new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, newServer));
                        }

                        // Replacing removes the old entry and appends the new one, so updated
                        // servers move to the end of the list. Servers absent from this poll are
                        // kept.
                        _managedSiteModel.CurrentLiveState.RecordingServers.Remove(existingServer);
                    }
                    
                    _managedSiteModel.CurrentLiveState.RecordingServers.Add(newServer);
                }
            }
            catch (Exception)
            {
                Logger.Error("Unable to update the recording server online status at this time. Please try again later.");
            }
            finally
            {
                UpdateServerOfflineStatus();
                ResetRecordingServerGrid();
            }
        }

        /// <summary>
        /// Merges the polled cameras by CameraId in the same replace-or-append way as the servers.
        /// It then refreshes the camera counts in finally.
        /// </summary>
        private void UpdateCameraOnlineStatus()
        {
            try
            {
                if (_currentState?.Cameras == null) return;

                var serverHasReturned = new List<CameraState>();

                foreach (var newCamera in _currentState.Cameras)
                {
                    var existingCamera =
                        _managedSiteModel.CurrentLiveState.Cameras.FirstOrDefault(
                            x => x.CameraId.Equals(newCamera.CameraId));
                    if (existingCamera != null)
                    {
                        // Collects only cameras that were known and went from OFFLINE to ONLINE.
                        if (existingCamera.State == EntityState.OFFLINE && newCamera.State == EntityState.ONLINE)
                        {
                            serverHasReturned.Add(newCamera);
                        }

                        _managedSiteModel.CurrentLiveState.Cameras.Remove(existingCamera);
                    }

                    _managedSiteModel.CurrentLiveState.Cameras.Add(newCamera);
                }

                // Raised on every successful merge, including when no camera returned and the list
                // is empty.
                LiveStatusMessenger.RaiseManagedSiteCameraOnline(
                    new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, serverHasReturned));
            }
            catch (Exception)
            {
                Logger.Error("Unable to update the camera online status at this time. Please try again later.");
            }
            finally
            {
                UpdateCameraOfflineStatus();
                ResetCamerasGrid();
            }
        }

        /// <summary>
        /// Reports offline cameras from the latest poll, but only those attached by name to a
        /// server that is ONLINE in the merged live state.
        /// </summary>
        private void UpdateCameraOfflineStatus()
        {
            if (_currentState?.Cameras == null) return;

            var offlineCameras = _currentState.Cameras.Where(cam => cam.State == EntityState.OFFLINE).ToList();

            // No event is raised when nothing is offline or the live state has no servers yet.
            if (!offlineCameras.Any() || !_managedSiteModel.CurrentLiveState.RecordingServers.Any()) return;

            var serversWithOfflineDevices = new List<CameraState>();

            // Server names are compared case-insensitively, so "REC1" and "rec1" match. A camera
            // is added once for each online server entry with its name.
            foreach (var recordingServerState in _managedSiteModel.CurrentLiveState.RecordingServers.Where(x => x.State == EntityState.ONLINE))
            {
                serversWithOfflineDevices.AddRange(
                    offlineCameras.Where(
                        cam => cam.ServerName.Equals(recordingServerState.ServerName, StringComparison.InvariantCultureIgnoreCase)));
            }

            LiveStatusMessenger.RaiseManagedSiteCameraOffline(
                new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, serversWithOfflineDevices));
        }

        /// <summary>
        /// Raises one server-offline event per OFFLINE server in the latest poll, and repeats it on
        /// every poll while the server stays offline.
        /// </summary>
        private void UpdateServerOfflineStatus()
        {
            if (_currentState?.RecordingServers == null) return;

            foreach (var recordingServerState in _currentState.RecordingServers.Where(x => x.State == EntityState.OFFLINE).ToList())
            {
                LiveStatusMessenger.RaiseManagedSiteServerOffline(new ManagedSiteChangeEventArgs(_siteId, _managedSiteId, recordingServerState));
            }
        }

        private void ResetRecordingServerGrid()
        {
            if (_managedSiteModel?.CurrentLiveState?.RecordingServers == null) return;

            try
            {
                // Together with _cameraGridUpdated, this lets UpdateActivityStatus run only after
                // both tiles have been filled at least once.
                _recordingServerGridUpdated = true;
                // Invoking through the label runs UpdateOutputText on the UI thread.
                lblRecordingServerOfflineCount.Invoke((MethodInvoker)UpdateOutputText);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                UpdateActivityStatus();
            }
        }

        private void ResetCamerasGrid()
        {
            if (_managedSiteModel?.CurrentLiveState?.Cameras == null) return;

            try
            {
                _cameraGridUpdated = true;

                // Example: an online server with 5 cameras, 1 of them OFFLINE, gives a total of 4
                // and an offline count of 1. Cameras in any other state count in neither.
                var onlineCameras = GetOnlineCameras();

                var totalCameras = onlineCameras.Count(camera => camera.State == EntityState.ONLINE);
                var offlineCameras = onlineCameras.Count(camera => camera.State == EntityState.OFFLINE);

                lblCamerasTotal.Invoke(
                    (MethodInvoker)
                        delegate
                        {
                            lblCamerasTotal.Text = StringFormatProvider.ToCultureFormatString(totalCameras);
                        });
                lblCamerasOfflineCount.Invoke(
                    (MethodInvoker)
                        delegate
                        {
                            lblCamerasOfflineCount.Text = StringFormatProvider.ToCultureFormatString(offlineCameras);
                        });
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                UpdateActivityStatus();
            }
        }

        /// <summary>
        /// Builds the list of cameras that belong to ONLINE servers. Both the counters and the
        /// camera tiles use it, and the result is empty when no server is online.
        /// </summary>
        private List<CameraState> GetOnlineCameras()
        {
            var cameras = new List<CameraState>();

            foreach (var recStateItem in _managedSiteModel.CurrentLiveState.RecordingServers.Where(x => x.State == EntityState.ONLINE))
            {
                cameras.AddRange(
                    _managedSiteModel.CurrentLiveState.Cameras.Where(
                        cam => cam.ServerName.Equals(recStateItem.ServerName, StringComparison.InvariantCultureIgnoreCase)));
            }

            return cameras;
        }

        /// <summary>
        /// Shows or hides the offline panel for the current status. It then attempts the header
        /// status update, which does nothing until both grids have been filled.
        /// </summary>
        private void ResetOfflineActiveMissionStatus()
        {
            try
            {
                Invoke((MethodInvoker)(InitializeOfflineActionMissionStatus));
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
            }
            finally
            {
                UpdateActivityStatus();
            }
        }

        /// <summary>
        /// Sets the header for the current status: grey "Unknown" when not online, otherwise the
        /// online icon and a color taken from the offline counts.
        /// </summary>
        private void UpdateActivityStatus()
        {
            if (!_cameraGridUpdated || !_recordingServerGridUpdated) return;

            try
            {
                if (!SiteOnline)
                {
                    pnlActivityStatus.Invoke((MethodInvoker)ShowUnknownStatus);
                    return;
                }

                lblStatusIcon.Invoke((MethodInvoker)ShowOnlineStatus);
                try
                {
                    // Errors from the color update are swallowed here, so the online label stays
                    // even if coloring fails.
                    pnlActivityStatus.Invoke((MethodInvoker)UpdateActivityColor);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Must run on the UI thread. Online shows the tiles; any other status shows the offline
        /// panel stamped with the local time of this call.
        /// </summary>
        private void InitializeOfflineActionMissionStatus()
        {
            lblStatusIcon.ForeColor = (_currentSiteStatus == SiteStatus.Online) ? Color.Red : Color.LightGray;
            lblStatus.Text = (_currentSiteStatus == SiteStatus.Online) ? "Online" : "Unknown";

            pnlOffline.Visible = _currentSiteStatus != SiteStatus.Online;

            lblOutput.Text = "Site is functional";

            lblOutput.BringToFront();

            if (_currentSiteStatus == SiteStatus.Online)
            {
                pnlVideoHolder.BringToFront();
            }
            else
            {
                // The format gives a month abbreviation, the day, and a 12-hour time with seconds
                // and AM or PM.
                lblOfflineDateTime.Text = DateTime.Now.ToString("MMM dd @ hh:mm:ss tt");
                pnlActivityStatus.BackColor = Color.FromArgb(111, 121, 138);
                pnlOffline.BringToFront();
                picLoading.Visible = false;
            }
        }

        /// <summary>
        /// Counts use the merged live state, so servers kept from earlier polls still count.
        /// </summary>
        private void UpdateOutputText()
        {
            var totalSrvCount = _managedSiteModel.CurrentLiveState.RecordingServers.Count(
                ss => ss.State == EntityState.ONLINE);
            var totalOfflineSrv = _managedSiteModel.CurrentLiveState.RecordingServers.Count(
                ss => ss.State == EntityState.OFFLINE);

            lblRecordingServersCount.Text = totalSrvCount.ToString();

            if (totalOfflineSrv < 0)
                totalOfflineSrv = 0;

            lblRecordingServerOfflineCount.Text = totalOfflineSrv.ToString();
        }

        private void ShowUnknownStatus()
        {
            pnlActivityStatus.BackColor = Color.FromArgb(111, 121, 138);
            lblStatusIcon.ForeColor = Color.LightGray;
            lblStatus.Text = "Unknown";
            lblOutput.Text = "Site is functional";
        }

        private void ShowOnlineStatus()
        {
            lblStatusIcon.ForeColor = Color.Red;
            lblStatus.Text = "Online";
        }

        /// <summary>
        /// Counts the whole merged live state, including cameras on offline servers, unlike the
        /// camera tiles.
        /// </summary>
        private void UpdateActivityColor()
        {
            var offlineServers = _managedSiteModel.CurrentLiveState.RecordingServers.Count(
                ss => ss.State == EntityState.OFFLINE);
            var offlineCameras = _managedSiteModel.CurrentLiveState.Cameras.Count(
                cam => cam.State == EntityState.OFFLINE);

            // Example: 0 offline servers and 0 offline cameras turn the header green; a single
            // offline camera turns it red.
            if (offlineCameras == 0 && offlineServers == 0)
            {
                pnlActivityStatus.BackColor = Color.FromArgb(139, 194, 74);
                return;
            }

            pnlActivityStatus.BackColor = Color.FromArgb(225, 96, 100);
        }

        #endregion Monitoring Private Methods



        #region Monitoring Events

        /// <summary>
        /// Event handler for the CheckInState Background Worker's DoWork event.
        /// </summary>
        private void CheckInState_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a background thread. The first poll passes a null since-time; later polls
            // pass the time saved in the completion handler.
            var result = _controller.MonitoringService.GetCurrentState(_managedSiteModel.DataSource, _lastCheckStateDateTime);

            // Any state other than CONNECTED, including failure states, counts as Offline.
            _currentSiteStatus = result.Key == MonitoringState.CONNECTED
                ? SiteStatus.Online
                : SiteStatus.Offline;
            // A null result becomes an empty state, and the update methods' null checks handle the
            // lists either way.
            _currentState = result.Value ?? new CurrentState();
        }

        /// <summary>
        /// Event handler for the CheckInState Background Worker's RunWorkerCompleted event.
        /// </summary>
        private void CheckInState_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A stop that arrives while the worker is running ends the loop here, because the
            // timer is not restarted.
            if (!IsMonitoring) return;

            ResetOfflineActiveMissionStatus();

            // Only the first poll after a start raises the connected event and creates the timer.
            if (_lastCheckStateDateTime == null)
            {
                LiveStatusMessenger.RaiseManagedSiteConnected(new ManagedSiteChangeEventArgs(_siteId, _managedSiteId));
                InitializeVideoWatchDog();
            }

            InitializeNewCheckState();
            // Servers are merged before cameras so that the camera grid and the camera offline
            // filter see the updated server states.
            UpdateServerOnlineStatus();
            UpdateCameraOnlineStatus();

            // Example: a poll that finishes at 12:00:30 UTC makes the next request ask for changes
            // since 11:59:30. With the 30-second interval, consecutive windows overlap.
            _lastCheckStateDateTime = DateTime.UtcNow.AddMinutes(-1);
            Logger.Info("Connection to '" + _managedSiteModel?.DataSource?.Name + "' is still active. Monitoring continues.");

            // Restarting only after the work has finished keeps at least 30 seconds between the
            // end of one poll and the start of the next.
            _videoTicker.Start();
        }
        #endregion Monitoring Events

        /// <summary>
        /// Asks listeners to open a tab for this site, keyed by the data source's server address.
        /// This needs a loaded model.
        /// </summary>
        private void lblOpenSite_Click(object sender, EventArgs e)
        {
            ManagedSiteTabMessenger.RaiseOpenManagedSiteTab(
                new ManagedSiteTabEventArgs(_managedSiteModel.DataSource.ServerAddress));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; it owns the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a header docked at the top and a body docked to fill. In the ticket panel,
        /// Top-docked controls stack from the last one added, so the status header comes first,
        /// followed by the server, camera, servers-offline and cameras-offline tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlActivityStatus = new Telerik.WinControls.UI.RadPanel();
            this.lblSiteName = new Telerik.WinControls.UI.RadLabel();
            this.lblOpenSite = new Telerik.WinControls.UI.RadLabel();
            this.lblSiteIcon = new Telerik.WinControls.UI.RadLabel();
            this.pnlVideoHolder = new Telerik.WinControls.UI.RadPanel();
            this.pnlTicketContent = new Telerik.WinControls.UI.RadPanel();
            this.pnlCamerasOfflineTile = new Telerik.WinControls.UI.RadPanel();
            this.lblCamerasOfflineTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblLastState = new Telerik.WinControls.UI.RadLabel();
            this.lblCamerasOfflineCount = new Telerik.WinControls.UI.RadLabel();
            this.pnlServersOfflineTile = new Telerik.WinControls.UI.RadPanel();
            this.lblServersOfflineTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblServerUpdated = new Telerik.WinControls.UI.RadLabel();
            this.lblRecordingServerOfflineCount = new Telerik.WinControls.UI.RadLabel();
            this.pnlCamerasTile = new Telerik.WinControls.UI.RadPanel();
            this.lblCamerasTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblCamerasTotal = new Telerik.WinControls.UI.RadLabel();
            this.pnlServersTile = new Telerik.WinControls.UI.RadPanel();
            this.lblServersTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblRecordingServersCount = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusHeader = new Telerik.WinControls.UI.RadLabel();
            this.btnPower = new System.Windows.Forms.Button();
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusIcon = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusSeparator = new Telerik.WinControls.UI.RadLabel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlOffline = new Telerik.WinControls.UI.RadPanel();
            this.lblOutput = new Telerik.WinControls.UI.RadLabel();
            this.lblOfflineReason = new Telerik.WinControls.UI.RadLabel();
            this.lblOfflineDateTime = new Telerik.WinControls.UI.RadLabel();
            this.lblOfflineSince = new Telerik.WinControls.UI.RadLabel();
            this.btnRestart = new System.Windows.Forms.Button();
            this.lblOfflineMessage = new Telerik.WinControls.UI.RadLabel();
            this.lblOfflineTitle = new Telerik.WinControls.UI.RadLabel();
            this.radRootElement = new Telerik.WinControls.RootRadElement();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlActivityStatus)).BeginInit();
            this.pnlActivityStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOpenSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVideoHolder)).BeginInit();
            this.pnlVideoHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTicketContent)).BeginInit();
            this.pnlTicketContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasOfflineTile)).BeginInit();
            this.pnlCamerasOfflineTile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasOfflineTitle)).BeginInit();
            this.lblCamerasOfflineTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLastState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasOfflineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersOfflineTile)).BeginInit();
            this.pnlServersOfflineTile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServersOfflineTitle)).BeginInit();
            this.lblServersOfflineTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerUpdated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordingServerOfflineCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasTile)).BeginInit();
            this.pnlCamerasTile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersTile)).BeginInit();
            this.pnlServersTile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServersTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordingServersCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusHeader)).BeginInit();
            this.lblStatusHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOffline)).BeginInit();
            this.pnlOffline.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).BeginInit();
            this.lblOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineSince)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlActivityStatus
            // 
            this.pnlActivityStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(121)))), ((int)(((byte)(138)))));
            this.pnlActivityStatus.Controls.Add(this.lblSiteName);
            this.pnlActivityStatus.Controls.Add(this.lblOpenSite);
            this.pnlActivityStatus.Controls.Add(this.lblSiteIcon);
            this.pnlActivityStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlActivityStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlActivityStatus.Name = "pnlActivityStatus";
            this.pnlActivityStatus.Padding = new System.Windows.Forms.Padding(2, 2, 1, 1);
            this.pnlActivityStatus.Size = new System.Drawing.Size(271, 36);
            this.pnlActivityStatus.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlActivityStatus.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(2, 2, 1, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(62)))), ((int)(((byte)(80)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(210)))), ((int)(((byte)(214)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlActivityStatus.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblSiteName
            // 
            this.lblSiteName.AutoSize = false;
            this.lblSiteName.BackColor = System.Drawing.Color.Transparent;
            this.lblSiteName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSiteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiteName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteName.ForeColor = System.Drawing.Color.White;
            this.lblSiteName.Location = new System.Drawing.Point(24, 2);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Size = new System.Drawing.Size(221, 33);
            this.lblSiteName.TabIndex = 24;
            this.lblSiteName.Text = "Site Name";
            this.lblSiteName.TextWrap = false;
            // 
            // lblOpenSite
            // 
            this.lblOpenSite.AutoSize = false;
            this.lblOpenSite.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOpenSite.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenSite.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOpenSite.Location = new System.Drawing.Point(245, 2);
            this.lblOpenSite.Name = "lblOpenSite";
            this.lblOpenSite.Size = new System.Drawing.Size(25, 33);
            this.lblOpenSite.TabIndex = 28;
            this.lblOpenSite.Text = "»";
            this.lblOpenSite.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOpenSite.Click += new System.EventHandler(this.lblOpenSite_Click);
            // 
            // lblSiteIcon
            // 
            this.lblSiteIcon.AutoSize = false;
            this.lblSiteIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblSiteIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSiteIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSiteIcon.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteIcon.ForeColor = System.Drawing.Color.White;
            this.lblSiteIcon.Location = new System.Drawing.Point(2, 2);
            this.lblSiteIcon.Name = "lblSiteIcon";
            this.lblSiteIcon.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblSiteIcon.Size = new System.Drawing.Size(22, 33);
            this.lblSiteIcon.TabIndex = 29;
            this.lblSiteIcon.Text = "•";
            this.lblSiteIcon.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblSiteIcon, "Managed site");
            // 
            // pnlVideoHolder
            // 
            this.pnlVideoHolder.BackColor = System.Drawing.Color.White;
            this.pnlVideoHolder.Controls.Add(this.pnlTicketContent);
            this.pnlVideoHolder.Controls.Add(this.picLoading);
            this.pnlVideoHolder.Controls.Add(this.pnlOffline);
            this.pnlVideoHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVideoHolder.Location = new System.Drawing.Point(0, 36);
            this.pnlVideoHolder.Name = "pnlVideoHolder";
            this.pnlVideoHolder.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.pnlVideoHolder.Size = new System.Drawing.Size(271, 254);
            this.pnlVideoHolder.TabIndex = 1;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlVideoHolder.GetChildAt(0))).ShadowDepth = -1;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlVideoHolder.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlVideoHolder.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlVideoHolder.GetChildAt(0).GetChildAt(1))).Width = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlVideoHolder.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            // 
            // pnlTicketContent
            // 
            this.pnlTicketContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlTicketContent.Controls.Add(this.pnlCamerasOfflineTile);
            this.pnlTicketContent.Controls.Add(this.pnlServersOfflineTile);
            this.pnlTicketContent.Controls.Add(this.pnlCamerasTile);
            this.pnlTicketContent.Controls.Add(this.pnlServersTile);
            this.pnlTicketContent.Controls.Add(this.lblStatusHeader);
            this.pnlTicketContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTicketContent.Location = new System.Drawing.Point(3, 1);
            this.pnlTicketContent.Name = "pnlTicketContent";
            this.pnlTicketContent.Size = new System.Drawing.Size(265, 252);
            this.pnlTicketContent.TabIndex = 39;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlTicketContent.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(210)))), ((int)(((byte)(214)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(210)))), ((int)(((byte)(214)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(210)))), ((int)(((byte)(214)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(162)))), ((int)(((byte)(175)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(126)))), ((int)(((byte)(167)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlTicketContent.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // pnlCamerasOfflineTile
            // 
            this.pnlCamerasOfflineTile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(118)))), ((int)(((byte)(137)))));
            this.pnlCamerasOfflineTile.Controls.Add(this.lblCamerasOfflineTitle);
            this.pnlCamerasOfflineTile.Controls.Add(this.lblCamerasOfflineCount);
            this.pnlCamerasOfflineTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCamerasOfflineTile.Location = new System.Drawing.Point(0, 194);
            this.pnlCamerasOfflineTile.Name = "pnlCamerasOfflineTile";
            this.pnlCamerasOfflineTile.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlCamerasOfflineTile.RootElement.EnableElementShadow = false;
            this.pnlCamerasOfflineTile.RootElement.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(222)))), ((int)(((byte)(225)))));
            this.pnlCamerasOfflineTile.RootElement.ShadowDepth = 2;
            this.pnlCamerasOfflineTile.Size = new System.Drawing.Size(265, 55);
            this.pnlCamerasOfflineTile.TabIndex = 23;
            this.pnlCamerasOfflineTile.ThemeName = "Office2013Light";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasOfflineTile.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasOfflineTile.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasOfflineTile.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(223)))), ((int)(((byte)(251)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasOfflineTile.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblCamerasOfflineTitle
            // 
            this.lblCamerasOfflineTitle.AutoSize = false;
            this.lblCamerasOfflineTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasOfflineTitle.Controls.Add(this.lblLastState);
            this.lblCamerasOfflineTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCamerasOfflineTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasOfflineTitle.ForeColor = System.Drawing.Color.White;
            this.lblCamerasOfflineTitle.Location = new System.Drawing.Point(80, 0);
            this.lblCamerasOfflineTitle.Name = "lblCamerasOfflineTitle";
            this.lblCamerasOfflineTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblCamerasOfflineTitle.Size = new System.Drawing.Size(185, 55);
            this.lblCamerasOfflineTitle.TabIndex = 20;
            this.lblCamerasOfflineTitle.Text = "Cameras Offline";
            // 
            // lblLastState
            // 
            this.lblLastState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLastState.AutoSize = false;
            this.lblLastState.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(181)))), ((int)(((byte)(193)))));
            this.lblLastState.Location = new System.Drawing.Point(0, 32);
            this.lblLastState.Name = "lblLastState";
            this.lblLastState.Size = new System.Drawing.Size(182, 14);
            this.lblLastState.TabIndex = 0;
            this.lblLastState.Text = "Last Updated";
            this.lblLastState.Visible = false;
            // 
            // lblCamerasOfflineCount
            // 
            this.lblCamerasOfflineCount.AutoSize = false;
            this.lblCamerasOfflineCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasOfflineCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCamerasOfflineCount.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasOfflineCount.ForeColor = System.Drawing.Color.White;
            this.lblCamerasOfflineCount.Location = new System.Drawing.Point(5, 0);
            this.lblCamerasOfflineCount.Name = "lblCamerasOfflineCount";
            this.lblCamerasOfflineCount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblCamerasOfflineCount.Size = new System.Drawing.Size(75, 55);
            this.lblCamerasOfflineCount.TabIndex = 19;
            this.lblCamerasOfflineCount.Text = "";
            this.lblCamerasOfflineCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlServersOfflineTile
            // 
            this.pnlServersOfflineTile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(118)))), ((int)(((byte)(137)))));
            this.pnlServersOfflineTile.Controls.Add(this.lblServersOfflineTitle);
            this.pnlServersOfflineTile.Controls.Add(this.lblRecordingServerOfflineCount);
            this.pnlServersOfflineTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlServersOfflineTile.Location = new System.Drawing.Point(0, 139);
            this.pnlServersOfflineTile.Name = "pnlServersOfflineTile";
            this.pnlServersOfflineTile.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlServersOfflineTile.RootElement.EnableElementShadow = false;
            this.pnlServersOfflineTile.RootElement.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(222)))), ((int)(((byte)(225)))));
            this.pnlServersOfflineTile.RootElement.ShadowDepth = 2;
            this.pnlServersOfflineTile.Size = new System.Drawing.Size(265, 55);
            this.pnlServersOfflineTile.TabIndex = 22;
            this.pnlServersOfflineTile.ThemeName = "Office2013Light";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersOfflineTile.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersOfflineTile.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersOfflineTile.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(223)))), ((int)(((byte)(251)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersOfflineTile.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblServersOfflineTitle
            // 
            this.lblServersOfflineTitle.AutoSize = false;
            this.lblServersOfflineTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblServersOfflineTitle.Controls.Add(this.lblServerUpdated);
            this.lblServersOfflineTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServersOfflineTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServersOfflineTitle.ForeColor = System.Drawing.Color.White;
            this.lblServersOfflineTitle.Location = new System.Drawing.Point(80, 0);
            this.lblServersOfflineTitle.Name = "lblServersOfflineTitle";
            this.lblServersOfflineTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblServersOfflineTitle.Size = new System.Drawing.Size(185, 55);
            this.lblServersOfflineTitle.TabIndex = 20;
            this.lblServersOfflineTitle.Text = "Servers Offline";
            // 
            // lblServerUpdated
            // 
            this.lblServerUpdated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServerUpdated.AutoSize = false;
            this.lblServerUpdated.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerUpdated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(181)))), ((int)(((byte)(193)))));
            this.lblServerUpdated.Location = new System.Drawing.Point(0, 32);
            this.lblServerUpdated.Name = "lblServerUpdated";
            this.lblServerUpdated.Size = new System.Drawing.Size(182, 14);
            this.lblServerUpdated.TabIndex = 1;
            this.lblServerUpdated.Text = "Last Updated on {0}";
            this.lblServerUpdated.TextWrap = false;
            this.lblServerUpdated.Visible = false;
            // 
            // lblRecordingServerOfflineCount
            // 
            this.lblRecordingServerOfflineCount.AutoSize = false;
            this.lblRecordingServerOfflineCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordingServerOfflineCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRecordingServerOfflineCount.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordingServerOfflineCount.ForeColor = System.Drawing.Color.White;
            this.lblRecordingServerOfflineCount.Location = new System.Drawing.Point(5, 0);
            this.lblRecordingServerOfflineCount.Name = "lblRecordingServerOfflineCount";
            this.lblRecordingServerOfflineCount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblRecordingServerOfflineCount.Size = new System.Drawing.Size(75, 55);
            this.lblRecordingServerOfflineCount.TabIndex = 19;
            this.lblRecordingServerOfflineCount.Text = "";
            this.lblRecordingServerOfflineCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCamerasTile
            // 
            this.pnlCamerasTile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(212)))));
            this.pnlCamerasTile.Controls.Add(this.lblCamerasTitle);
            this.pnlCamerasTile.Controls.Add(this.lblCamerasTotal);
            this.pnlCamerasTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCamerasTile.Location = new System.Drawing.Point(0, 87);
            this.pnlCamerasTile.Name = "pnlCamerasTile";
            this.pnlCamerasTile.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.pnlCamerasTile.RootElement.EnableElementShadow = false;
            this.pnlCamerasTile.RootElement.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(222)))), ((int)(((byte)(225)))));
            this.pnlCamerasTile.RootElement.ShadowDepth = 2;
            this.pnlCamerasTile.Size = new System.Drawing.Size(265, 52);
            this.pnlCamerasTile.TabIndex = 21;
            this.pnlCamerasTile.ThemeName = "Office2013Light";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasTile.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasTile.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasTile.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(223)))), ((int)(((byte)(251)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasTile.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblCamerasTitle
            // 
            this.lblCamerasTitle.AutoSize = false;
            this.lblCamerasTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCamerasTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasTitle.ForeColor = System.Drawing.Color.White;
            this.lblCamerasTitle.Location = new System.Drawing.Point(80, 2);
            this.lblCamerasTitle.Name = "lblCamerasTitle";
            this.lblCamerasTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblCamerasTitle.Size = new System.Drawing.Size(185, 48);
            this.lblCamerasTitle.TabIndex = 20;
            this.lblCamerasTitle.Text = "Cameras";
            // 
            // lblCamerasTotal
            // 
            this.lblCamerasTotal.AutoSize = false;
            this.lblCamerasTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCamerasTotal.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasTotal.ForeColor = System.Drawing.Color.White;
            this.lblCamerasTotal.Location = new System.Drawing.Point(5, 2);
            this.lblCamerasTotal.Name = "lblCamerasTotal";
            this.lblCamerasTotal.Size = new System.Drawing.Size(75, 48);
            this.lblCamerasTotal.TabIndex = 19;
            this.lblCamerasTotal.Text = "";
            this.lblCamerasTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlServersTile
            // 
            this.pnlServersTile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(187)))), ((int)(((byte)(212)))));
            this.pnlServersTile.Controls.Add(this.lblServersTitle);
            this.pnlServersTile.Controls.Add(this.lblRecordingServersCount);
            this.pnlServersTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlServersTile.Location = new System.Drawing.Point(0, 35);
            this.pnlServersTile.Name = "pnlServersTile";
            this.pnlServersTile.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.pnlServersTile.RootElement.EnableElementShadow = false;
            this.pnlServersTile.RootElement.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(222)))), ((int)(((byte)(225)))));
            this.pnlServersTile.RootElement.ShadowDepth = 2;
            this.pnlServersTile.Size = new System.Drawing.Size(265, 52);
            this.pnlServersTile.TabIndex = 20;
            this.pnlServersTile.ThemeName = "Office2013Light";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersTile.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersTile.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersTile.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(223)))), ((int)(((byte)(251)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersTile.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblServersTitle
            // 
            this.lblServersTitle.AutoSize = false;
            this.lblServersTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblServersTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServersTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServersTitle.ForeColor = System.Drawing.Color.White;
            this.lblServersTitle.Location = new System.Drawing.Point(80, 2);
            this.lblServersTitle.Name = "lblServersTitle";
            this.lblServersTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblServersTitle.Size = new System.Drawing.Size(185, 48);
            this.lblServersTitle.TabIndex = 20;
            this.lblServersTitle.Text = "Recording Servers";
            // 
            // lblRecordingServersCount
            // 
            this.lblRecordingServersCount.AutoSize = false;
            this.lblRecordingServersCount.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordingServersCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRecordingServersCount.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecordingServersCount.ForeColor = System.Drawing.Color.White;
            this.lblRecordingServersCount.Location = new System.Drawing.Point(5, 2);
            this.lblRecordingServersCount.Name = "lblRecordingServersCount";
            this.lblRecordingServersCount.Size = new System.Drawing.Size(75, 48);
            this.lblRecordingServersCount.TabIndex = 19;
            this.lblRecordingServersCount.Text = "";
            this.lblRecordingServersCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusHeader
            // 
            this.lblStatusHeader.AutoSize = false;
            this.lblStatusHeader.BackColor = System.Drawing.Color.White;
            this.lblStatusHeader.Controls.Add(this.btnPower);
            this.lblStatusHeader.Controls.Add(this.lblStatus);
            this.lblStatusHeader.Controls.Add(this.lblStatusIcon);
            this.lblStatusHeader.Controls.Add(this.lblStatusSeparator);
            this.lblStatusHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatusHeader.Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusHeader.ForeColor = System.Drawing.Color.Black;
            this.lblStatusHeader.Location = new System.Drawing.Point(0, 0);
            this.lblStatusHeader.Name = "lblStatusHeader";
            this.lblStatusHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblStatusHeader.Size = new System.Drawing.Size(265, 35);
            this.lblStatusHeader.TabIndex = 18;
            this.lblStatusHeader.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.UI.RadLabelElement)(this.lblStatusHeader.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.UI.RadLabelElement)(this.lblStatusHeader.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblStatusHeader.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // btnPower
            // 
            this.btnPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.btnPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPower.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(81)))), ((int)(((byte)(137)))));
            this.btnPower.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnPower.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.btnPower.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPower.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPower.ForeColor = System.Drawing.Color.White;
            this.btnPower.Location = new System.Drawing.Point(150, 4);
            this.btnPower.Name = "btnPower";
            this.btnPower.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnPower.Size = new System.Drawing.Size(108, 25);
            this.btnPower.TabIndex = 18;
            this.btnPower.Text = "Start Monitoring";
            this.toolTip.SetToolTip(this.btnPower, "Start monitoring this site");
            this.btnPower.UseVisualStyleBackColor = false;
            this.btnPower.Click += new System.EventHandler(this.PowerButton_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(24, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(241, 32);
            this.lblStatus.TabIndex = 23;
            this.lblStatus.Text = "Standby";
            // 
            // lblStatusIcon
            // 
            this.lblStatusIcon.AutoSize = false;
            this.lblStatusIcon.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatusIcon.Font = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusIcon.ForeColor = System.Drawing.Color.LightGray;
            this.lblStatusIcon.Location = new System.Drawing.Point(0, 0);
            this.lblStatusIcon.Name = "lblStatusIcon";
            this.lblStatusIcon.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblStatusIcon.Size = new System.Drawing.Size(24, 32);
            this.lblStatusIcon.TabIndex = 27;
            this.lblStatusIcon.Text = "•";
            this.lblStatusIcon.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusSeparator
            // 
            this.lblStatusSeparator.AutoSize = false;
            this.lblStatusSeparator.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStatusSeparator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatusSeparator.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusSeparator.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatusSeparator.Location = new System.Drawing.Point(0, 32);
            this.lblStatusSeparator.Name = "lblStatusSeparator";
            this.lblStatusSeparator.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.lblStatusSeparator.Size = new System.Drawing.Size(265, 1);
            this.lblStatusSeparator.TabIndex = 21;
            this.lblStatusSeparator.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatusSeparator.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picLoading.Image = Properties.Resources.loading_sm_01;
            this.picLoading.Location = new System.Drawing.Point(3, 1);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(265, 252);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 40;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlOffline
            // 
            this.pnlOffline.BackColor = System.Drawing.Color.White;
            this.pnlOffline.Controls.Add(this.lblOutput);
            this.pnlOffline.Controls.Add(this.lblOfflineMessage);
            this.pnlOffline.Controls.Add(this.lblOfflineTitle);
            this.pnlOffline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOffline.Location = new System.Drawing.Point(3, 1);
            this.pnlOffline.Name = "pnlOffline";
            this.pnlOffline.Size = new System.Drawing.Size(265, 252);
            this.pnlOffline.TabIndex = 31;
            this.pnlOffline.Visible = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlOffline.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlOffline.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = false;
            this.lblOutput.Controls.Add(this.lblOfflineReason);
            this.lblOutput.Controls.Add(this.lblOfflineDateTime);
            this.lblOutput.Controls.Add(this.lblOfflineSince);
            this.lblOutput.Controls.Add(this.btnRestart);
            this.lblOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOutput.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.ForeColor = System.Drawing.Color.Gray;
            this.lblOutput.Location = new System.Drawing.Point(0, 46);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.lblOutput.Size = new System.Drawing.Size(265, 206);
            this.lblOutput.TabIndex = 31;
            this.lblOutput.Text = "Site is functional";
            this.lblOutput.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOfflineReason
            // 
            this.lblOfflineReason.AutoSize = false;
            this.lblOfflineReason.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfflineReason.ForeColor = System.Drawing.Color.DarkGray;
            this.lblOfflineReason.Location = new System.Drawing.Point(40, 41);
            this.lblOfflineReason.Name = "lblOfflineReason";
            this.lblOfflineReason.Size = new System.Drawing.Size(185, 19);
            this.lblOfflineReason.TabIndex = 909;
            this.lblOfflineReason.Text = "Connection lost";
            this.lblOfflineReason.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOfflineDateTime
            // 
            this.lblOfflineDateTime.AutoSize = false;
            this.lblOfflineDateTime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfflineDateTime.ForeColor = System.Drawing.Color.SlateGray;
            this.lblOfflineDateTime.Location = new System.Drawing.Point(40, 123);
            this.lblOfflineDateTime.Name = "lblOfflineDateTime";
            this.lblOfflineDateTime.Size = new System.Drawing.Size(185, 19);
            this.lblOfflineDateTime.TabIndex = 908;
            this.lblOfflineDateTime.Text = "Date";
            this.lblOfflineDateTime.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOfflineSince
            // 
            this.lblOfflineSince.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfflineSince.ForeColor = System.Drawing.Color.Gray;
            this.lblOfflineSince.Location = new System.Drawing.Point(102, 103);
            this.lblOfflineSince.Name = "lblOfflineSince";
            this.lblOfflineSince.Size = new System.Drawing.Size(64, 19);
            this.lblOfflineSince.TabIndex = 907;
            this.lblOfflineSince.Text = "Since";
            // 
            // btnRestart
            // 
            this.btnRestart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestart.BackColor = System.Drawing.Color.White;
            this.btnRestart.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.btnRestart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRestart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRestart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRestart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestart.ForeColor = System.Drawing.Color.SteelBlue;
            this.btnRestart.Location = new System.Drawing.Point(57, 153);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.Size = new System.Drawing.Size(150, 30);
            this.btnRestart.TabIndex = 906;
            this.btnRestart.Text = "Reset";
            this.btnRestart.UseVisualStyleBackColor = false;
            this.btnRestart.Click += new System.EventHandler(this.RestartButton_Click);
            // 
            // lblOfflineMessage
            // 
            this.lblOfflineMessage.AutoSize = false;
            this.lblOfflineMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOfflineMessage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfflineMessage.ForeColor = System.Drawing.Color.DimGray;
            this.lblOfflineMessage.Location = new System.Drawing.Point(0, 46);
            this.lblOfflineMessage.Name = "lblOfflineMessage";
            this.lblOfflineMessage.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblOfflineMessage.Size = new System.Drawing.Size(265, 206);
            this.lblOfflineMessage.TabIndex = 33;
            this.lblOfflineMessage.Text = "The site could not be reached.";
            this.lblOfflineMessage.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOfflineTitle
            // 
            this.lblOfflineTitle.AutoSize = false;
            this.lblOfflineTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOfflineTitle.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblOfflineTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblOfflineTitle.Location = new System.Drawing.Point(0, 0);
            this.lblOfflineTitle.Name = "lblOfflineTitle";
            this.lblOfflineTitle.Size = new System.Drawing.Size(265, 46);
            this.lblOfflineTitle.TabIndex = 32;
            this.lblOfflineTitle.Text = "Unknown";
            this.lblOfflineTitle.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // radRootElement
            // 
            this.radRootElement.Name = "radRootElement";
            this.radRootElement.StretchHorizontally = true;
            this.radRootElement.StretchVertically = true;
            // 
            // ManagedSiteMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlVideoHolder);
            this.Controls.Add(this.pnlActivityStatus);
            this.Name = "ManagedSiteMonitor";
            this.Size = new System.Drawing.Size(271, 290);
            ((System.ComponentModel.ISupportInitialize)(this.pnlActivityStatus)).EndInit();
            this.pnlActivityStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOpenSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlVideoHolder)).EndInit();
            this.pnlVideoHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlTicketContent)).EndInit();
            this.pnlTicketContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasOfflineTile)).EndInit();
            this.pnlCamerasOfflineTile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasOfflineTitle)).EndInit();
            this.lblCamerasOfflineTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLastState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasOfflineCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersOfflineTile)).EndInit();
            this.pnlServersOfflineTile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServersOfflineTitle)).EndInit();
            this.lblServersOfflineTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServerUpdated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordingServerOfflineCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasTile)).EndInit();
            this.pnlCamerasTile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersTile)).EndInit();
            this.pnlServersTile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServersTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRecordingServersCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusHeader)).EndInit();
            this.lblStatusHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOffline)).EndInit();
            this.pnlOffline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblOutput)).EndInit();
            this.lblOutput.ResumeLayout(false);
            this.lblOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineSince)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
