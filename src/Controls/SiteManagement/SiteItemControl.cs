/*
 * Shows one managed site as a card with its server address, account type, username and camera
 * count, plus edit and delete buttons. After Initialize, a BackgroundWorker may fetch a related
 * data source off the UI thread. Its completion fills the details and decides whether the site can
 * be managed. It then starts a chain of service-status workers that re-run themselves and refresh
 * the warning icon and tooltip. The buttons only raise events carrying the owning site id and the
 * data source's site id.
 */
using TaltaVo.API.Client;
using log4net;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Properties;
using ManagementToolbox.Providers.Utils;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ManagementToolbox.Controls.SiteManagement
{
    /// <summary>
    /// Initialize must be called once after construction, because LoadData dereferences the
    /// controller and data source it stores.
    /// </summary>
    public class SiteItemControl : UserControl
    {
        protected static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The server address is appended after this text and the next check text, each separated
        /// by a space.
        /// </summary>
        private const string RECONFIGURE = "Configuration does not match or site is unreachable by client.\r\nPlease reconfigure site or check connection to";
        private const string HOSTSERVICENOTRUNNING = "Boring Service Host service is not running.";
        private const string LIVESERVICENOTRUNNING = "Boring Live Monitoring service is not running.";
        private const string BOTHNOTRUNNING = "Boring Live Monitoring & Service Host background services are not running.";
        private const string PLEASECHECKSERVICE = "Please check service status on";

        #region Private Members

        private Guid m_SiteId;
        private ISiteItemController m_Controller;
        private MilestoneDataSourceResource m_DataSource;
        /// <summary>
        /// Filled on the worker thread by GetChildDataSource_WorkStart; it stays null when that
        /// lookup is skipped, and AppendChildSite treats null as a case of its own.
        /// </summary>
        private MilestoneDataSourceResource m_ParentDataSource;
        private int m_LicenseCount;
        private bool m_IsManageable;

        private ManagedSiteModel m_SiteModel;
        private ServiceStatus m_HostServiceStatus;
        private ServiceStatus m_LiveServiceStatus;
        /// <summary>
        /// Starts true and is rewritten by setTooltip on each poll; AppendChildSite reads it to
        /// decide whether a parentless site shows the parent strip.
        /// </summary>
        private bool m_IsWatcherActive = false;

        /// <summary>
        /// Delay each repeat status poll waits before completing, so after the first poll the
        /// checks run about every 30 seconds.
        /// </summary>
        private readonly TimeSpan m_EventWaitTime = new TimeSpan(0, 0, 30);

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// The edit/delete panel stays hidden until AppendChildSite runs, so the buttons cannot be
        /// used while loading. Both service statuses start as InvalidStatus.
        /// </summary>
        public SiteItemControl()
        {
            InitializeComponent();

            // resize control to default
            Height = 170;
            lblWarningOffline.Visible = false;
            pnlDisabled.Visible = false;

            // temp states
            m_IsManageable = true;
            m_IsWatcherActive = true;
            m_HostServiceStatus = ServiceStatus.InvalidStatus;
            m_LiveServiceStatus = ServiceStatus.InvalidStatus;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// m_SiteModel stays null when no managed entry matches the data source's site id. In that
        /// case the first status completion stops polling.
        /// </summary>
        public void Initialize(Guid siteId, ISiteItemController controller, MilestoneDataSourceResource dataSource, int licenseCount)
        {
            m_SiteId = siteId;
            m_Controller = controller;
            m_DataSource = dataSource;
            m_LicenseCount = licenseCount;

            m_Controller.Data.Sites[m_SiteId].ManagedSites.TryGetValue(m_DataSource.SiteId, out ManagedSiteModel siteModel);
            m_SiteModel = siteModel;

            LoadData();
        }

        #endregion Public Methods

        #region Methods

        /// <summary>
        /// Shows the progress image and starts one worker. Its completion handler runs
        /// AppendChildSite before ShowServiceStatus, so m_IsManageable is decided before setTooltip
        /// reads it.
        /// </summary>
        private void LoadData()
        {
            // Update Data
            lblSiteName.Text = m_DataSource.Name;

            // update progress
            ShowProgress(true);
            Logger.Info($"Connecting to Mobile Server [{m_DataSource.ServerAddress}] to retrieve child site...");

            BackgroundWorker worker = new BackgroundWorker();
            try
            {
                worker.DoWork += new DoWorkEventHandler(GetChildDataSource_WorkStart);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetChildDataSource_WorkCompleted);

                // A freshly created worker is never busy, so this always starts it.
                if (!worker.IsBusy) { worker.RunWorkerAsync(); }
            }
            catch (Exception ex)
            {
                worker.CancelAsync();
                ShowProgress(false);

                Logger.Error("Error while retrieving child site...");
                Logger.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// Each completion creates a new worker through ShowServiceStatus(true), so polling
        /// continues until a stop condition below is met. The first call passes false and completes
        /// without the 30-second wait.
        /// </summary>
        private void ShowServiceStatus(bool hardLoad)
        {
            BackgroundWorker worker = new BackgroundWorker();
            try
            {
                worker.DoWork += new DoWorkEventHandler((s, e) =>
                {
                    var hostServiceStatus = m_Controller.ServiceManager.GetStatus(m_SiteModel, ServiceTypeId.ServiceHost);
                    var liveServiceStatus = m_Controller.ServiceManager.GetStatus(m_SiteModel, ServiceTypeId.LiveMonitoring);

                    // Only repeat polls wait here, on the worker thread, which sets the polling
                    // interval.
                    if (hardLoad) { Task.Delay(m_EventWaitTime).Wait(); }
                });
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((s, e) =>
                {
                    // Polling stops once this control is disposed, no managed site model was
                    // found, or this site or its managed entry is gone from the controller data.
                    if (IsDisposed || Disposing) { return; }
                    m_Controller.Data.Sites.TryGetValue(m_SiteId, out SiteModel site);
                    if (site == null || m_SiteModel == null) { return; }
                    site.ManagedSites.TryGetValue(m_SiteModel.DataSource.SiteId, out ManagedSiteModel siteModel);
                    if (siteModel == null) { return; }
                    setTooltip();
                    ShowServiceStatus(true);
                });
                if (!worker.IsBusy) { worker.RunWorkerAsync(); }
            }
            catch (Exception ex)
            {
                worker.CancelAsync();
            }
        }

        /// <summary>
        /// pbProgressBar is docked to fill the same area as the body, so bringing it to front
        /// covers the details while loading.
        /// </summary>
        private void ShowProgress(bool show)
        {
            pbProgressBar.SendToBack();
            pbProgressBar.Visible = show;
            if (show) { pbProgressBar.BringToFront(); }
        }

        private void AppendChildSite()
        {
            pnlDisabled.Visible = true;
            lblMobileServer.Text = m_DataSource.ServerAddress.ToString();
            lblAccountType.Text = m_DataSource.IsBasicUser ? "Basic" : "Windows";
            lblUsername.Text = m_DataSource.Username;
            lblCameras.Text = StringFormatProvider.ToCultureFormatString(m_LicenseCount);
            // The check below groups as (another site with a parent but no fetched data source) OR
            // (a fetched data source whose ParentSourceId differs from this one's). Either case
            // marks the site unmanageable and shows the reconfigure warning.
            m_IsManageable = true;

            // Update Icon Visibility
            if (!m_DataSource.SiteId.Equals(m_SiteId) && m_DataSource.ParentSourceId != Guid.Empty && m_ParentDataSource == null ||
                m_ParentDataSource != null && !m_ParentDataSource.ParentSourceId.Equals(m_DataSource.ParentSourceId))
            {
                m_IsManageable = false;
                setTooltip();
                return;
            }

            // Parentless site: the strip is hidden while the watcher flag is true, which holds at
            // first load because the constructor sets it.
            if (m_DataSource.ParentSourceId == Guid.Empty)
            {
                pnlParentSite.Visible = !m_IsWatcherActive;
                return;
            }

            // The control's own site has the edit button hidden when it has a parent. It then
            // falls through to show the parent name.
            if (m_DataSource.SiteId.Equals(m_SiteId))
            {
                if (m_DataSource.ParentSourceId != Guid.Empty) { btnEditSite.Visible = false; }
            }

            // update info if parent
            lblParentSite.Text = m_DataSource.ParentName;
            pnlParentSite.Visible = true;
            Height = 180;
        }

        /// <summary>
        /// Runs on the UI thread from worker completions. Invoke targets pnlParentSite's thread,
        /// and any exception, such as from a null site model, is only logged.
        /// </summary>
        private void setTooltip()
        {
            try
            {
                if (!m_IsManageable)
                {
                    // disable user actions
                    pnlParentSite.Invoke(new MethodInvoker(() => { btnEditSite.Visible = false; }));
                    toolTip.SetToolTip(lblWarningOffline, $"{RECONFIGURE} {m_SiteModel.DataSource.ServerAddress}");
                    ShowNotTaltaVoel(true);
                    return;
                }

                // Only Running counts as up. Any other status, including InvalidStatus, counts as
                // not running.
                var hostServiceStatus = m_SiteModel.ServiceHostServiceStatus == ServiceStatus.Running;
                var liveMonitoringStatus = m_SiteModel.LiveMonitoringServiceStatus == ServiceStatus.Running;

                // Append Boring Services Failed Tootip
                string tooltipText = string.Empty;
                string plsCheck = $"{PLEASECHECKSERVICE} {m_SiteModel.DataSource.ServerAddress}";

                // Example: host Running, live Stopped gives LIVESERVICENOTRUNNING followed by the
                // check line with the server address.
                if (!hostServiceStatus && !liveMonitoringStatus) { tooltipText = $"{BOTHNOTRUNNING}\r\n{plsCheck}"; }
                else if (!hostServiceStatus) { tooltipText = $"{HOSTSERVICENOTRUNNING}\r\n{plsCheck}"; }
                else if (!liveMonitoringStatus) { tooltipText = $"{LIVESERVICENOTRUNNING}\r\n{plsCheck}"; }

                // Any stopped service clears the watcher flag and shows the warning. If both run,
                // the flag is set and the warning hidden.
                if (!hostServiceStatus || !liveMonitoringStatus)
                {
                    m_IsWatcherActive = false;
                    pnlParentSite.Invoke(new MethodInvoker(() => { toolTip.SetToolTip(lblWarningOffline, tooltipText); }));

                    ShowNotTaltaVoel(true);
                    return;
                }

                // Hide Services Status Label
                m_IsWatcherActive = true;
                ShowNotTaltaVoel(false);
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// The parent strip shows when the site has a parent or a warning must show. The parent
        /// labels only show when a parent exists, so a parentless site with a warning shows just
        /// the icon.
        /// </summary>
        private void ShowNotTaltaVoel(bool show)
        {
            try
            {
                pnlParentSite.Invoke(new MethodInvoker(() =>
                {
                    var hasParent = m_DataSource.ParentSourceId != Guid.Empty;
                    lblParentSite.Visible = hasParent;
                    lblParentSiteTitle.Visible = hasParent;
                    lblParentSite.Text = m_DataSource.ParentName;
                    pnlParentSite.Visible = (m_DataSource.ParentSourceId != Guid.Empty) | show;
                    // The card's outer border turns IndianRed while the warning shows and returns
                    // to SkyBlue otherwise.
                    lblWarningOffline.Visible = show;
                    ((Telerik.WinControls.Primitives.BorderPrimitive)pnlContainer.GetChildAt(0).GetChildAt(1)).ForeColor = show ? Color.IndianRed : Color.SkyBlue;
                    Height = 180;
                }));
            }
            catch (Exception ex) { Logger.Error(ex.Message); }
        }

        /// <summary>
        /// Only raises the event. Removing the site is left to its subscribers.
        /// </summary>
        private void btnDeleteSite_Click(object sender, EventArgs e)
        {
            ManagedSiteEventMessenger.RaiseDeleteSiteEvent(new ManagedSiteEventArgs(m_SiteId, m_DataSource.SiteId));
        }

        private void btnEditSite_Click(object sender, EventArgs e)
        {
            ManagedSiteEventMessenger.RaiseEditSiteEvent(new ManagedSiteEventArgs(m_SiteId, m_DataSource.SiteId));
        }
        #endregion Methods

        #region BackgroundWorker Events

        /// <summary>
        /// Runs off the UI thread and touches no controls. The result of GetChildDataSource is
        /// stored as the parent data source, and only for another site that has a parent.
        /// </summary>
        private void GetChildDataSource_WorkStart(object sender, DoWorkEventArgs e)
        {
            if (!m_DataSource.SiteId.Equals(m_SiteId) && m_DataSource.ParentSourceId != Guid.Empty)
            {
                m_ParentDataSource = m_Controller.DataSource.GetChildDataSource(m_DataSource);
            }

        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes. It logs success even when the worker's
        /// lookup threw, because e.Error is not checked.
        /// </summary>
        private void GetChildDataSource_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hide Progress Indicator
            ShowProgress(false);

            // Load Additional Site Info
            AppendChildSite();

            // Success!
            ShowServiceStatus(false);
            Logger.Info($"Mobile Server [{m_DataSource.ServerAddress}] retrieved successfully...");
        }
        #endregion BackgroundWorker Events

        #region Component Designer generated code

        /// <summary>
        /// Owns the toolTip component, which Dispose releases along with the container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the card: a header with the site name and the edit/delete panel, and a body with
        /// a top parent strip holding the warning icon and a details grid. A progress image
        /// overlays the body.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlBody = new Telerik.WinControls.UI.RadPanel();
            this.pnlDetails = new Telerik.WinControls.UI.RadPanel();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblMobileServerTitle = new System.Windows.Forms.Label();
            this.lblMobileServer = new System.Windows.Forms.Label();
            this.lblCameras = new System.Windows.Forms.Label();
            this.lblUsernameTitle = new System.Windows.Forms.Label();
            this.lblCamerasTitle = new System.Windows.Forms.Label();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblAccountTypeTitle = new System.Windows.Forms.Label();
            this.pnlParentSite = new Telerik.WinControls.UI.RadPanel();
            this.lblWarningOffline = new System.Windows.Forms.Label();
            this.lblParentSite = new System.Windows.Forms.Label();
            this.lblParentSiteTitle = new System.Windows.Forms.Label();
            this.pnlDisabled = new Telerik.WinControls.UI.RadPanel();
            this.btnDeleteSite = new System.Windows.Forms.Button();
            this.btnEditSite = new System.Windows.Forms.Button();
            this.pnlContainer = new Telerik.WinControls.UI.RadPanel();
            this.pbProgressBar = new System.Windows.Forms.PictureBox();
            this.pnlHeader = new Telerik.WinControls.UI.RadPanel();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).BeginInit();
            this.pnlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).BeginInit();
            this.pnlDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParentSite)).BeginInit();
            this.pnlParentSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDisabled)).BeginInit();
            this.pnlDisabled.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlDetails);
            this.pnlBody.Controls.Add(this.pnlParentSite);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(1, 45);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlBody.Size = new System.Drawing.Size(371, 134);
            this.pnlBody.TabIndex = 154;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlBody.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).TopWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlBody.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // pnlDetails
            // 
            this.pnlDetails.Controls.Add(this.lblUsername);
            this.pnlDetails.Controls.Add(this.lblMobileServerTitle);
            this.pnlDetails.Controls.Add(this.lblMobileServer);
            this.pnlDetails.Controls.Add(this.lblCameras);
            this.pnlDetails.Controls.Add(this.lblUsernameTitle);
            this.pnlDetails.Controls.Add(this.lblCamerasTitle);
            this.pnlDetails.Controls.Add(this.lblAccountType);
            this.pnlDetails.Controls.Add(this.lblAccountTypeTitle);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetails.Location = new System.Drawing.Point(0, 26);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(371, 107);
            this.pnlDetails.TabIndex = 164;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlDetails.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoEllipsis = true;
            this.lblUsername.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.ForeColor = System.Drawing.Color.Gray;
            this.lblUsername.Location = new System.Drawing.Point(7, 76);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(218, 17);
            this.lblUsername.TabIndex = 158;
            this.lblUsername.Text = "username";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMobileServerTitle
            // 
            this.lblMobileServerTitle.AutoSize = true;
            this.lblMobileServerTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileServerTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(125)))), ((int)(((byte)(173)))));
            this.lblMobileServerTitle.Location = new System.Drawing.Point(7, 8);
            this.lblMobileServerTitle.Name = "lblMobileServerTitle";
            this.lblMobileServerTitle.Size = new System.Drawing.Size(97, 17);
            this.lblMobileServerTitle.TabIndex = 149;
            this.lblMobileServerTitle.Text = "Mobile Server";
            // 
            // lblMobileServer
            // 
            this.lblMobileServer.AutoEllipsis = true;
            this.lblMobileServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileServer.ForeColor = System.Drawing.Color.Gray;
            this.lblMobileServer.Location = new System.Drawing.Point(7, 28);
            this.lblMobileServer.Name = "lblMobileServer";
            this.lblMobileServer.Size = new System.Drawing.Size(208, 17);
            this.lblMobileServer.TabIndex = 150;
            this.lblMobileServer.Text = "server address";
            this.lblMobileServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCameras
            // 
            this.lblCameras.AutoSize = true;
            this.lblCameras.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameras.ForeColor = System.Drawing.Color.Gray;
            this.lblCameras.Location = new System.Drawing.Point(231, 76);
            this.lblCameras.Name = "lblCameras";
            this.lblCameras.Size = new System.Drawing.Size(39, 17);
            this.lblCameras.TabIndex = 157;
            this.lblCameras.Text = "0";
            this.lblCameras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsernameTitle
            // 
            this.lblUsernameTitle.AutoSize = true;
            this.lblUsernameTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsernameTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(125)))), ((int)(((byte)(173)))));
            this.lblUsernameTitle.Location = new System.Drawing.Point(7, 56);
            this.lblUsernameTitle.Name = "lblUsernameTitle";
            this.lblUsernameTitle.Size = new System.Drawing.Size(67, 17);
            this.lblUsernameTitle.TabIndex = 152;
            this.lblUsernameTitle.Text = "Username";
            // 
            // lblCamerasTitle
            // 
            this.lblCamerasTitle.AutoSize = true;
            this.lblCamerasTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(125)))), ((int)(((byte)(173)))));
            this.lblCamerasTitle.Location = new System.Drawing.Point(231, 56);
            this.lblCamerasTitle.Name = "lblCamerasTitle";
            this.lblCamerasTitle.Size = new System.Drawing.Size(88, 17);
            this.lblCamerasTitle.TabIndex = 156;
            this.lblCamerasTitle.Text = "Cameras";
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountType.ForeColor = System.Drawing.Color.Gray;
            this.lblAccountType.Location = new System.Drawing.Point(231, 28);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(61, 17);
            this.lblAccountType.TabIndex = 155;
            this.lblAccountType.Text = "Windows";
            this.lblAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAccountTypeTitle
            // 
            this.lblAccountTypeTitle.AutoSize = true;
            this.lblAccountTypeTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountTypeTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(125)))), ((int)(((byte)(173)))));
            this.lblAccountTypeTitle.Location = new System.Drawing.Point(231, 8);
            this.lblAccountTypeTitle.Name = "lblAccountTypeTitle";
            this.lblAccountTypeTitle.Size = new System.Drawing.Size(121, 17);
            this.lblAccountTypeTitle.TabIndex = 154;
            this.lblAccountTypeTitle.Text = "Account Type";
            // 
            // pnlParentSite
            // 
            this.pnlParentSite.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlParentSite.Controls.Add(this.lblWarningOffline);
            this.pnlParentSite.Controls.Add(this.lblParentSite);
            this.pnlParentSite.Controls.Add(this.lblParentSiteTitle);
            this.pnlParentSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlParentSite.Location = new System.Drawing.Point(0, 1);
            this.pnlParentSite.Name = "pnlParentSite";
            this.pnlParentSite.Size = new System.Drawing.Size(371, 25);
            this.pnlParentSite.TabIndex = 163;
            this.pnlParentSite.Visible = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlParentSite.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // lblWarningOffline
            // 
            this.lblWarningOffline.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblWarningOffline.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarningOffline.ForeColor = System.Drawing.Color.Red;
            this.lblWarningOffline.Location = new System.Drawing.Point(337, 0);
            this.lblWarningOffline.Name = "lblWarningOffline";
            this.lblWarningOffline.Size = new System.Drawing.Size(34, 25);
            this.lblWarningOffline.TabIndex = 161;
            this.lblWarningOffline.Text = "\u26A0";
            this.lblWarningOffline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblWarningOffline, "Background services are not running.");
            this.lblWarningOffline.Visible = false;
            // 
            // lblParentSite
            // 
            this.lblParentSite.AutoSize = true;
            this.lblParentSite.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParentSite.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblParentSite.Location = new System.Drawing.Point(90, 3);
            this.lblParentSite.Name = "lblParentSite";
            this.lblParentSite.Size = new System.Drawing.Size(109, 17);
            this.lblParentSite.TabIndex = 160;
            this.lblParentSite.Text = "Parent Site Name";
            this.lblParentSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblParentSiteTitle
            // 
            this.lblParentSiteTitle.AutoSize = true;
            this.lblParentSiteTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParentSiteTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblParentSiteTitle.Location = new System.Drawing.Point(5, 3);
            this.lblParentSiteTitle.Name = "lblParentSiteTitle";
            this.lblParentSiteTitle.Size = new System.Drawing.Size(85, 17);
            this.lblParentSiteTitle.TabIndex = 159;
            this.lblParentSiteTitle.Text = "Parent Site:";
            this.lblParentSiteTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDisabled
            // 
            this.pnlDisabled.BackColor = System.Drawing.Color.White;
            this.pnlDisabled.Controls.Add(this.btnDeleteSite);
            this.pnlDisabled.Controls.Add(this.btnEditSite);
            this.pnlDisabled.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDisabled.Location = new System.Drawing.Point(302, 0);
            this.pnlDisabled.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDisabled.Name = "pnlDisabled";
            this.pnlDisabled.Size = new System.Drawing.Size(69, 40);
            this.pnlDisabled.TabIndex = 155;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlDisabled.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlDisabled.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // btnDeleteSite
            // 
            this.btnDeleteSite.BackColor = System.Drawing.Color.White;
            this.btnDeleteSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDeleteSite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeleteSite.FlatAppearance.BorderSize = 0;
            this.btnDeleteSite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDeleteSite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.MistyRose;
            this.btnDeleteSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSite.Font = new System.Drawing.Font("Segoe MDL2 Assets", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteSite.ForeColor = System.Drawing.Color.Salmon;
            this.btnDeleteSite.Location = new System.Drawing.Point(1, 0);
            this.btnDeleteSite.Name = "btnDeleteSite";
            this.btnDeleteSite.Size = new System.Drawing.Size(34, 40);
            this.btnDeleteSite.TabIndex = 101;
            this.btnDeleteSite.Text = "\u2715";
            this.toolTip.SetToolTip(this.btnDeleteSite, "Delete Site");
            this.btnDeleteSite.UseVisualStyleBackColor = false;
            this.btnDeleteSite.Click += new System.EventHandler(this.btnDeleteSite_Click);
            // 
            // btnEditSite
            // 
            this.btnEditSite.BackColor = System.Drawing.Color.White;
            this.btnEditSite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEditSite.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEditSite.FlatAppearance.BorderSize = 0;
            this.btnEditSite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnEditSite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnEditSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditSite.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditSite.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnEditSite.Location = new System.Drawing.Point(35, 0);
            this.btnEditSite.Name = "btnEditSite";
            this.btnEditSite.Size = new System.Drawing.Size(34, 40);
            this.btnEditSite.TabIndex = 17;
            this.btnEditSite.Text = "\u270E";
            this.toolTip.SetToolTip(this.btnEditSite, "Edit Site");
            this.btnEditSite.UseVisualStyleBackColor = false;
            this.btnEditSite.Click += new System.EventHandler(this.btnEditSite_Click);
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.pbProgressBar);
            this.pnlContainer.Controls.Add(this.pnlBody);
            this.pnlContainer.Controls.Add(this.pnlHeader);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Padding = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.pnlContainer.RootElement.EnableElementShadow = false;
            this.pnlContainer.RootElement.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.pnlContainer.RootElement.ShadowDepth = 0;
            this.pnlContainer.Size = new System.Drawing.Size(373, 184);
            this.pnlContainer.TabIndex = 156;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlContainer.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1, 5, 1, 5);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlContainer.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // pbProgressBar
            // 
            this.pbProgressBar.BackColor = System.Drawing.Color.Transparent;
            this.pbProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbProgressBar.Image = Resources.loading_sm_01;
            this.pbProgressBar.Location = new System.Drawing.Point(1, 45);
            this.pbProgressBar.Name = "pbProgressBar";
            this.pbProgressBar.Size = new System.Drawing.Size(371, 134);
            this.pbProgressBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbProgressBar.TabIndex = 159;
            this.pbProgressBar.TabStop = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblSiteName);
            this.pnlHeader.Controls.Add(this.pnlDisabled);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(1, 5);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(371, 40);
            this.pnlHeader.TabIndex = 158;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlHeader.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlHeader.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlHeader.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // lblSiteName
            // 
            this.lblSiteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiteName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteName.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblSiteName.Location = new System.Drawing.Point(0, 0);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Padding = new System.Windows.Forms.Padding(3, 0, 0, 5);
            this.lblSiteName.Size = new System.Drawing.Size(302, 40);
            this.lblSiteName.TabIndex = 156;
            this.lblSiteName.Text = "Site Name";
            this.lblSiteName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SiteItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlContainer);
            this.Name = "SiteItemControl";
            this.Size = new System.Drawing.Size(373, 184);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBody)).EndInit();
            this.pnlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlDetails)).EndInit();
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlParentSite)).EndInit();
            this.pnlParentSite.ResumeLayout(false);
            this.pnlParentSite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDisabled)).EndInit();
            this.pnlDisabled.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadPanel pnlBody;
        private System.Windows.Forms.Label lblMobileServerTitle;
        private Telerik.WinControls.UI.RadPanel pnlDisabled;
        private System.Windows.Forms.Label lblMobileServer;
        private System.Windows.Forms.Button btnEditSite;
        private Telerik.WinControls.UI.RadPanel pnlContainer;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.Label lblAccountTypeTitle;
        private System.Windows.Forms.Label lblUsernameTitle;
        private System.Windows.Forms.Label lblCameras;
        private System.Windows.Forms.Label lblCamerasTitle;
        private System.Windows.Forms.Label lblParentSiteTitle;
        private Telerik.WinControls.UI.RadPanel pnlDetails;
        private Telerik.WinControls.UI.RadPanel pnlParentSite;
        private System.Windows.Forms.Label lblParentSite;
        private System.Windows.Forms.Button btnDeleteSite;
        private System.Windows.Forms.ToolTip toolTip;
        private Telerik.WinControls.UI.RadPanel pnlHeader;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblWarningOffline;
        /// <summary>
        /// Placed at the same location and size as pnlBody (371x134 at 1,45), which the overlay in
        /// ShowProgress relies on.
        /// </summary>
        private System.Windows.Forms.PictureBox pbProgressBar;

        #endregion Component Designer generated code
    }

}
