/*
 * Shows a dashboard of monitored sites: each standalone site gets a SiteLiveMonitor and each
 * managed site under a group gets a ManagedSiteMonitor, both added to one flow panel and named by
 * their Guid, so later lookups go by control name. Initialize stores the controller once and
 * subscribes to the messenger events; AddSite throws until that has happened. Four shared lists
 * tie the pieces together: standalone site ids, group-to-managed-site ids, connected managed
 * sites, and standalone sites reported offline. Each event handler updates one of these and then
 * recomputes the header counters, whose label writes go through Invoke. The export link builds an
 * Excel workbook on a background worker and offers to save it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controls.Global.Monitoring;
using ManagementToolbox.Controls.Global.Notifications;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Models.Site;
using Telerik.WinControls.UI;
using log4net;


namespace ManagementToolbox.Controls.Global
{

    public partial class GlobalOverview : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Upper bound for the counter labels; GetMachineCountString shows any count at or above it
        /// as "999+".
        /// </summary>
        private const int MaximumInspect = 999;

        /// <summary>
        /// Maps a group site id to the managed site ids shown under it. It is guarded by lock and
        /// read by the site count and by every add and remove path.
        /// </summary>
        private Dictionary<Guid, List<Guid>> _cameras;
        /// <summary>
        /// Standalone site ids. An id can appear more than once, one entry per AddSite call, so
        /// readers use Distinct.
        /// </summary>
        private List<Guid> _sitesIds;
        /// <summary>
        /// Managed site ids marked connected through AddMonitoringSite. Only these ids are
        /// consulted when counting offline sites, servers and cameras of managed sites.
        /// </summary>
        private List<Guid> _monitoringSites;
        /// <summary>
        /// Standalone sites reported offline by the messenger, each held once.
        /// </summary>
        private List<Guid> _holdingSites;

        /// <summary>
        /// Set once by Initialize; later calls to Initialize leave it unchanged.
        /// </summary>
        private IGlobalViewController _globalViewController;

        public GlobalOverview()
        {
            // The designer controls must exist before InitializeControls touches them below.
            this.InitializeComponent();

            _holdingSites = new List<Guid>();
            _monitoringSites = new List<Guid>();
            _cameras = new Dictionary<Guid, List<Guid>>();
            _sitesIds = new List<Guid>();

            this.InitializeControls();
        }

        public void Reset()
        {
        }

        public void Initialize(IGlobalViewController controller)
        {
            // This guard keeps the event subscriptions from being added twice, which would run
            // every handler twice per event.
            if (_globalViewController != null)
                return;
            _globalViewController = controller;

            _notificationCenter.Initialize(_globalViewController.Notifications);

            // Every handler ends in one of the Update methods, which write the labels through
            // Invoke.
            LiveStatusMessenger.CameraStateUpdatedEvent.LiveStatusChange += CameraStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.ServerStateUpdatedEvent.LiveStatusChange += ServerStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOnlineEvent.LiveStatusChange += SiteOnlineEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOfflineEvent.LiveStatusChange += SiteOfflineEvent_LiveStatusChange;

            ManagedSiteEventMessenger.SiteAdded.ControlUpdate += SiteAdded_ControlUpdate;
            ManagedSiteEventMessenger.SiteRemoved.ControlUpdate += SiteRemoved_ControlUpdate;

            LiveStatusMessenger.ManagedSiteConnected.LiveStatusChange += ManagedSiteConnected_LiveStatusChange;
            LiveStatusMessenger.ManagedSiteDisconnected.LiveStatusChange += ManagedSiteDisconnected_LiveStatusChange;
            LiveStatusMessenger.ManagedSiteOnline.LiveStatusChange += ManagedSiteOnline_LiveStatusChange;
            LiveStatusMessenger.ManagedSiteOffline.LiveStatusChange += ManagedSiteOffline_LiveStatusChange;

            LiveStatusMessenger.ManagedSiteServerOnline.LiveStatusChange += ManagedSiteServerOnline_LiveStatusChange;
            LiveStatusMessenger.ManagedSiteServerOffline.LiveStatusChange += ManagedSiteServerOffline_LiveStatusChange;

            LiveStatusMessenger.ManagedSiteCameraOnline.LiveStatusChange += ManagedSiteCameraOnline_LiveStatusChange;
            LiveStatusMessenger.ManagedSiteCameraOffline.LiveStatusChange += ManagedSiteCameraOffline_LiveStatusChange;
        }

        public void AddSite(Guid siteId)
        {
            // AddSite needs the controller for the site monitor and the site data, so it refuses
            // to run before Initialize.
            if (_globalViewController == null)
                throw new ArgumentNullException(nameof(_globalViewController));

            // These three calls clear any earlier record of this id as a managed site. They drop
            // it from the connected list and from every group list (an empty group id means search
            // all groups), then remove its ManagedSiteMonitor. The site is then shown once, as a
            // standalone monitor.
            AddMonitoringSite(siteId, false);

            SetCameraStatus(Guid.Empty, siteId, true);
            UpdateControlStatus(siteId);

            lock (_sitesIds)
            {
                // A repeated add records another entry but creates no second monitor. RemoveSite
                // takes entries away one at a time.
                if (_sitesIds.Contains(siteId))
                {
                    _sitesIds.Add(siteId);
                    UpdateServerSiteFlowContainer();
                    return;
                }

                var control = new SiteLiveMonitor();
                // DoubleBuffered is protected on Control, so it is set through reflection to turn
                // on double-buffered painting for the new monitor.
                typeof(SiteLiveMonitor).InvokeMember("DoubleBuffered",
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                    control, new object[] { true });
                control.Margin = new Padding(10);
                // The name is the key RemoveSite later uses through Controls[siteId.ToString()].
                control.Name = siteId.ToString();
                _pnlSiteContainer.Controls.Add(control);

                control.Initialize(siteId, _globalViewController.SiteMonitor);
                _sitesIds.Add(siteId);
            }

            UpdateServerSiteFlowContainer();
            UpdateLiveInformation();
        }

        public void RemoveSite(Guid siteId)
        {
            
            lock (_sitesIds)
            {
                // Only one entry is removed. Example: with entries {A, A}, one RemoveSite leaves
                // {A} and the monitor stays on the panel.
                _sitesIds.Remove(siteId);

                // Only once no entry for the id remains is the monitor reset and taken off the
                // panel.
                if (_sitesIds.All(c => !c.Equals(siteId)))
                {
                    var site = _pnlSiteContainer.Controls[siteId.ToString()] as SiteLiveMonitor;
                    if (site != null)
                    {
                        site.Reset();
                        _pnlSiteContainer.Controls.Remove(site);
                    }
                }
            }
            
            lock (_cameras)
            {
                // When the removed site is also a group, each managed site shown under it is taken
                // down as well.
                _cameras.TryGetValue(siteId, out var cameraIds);
                if (cameraIds != null)
                {
                    // A copy is needed because SetCameraStatus removes ids from cameraIds during
                    // the loop, and enumerating a list that changes throws.
                    var cameras = new List<Guid>(cameraIds);
                    foreach (var cameraId in cameras)
                    {
                        UpdateControlStatus(cameraId);
                        AddMonitoringSite(cameraId, false);
                        SetCameraStatus(siteId, cameraId, true);
                    }
                }
            }

            // If the removed site is itself a managed site of a parent in the controller data, it
            // returns to that parent's group as a ManagedSiteMonitor.
            var site2 = GetManagedSite(siteId);
            var parentId = site2?.DataSource?.ParentSourceId;
            if (parentId != null && parentId != Guid.Empty)
            {
                if (_globalViewController.Data.Sites.ContainsKey((Guid) parentId))
                {
                    if (_globalViewController.Data.Sites[(Guid) parentId].ManagedSites.ContainsKey(siteId))
                    {
                        AddSiteToSiteGroup((Guid) parentId, siteId);
                    }
                }
            }
            UpdateServerSiteFlowContainer();
            UpdateLiveInformation();
        }

        private ManagedSiteModel GetManagedSite(Guid siteId)
        {
            // Returns null unless the data has a site under siteId whose ManagedSites also holds
            // an entry keyed by that same siteId.
            ManagedSiteModel model = null;

            if (_globalViewController.Data.Sites.ContainsKey(siteId))
            {
                _globalViewController.Data.Sites[siteId].ManagedSites.TryGetValue(siteId, out var site);
                model = site;
            }
            return model;
        }

        private void SiteRemoved_ControlUpdate(object sender, ManagedSiteEventArgs e)
        {
            this.RemoveSiteFromSiteGroup(e.SiteId, e.ManagedSiteId);
        }

        private void SiteAdded_ControlUpdate(object sender, ManagedSiteEventArgs e)
        {
            // A managed site already shown as a standalone site is not also added to a group.
            if (_sitesIds.Contains(e.ManagedSiteId))
                return;

            this.AddSiteToSiteGroup(e.SiteId, e.ManagedSiteId);
        }

        private void AddSiteToSiteGroup(Guid siteId, Guid managedSiteId)
        {
            try
            {
                lock (_cameras)
                {
                    // Duplicate guard: a managed site already listed under this group keeps its
                    // existing monitor.
                    if (_cameras.ContainsKey(siteId))
                    {
                        if (_cameras[siteId].Contains(managedSiteId))
                        {
                            return;
                        }
                    }
                    // The mapping is recorded before the monitor is created, both under the
                    // _cameras lock, so the site count refreshed inside SetManagedSiteMonitor
                    // already includes this site.
                    this.SetCameraStatus(siteId, managedSiteId, false);
                   
                    SetManagedSiteMonitor(siteId, managedSiteId);
                }
               

            }
            catch (Exception e)
            {
                // Only the message is logged. If the failure came after the mapping was recorded,
                // the id stays in _cameras.
                Logger.Error($"[GlobalOverview ] [AddSiteToSiteGroup] [{managedSiteId}]");
                Logger.Error(e.Message);
            }
        }

        private void RemoveSiteFromSiteGroup(Guid siteId, Guid managedSiteId)
        {
            try
            {
                lock (_cameras)
                {
                    // Only managed sites listed under this group are torn down; any other pair
                    // returns with no change.
                    if (!_cameras.ContainsKey(siteId) || !_cameras[siteId].Contains(managedSiteId))
                        return;

                    // Data.Sites[siteId] throws when the site is missing from the data. The catch
                    // below then logs it, and the teardown steps after it are skipped.
                    if (_globalViewController.Data.Sites[siteId].ManagedSites.ContainsKey(managedSiteId))
                    {
                        _globalViewController.Data.Sites[siteId].ManagedSites[managedSiteId].Connected = false;
                    }

                    // The teardown runs in this order: the id stops counting as connected, leaves
                    // the group list, and then its monitor is removed and the counters are
                    // refreshed.
                    this.AddMonitoringSite(managedSiteId, false);
                    this.SetCameraStatus(siteId, managedSiteId, true);
                    this.UpdateControlStatus(managedSiteId);
                }
            }
            catch (Exception e)
            {
                Logger.Error($"[GlobalOverview ] [RemoveSiteFromSiteGroup] [{managedSiteId}]");
                Logger.Error(e.Message);
            }
        }

        private void SetManagedSiteMonitor(Guid siteId, Guid managedSiteId)
        {
            // AddSiteToSiteGroup's duplicate guard on _cameras is what keeps a second monitor with
            // the same name off the panel.
            var control = new ManagedSiteMonitor();
            {
                typeof(ManagedSiteMonitor).InvokeMember("DoubleBuffered",
                    System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                    control, new object[] { true });
                control.Margin = new Padding(10);
                control.Name = managedSiteId.ToString();
                _pnlSiteContainer.Controls.Add(control);

                // The monitor receives both the group id and its own id, plus the controller's
                // managed-site monitor.
                control.Initialize(siteId, managedSiteId, _globalViewController.ManagedSiteMonitor);
            }

            UpdateServerSiteFlowContainer();
            UpdateLiveInformation();
        }

        private void UpdateControlStatus(Guid managedSiteId)
        {
            // Passing false searches only the panel's direct children, matching the Guid name
            // given when the monitor was added.
            var controls = _pnlSiteContainer.Controls.Find(managedSiteId.ToString(), false);
            foreach (Control c in controls)
            {
                // Only ManagedSiteMonitor controls are removed, so a SiteLiveMonitor with the same
                // name stays.
                if (c is ManagedSiteMonitor control)
                {
                    // Cleanup runs before removal, and both run on the panel's thread through
                    // Invoke.
                    _pnlSiteContainer.Invoke((MethodInvoker) delegate
                    {
                        control.Cleanup();
                        _pnlSiteContainer.Controls.Remove(control);
                    });
                }
            }
            UpdateServerSiteFlowContainer();
            UpdateLiveInformation();
        }

        private void UpdateServerSiteFlowContainer()
        {
            _lblSiteCount.Invoke((MethodInvoker)delegate
            {
                int managedSiteCount;
                lock (_cameras)
                {
                    // Example: _sitesIds {A, A, B} and _cameras {A: [m1, m2], B: [m2]} give 2
                    // distinct sites plus 2 distinct managed sites, so the label reads "4 Sites".
                    managedSiteCount = _cameras.Values.SelectMany(c => c).Distinct().Count();
                }
                _lblSiteCount.Text = $"{_sitesIds.Distinct().Count() + managedSiteCount} Sites";
            });
        }

        private void SiteOnlineEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            // Remove leaves the list unchanged when the site was not held.
            _holdingSites.Remove(e.SiteId);
            UpdateLiveInformation();
        }

        private void SiteOfflineEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            // Each offline site is kept once, so repeated offline events do not inflate the
            // counter.
            if (_holdingSites.Any(c => c.Equals(e.SiteId)))
                return;

            _holdingSites.Add(e.SiteId);
            UpdateLiveInformation();
        }

        private void CameraStateUpdatedEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            UpdateCameraLiveInformation();
        }

        private void ServerStateUpdatedEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            UpdateServerLiveInformation();
        }

        private void AddMonitoringSite(Guid siteId, bool value)
        {
            // true adds the id once and false removes it, so repeating either call changes nothing
            // further.
            lock (_monitoringSites)
            {
                if (value)
                {
                    if (!_monitoringSites.Contains(siteId))
                    {
                        _monitoringSites.Add(siteId);
                    }
                }
                else
                {
                    _monitoringSites.Remove(siteId);
                }
            }
        }

        private void ManagedSiteConnected_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            this.AddMonitoringSite(e.ManagedSiteId, true);
            UpdateLiveInformation();
        }

        private void ManagedSiteDisconnected_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            this.AddMonitoringSite(e.ManagedSiteId, false);
            UpdateLiveInformation();
        }

        private void ManagedSiteOffline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            UpdateLiveInformation();
        }

        private void ManagedSiteOnline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            // Online notices for managed sites not in the connected list do not refresh the
            // counters.
            lock (_monitoringSites)
                if (!_monitoringSites.Any(c => c.Equals(e.ManagedSiteId)))
                    return;
            UpdateLiveInformation();
        }

        private void ManagedSiteServerOffline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            UpdateServerLiveInformation();
        }

        private void ManagedSiteServerOnline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            UpdateServerLiveInformation();
        }

        private void ManagedSiteCameraOffline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            UpdateCameraLiveInformation();
        }

        private void ManagedSiteCameraOnline_LiveStatusChange(object sender, ManagedSiteChangeEventArgs e)
        {
            UpdateCameraLiveInformation();
        }

        private void UpdateLiveInformation()
        {
            UpdateSiteLiveInformation();
            UpdateCameraLiveInformation();
            UpdateServerLiveInformation();
        }

        private void UpdateSiteLiveInformation()
        {
            _lblSiteDownCount.Invoke((MethodInvoker) delegate
            {
                // Sums standalone sites reported offline and managed monitors that are monitoring
                // but not online. Example: 2 held sites plus 1 such managed site shows "3" on a
                // red background.
                int liveOfflineSiteCount = _holdingSites.Count + GetOfflineManagedSiteCount();
                _lblSiteDownCount.Text = GetMachineCountString(liveOfflineSiteCount);
                _lblSiteDownCount.BackColor = liveOfflineSiteCount > 0 ? Color.IndianRed : Color.Transparent;
                // Counts up to 998 have at most three characters, so only "999+" is longer. The
                // label then switches to a 12 pt font.
                if (_lblSiteDownCount.Text.Length > 3)
                    _lblSiteDownCount.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            });
        }

        private void UpdateServerLiveInformation()
        {
            int liveNotRespondingServerCount = 0;

            // Servers of a managed site count only while its monitor reports the site online, so a
            // site that is down is not also counted server by server.
            lock (_monitoringSites)
            foreach (var monitoringSite in _monitoringSites)
            {
                var control = GetMonitoringSite(monitoringSite);
                if (control == null)
                    continue;
                if (!control.SiteOnline)
                    continue;
                liveNotRespondingServerCount += control.ServersOfflineCount();
            }

            // Standalone sites count only while their message link exists and reports connected.
            foreach (var siteId in _sitesIds.Distinct())
            {
                var site = _globalViewController.Data.Sites[siteId];
                if (site.MessageCommunication == null)
                    continue;
                if (site.MessageCommunication.IsConnected == false)
                    continue;
                // Clamped at zero so a responding count above the server total cannot subtract
                // from other sites. Example: 5 servers with 7 responding adds 0.
                var count = site.Servers.Count - site.ServersRespondingCount;
                if (count < 0)
                    count = 0;
                liveNotRespondingServerCount += count;
            }

            // The total is computed on the calling thread, and only the label writes are
            // marshalled to the UI thread.
            _lblServerDownCounter.Invoke((MethodInvoker) delegate
            {
                _lblServerDownCounter.Text = GetMachineCountString(liveNotRespondingServerCount);
                // The red highlight goes on the container panel here, while the site counter
                // colours its own label.
                _pnlServerDownCounterContainer.BackColor = liveNotRespondingServerCount > 0 ? Color.IndianRed : Color.Transparent;
                if (_lblServerDownCounter.Text.Length > 3)
                    _lblServerDownCounter.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            });
        }

        private void UpdateCameraLiveInformation()
        {
            var liveNotRespondingCameraCount = 0;
            
            lock (_monitoringSites)
            foreach (var monitoringSite in _monitoringSites)
            {
                var control = GetMonitoringSite(monitoringSite);
                // The same rule as for servers applies: cameras of a managed site count only while
                // the site is online.
                if (control != null)
                {
                    if (control.SiteOnline)
                        liveNotRespondingCameraCount += control.CamerasOfflineCount();
                }
            }
            

            foreach (var siteId in _sitesIds.Distinct())
            {
                var site = _globalViewController.Data.Sites[siteId];
                if (site.MessageCommunication == null)
                    continue;
                // A disconnected standalone site adds 0 rather than the length of its list of
                // cameras not responding.
                var count = site.MessageCommunication.IsConnected?site.CamerasNotRespondingList.Count:0;
                liveNotRespondingCameraCount += count;
            }
           
            _lblCamerasDownCounter.Invoke((MethodInvoker)delegate
            {
                _lblCamerasDownCounter.Text = GetMachineCountString(liveNotRespondingCameraCount);
                _pnlCameraDownCounterContainer.BackColor = liveNotRespondingCameraCount > 0 ? Color.IndianRed : Color.Transparent;
                if (_lblCamerasDownCounter.Text.Length > 3)
                    _lblCamerasDownCounter.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            });
        }

        private int GetOfflineManagedSiteCount()
        {
            int count = 0;
            lock (_monitoringSites)
            foreach (var monitoringSite in _monitoringSites)
            {
                var control = GetMonitoringSite(monitoringSite);
                // Monitors whose IsMonitoring is false are never counted as offline.
                if (control != null && control.IsMonitoring)
                {
                    if (!control.SiteOnline)
                        count++;
                }
            }
            return count;
        }

        private ManagedSiteMonitor GetMonitoringSite(Guid managedSiteId)
        {
            try
            {
                // Returns null both when no control has this name and when the named control is
                // not a ManagedSiteMonitor. Lookup errors are swallowed and also yield null.
                if (!_pnlSiteContainer.Controls.ContainsKey(managedSiteId.ToString()))
                    return null;
                return _pnlSiteContainer.Controls[managedSiteId.ToString()] as ManagedSiteMonitor;
            }
            catch (Exception)
            {
            }
            return null;
        }

        private void SetCameraStatus(Guid siteId, Guid cameraId, bool state)
        {
            lock (_cameras)
            {
                // state true removes cameraId from siteId's list; false adds it.
                if (state)
                {
                    // An empty siteId means "from whichever group holds it": the id is removed
                    // from every list and the method returns. If no group holds it, control falls
                    // through to a lookup under Guid.Empty.
                    if (siteId == Guid.Empty)
                    {
                        if (_cameras.Values.Any(c => c.Contains(cameraId)))
                        {
                            foreach (var keyValuePair in _cameras)
                            {
                                // Group keys stay in the map even when their list becomes empty.
                                var res = keyValuePair.Value.Remove(cameraId);
                            }
                            return;
                        }
                    }

                    if (_cameras.ContainsKey(siteId))
                    {
                        var res = _cameras[siteId].Remove(cameraId);
                    }
                }
                else
                {
                    // The group is created on first use, and the same id is never added twice to
                    // one list. Example: two calls with (G, m1, false) leave G: [m1].
                    if (!_cameras.ContainsKey(siteId))
                    {
                        _cameras.Add(siteId, new List<Guid>() { cameraId });
                    }
                    else
                    {
                        if (!_cameras[siteId].Contains(cameraId))
                        {
                            _cameras[siteId].Add(cameraId);
                        }
                    }
                }
            }
        }

        private string GetMachineCountString(int value)
        {
            // Example: 998 shows "998", while 999 and 5000 both show "999+".
            if (value < MaximumInspect)
            {
                return $"{value}";
            }
            else
            {
                return $"{MaximumInspect}+";
            }
        }

        private void OnClick(object sender, EventArgs e)
        {
            // Each click builds a new worker, so IsBusy is false here and every click starts its
            // own report build.
            var bw = new BackgroundWorker();
            try
            {
                bw.DoWork += ExportWorkerDoWork;
                bw.RunWorkerCompleted += ExportWorkerRunWorkerCompleted;

                if (!bw.IsBusy)
                    bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                bw?.CancelAsync();
                Logger.Error(ex);
            }
        }

        private void InitializeControls()
        {
            // DoubleBuffered is protected, so reflection sets it on the header, the flow panel and
            // the notification center. The notification center is reached through UserControl, the
            // type the property is looked up on.
            typeof(RadPanel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                _pnlHeader, new object[] { true });
            typeof(FlowLayoutPanel).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                _pnlSiteContainer, new object[] { true });
            typeof(UserControl).InvokeMember("DoubleBuffered",
                System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                _notificationCenter, new object[] { true });
        }

        private void ExportWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a thread-pool thread, and the workbook travels to the completed handler
            // through e.Result.
            e.Result = _globalViewController.Report.CreateReport();
        }

        private void ExportWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Because the worker was started from a click, this handler runs on the UI thread, so
            // the save dialog can be shown directly.
            Cursor = Cursors.Default;
            // A null result, or any result that is not a workbook, ends without a prompt.
            if (e.Result == null)
                return;
            
            if (e.Result is ClosedXML.Excel.XLWorkbook report)
            {
                // The default name embeds the current date and time in a form a file name can hold.
                var fileName = $"Management Toolbox Report {DateTime.Now:yyyyMMdd-HHmmss}";
                // CheckFileExists set to false lets the user type a new file name. AddExtension
                // with DefaultExt appends .xlsx when the name has no extension.
                _sfdExcelReport.CreatePrompt = false;
                _sfdExcelReport.AddExtension = true;
                _sfdExcelReport.DefaultExt = ".xlsx";
                _sfdExcelReport.Filter = "Excel Workbook (*.xlsx)|*.xlsx";
                _sfdExcelReport.CheckFileExists = false;
                _sfdExcelReport.FileName = fileName;

                if (_sfdExcelReport.ShowDialog(this) == DialogResult.OK)
                {
                    string path = _sfdExcelReport.FileName ?? "";

                    try
                    {
                        report.SaveAs(path);

                        // ShowAlert receives the saved path as its own argument, alongside the
                        // message text.
                        this.ShowAlert("Excel Report", $"Successfully created Management Toolbox report '{path}'", path, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
                    }
                    catch (OutOfMemoryException ex)
                    {
                        Logger.Error(ex);

                        // Running out of memory while saving gets its own message; every other
                        // save failure falls to the general handler below.
                        var dialogResult1 = this.ShowDialog("Out Of Memory", "There is not enough free memory on the client to generate a report. Shut off non-critical applications or switch to a machine with more memory.", NotificationType.MessageError);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);

                        var dialogResult2 = this.ShowDialog("Error",
                            "An error occurred while writing the excel report file to disk.",
                            NotificationType.MessageError);
                    }
                }
            }
        }
    }
}
