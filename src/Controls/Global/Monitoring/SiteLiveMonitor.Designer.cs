using System;
using System.Drawing;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Events;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Utils;
using VideoOS.Platform.Live;
using Telerik.WinControls;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Telerik.WinControls.UI;
using log4net;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Proxy.Alarm;
using VideoOS.Platform.UI;

namespace ManagementToolbox.Controls.Global.Monitoring
{
    public class SiteLiveMonitor : UserControl
    {
        const string UNABLE_TO_ESTABLISH_CONNECTION_WITH_EVENTSERVERMESSAGECOMMUNICATION_SERVICE = "Unable to establish connection with EventServer MessageCommunication Service";
        protected readonly ILog Logger = LogManager.GetLogger(typeof(SiteLiveMonitor));
        #region ..PRIVATE..
        private Guid _siteId;
        private int _notProvidingVideoThresholdSeconds;
        private string _cameraCountMessageTemplate = "Cameras not providing video live for more than {0} seconds";
        private bool _serverMonitored = false;
        private bool _cameraMonitored = false;
        private bool _isSiteConnected = false;
        private ISiteLiveMonitorController _controller;
        #endregion

        #region ..CONSTRUCTOR..
        public SiteLiveMonitor()
        {
            InitializeComponent();
            typeof(RadPanel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
                                         System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                              mainPagePanel, new object[] { true });
            typeof(RadPanel).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.SetProperty |
                                         System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                              lblDetails, new object[] { true });
        }
        #endregion

        #region ..PUBLIC..
        public void Initialize(Guid siteId, ISiteLiveMonitorController controller)
        {
            this._controller = controller;
            _siteId = siteId;
            LiveStatusMessenger.CameraStateUpdatedEvent.LiveStatusChange +=
                CameraStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.ServerStateUpdatedEvent.LiveStatusChange +=
                ServerStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOnlineEvent.LiveStatusChange +=
                SiteOnlineEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOfflineEvent.LiveStatusChange +=
                SiteOfflineEvent_LiveStatusChange;
            BoringEventMessenger.SettingsChanged.TaskComplete +=
                SettingsChanged_TaskComplete;
            _notProvidingVideoThresholdSeconds = _controller.Settings.Config.NotProvidingVideoThresholdSeconds;
            lblNotProvidingLive.Text =
                string.Format(_cameraCountMessageTemplate, _notProvidingVideoThresholdSeconds);
            lblSiteName.Text = _controller.Data.Sites[_siteId].Name;
            mainPagePanel.BringToFront();
        }
        public void Reset()
        {
            _siteId = Guid.Empty;
            LiveStatusMessenger.CameraStateUpdatedEvent.LiveStatusChange -=
                CameraStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.ServerStateUpdatedEvent.LiveStatusChange -=
                ServerStateUpdatedEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOnlineEvent.LiveStatusChange -=
                SiteOnlineEvent_LiveStatusChange;
            LiveStatusMessenger.SiteOfflineEvent.LiveStatusChange -=
                SiteOfflineEvent_LiveStatusChange;
            BoringEventMessenger.SettingsChanged.TaskComplete -=
                SettingsChanged_TaskComplete;
        }
        #endregion

        #region EVENTS

        void SettingsChanged_TaskComplete(object sender, EventArgs e)
        {
            // refresh settings as they may have been changed elsewhere
            _notProvidingVideoThresholdSeconds = _controller.Settings.Config.NotProvidingVideoThresholdSeconds;
            if (!this.IsHandleCreated)
                return;
            var lblNotLive = this.lblNotProvidingLive as Control;
            if (lblNotLive == null)
                return;
            lblNotLive.Invoke(new System.Windows.Forms.MethodInvoker(() => lblNotProvidingLive.Text =
                string.Format(_cameraCountMessageTemplate, _notProvidingVideoThresholdSeconds)));
        }

        void SiteOnlineEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            if (!e.SiteId.Equals(_siteId))
                return;
            _isSiteConnected = true;
            UpdateSiteStatusMonitor(e);
        }

        void SiteOfflineEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            if (!e.SiteId.Equals(_siteId))
                return;
            _isSiteConnected = false;
            UpdateSiteStatusMonitor(e);
        }

        void CameraStateUpdatedEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            if (!e.SiteId.Equals(_siteId))
                return;
            SetCameraStateInConfigSections();
        }

        void ServerStateUpdatedEvent_LiveStatusChange(object sender, LiveStatusChangeEventArgs e)
        {
            if (!e.SiteId.Equals(_siteId))
                return;
            SetServerStateInConfigSections();
        }

        #endregion

        #region ..PRIVATE..
        private void SetServerStateInConfigSections()
        {
            try
            {
                var mgmtSite = _controller.Data.Sites[_siteId];
                _serverMonitored = true;

                UpdateSiteStatusMonitor();

                lblServerNotRespondingCount.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    lblServerRespondingCount.Text = mgmtSite.ServersRespondingCount.ToString();
                    var notRespondingCount = mgmtSite.Servers.Count - mgmtSite.ServersRespondingCount;
                    if (notRespondingCount < 0)
                        notRespondingCount = 0;
                    lblServerNotRespondingCount.Text = notRespondingCount.ToString();
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void SetCameraStateInConfigSections()
        {
            try
            {
                var mgmtSite = _controller.Data.Sites[_siteId];
                _cameraMonitored = true;
                UpdateSiteStatusMonitor();

                lblCamerasRespondingCount.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    lblCamerasRespondingCount.Text = ManagementToolbox.Providers.Utils.StringFormatProvider.
                                              ToCultureFormatString(mgmtSite.CamerasRespondingCount);
                }));

                lblNotProvidingCount.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    var count = mgmtSite.CamerasNotRespondingList.Count;
                    lblNotProvidingCount.Text = ManagementToolbox.Providers.Utils.StringFormatProvider.
                                                      ToCultureFormatString(count);
                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void UpdateSiteStatusMonitor()
        {

            if (!_cameraMonitored || !_serverMonitored)
                return;
            try
            {

                var site = _controller.Data.Sites[_siteId];
                if (site.MessageCommunication == null || !site.MessageCommunication.IsConnected)
                {
                    RadPanel1.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        this.RadPanel1.BackColor = Color.FromArgb(111, 121, 138);
                        // unable to connect to Message communication, lets just say it's offline
                        lblCommunicationStatus.ForeColor = Color.LightGray;
                        lblSiteAvailability.Text = "Offline";
                        lblCounts.Text = UNABLE_TO_ESTABLISH_CONNECTION_WITH_EVENTSERVERMESSAGECOMMUNICATION_SERVICE;
                    }));
                    return;
                }
                lblCommunicationStatus.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    lblCommunicationStatus.ForeColor = Color.Red;
                    lblSiteAvailability.Text = "Online";
                }));
                try
                {
                    RadPanel1.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        if (site.CamerasNotRespondingList.Count == 0 &&
                            site.ServersNotRespondingList.Count == 0)
                            this.RadPanel1.BackColor = Color.FromArgb(139, 194, 74);
                        else
                            this.RadPanel1.BackColor = Color.FromArgb(225, 96, 100);
                    }));
                }
                catch
                {
                    // ignored
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void UpdateSiteStatusMonitor(LiveStatusChangeEventArgs e)
        {
            try
            {
                var mgmtSite = _controller.Data.Sites[_siteId];
                var connected = mgmtSite.MessageCommunication != null && mgmtSite.MessageCommunication.IsConnected;

                lblDetails.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.lblCommunicationStatus.ForeColor = connected ? Color.Red : Color.LightGray;
                    this.lblSiteAvailability.Text = connected ? "Online" : "Offline";
                    this.lblDetails.Visible = !connected;
                    this.lblCounts.Text = UNABLE_TO_ESTABLISH_CONNECTION_WITH_EVENTSERVERMESSAGECOMMUNICATION_SERVICE;
                    this.lblCounts.BringToFront();
                    if (connected)
                    {
                        this.mainPagePanel.BringToFront();
                        return;
                    }
                    this.RadPanel1.BackColor = Color.FromArgb(111, 121, 138);
                    if (!string.IsNullOrEmpty(e.Message))
                    {
                        lblError.Text = e.Message;
                        lblError.BringToFront();
                    }

                    lblDetails.BringToFront();
                    this.pbLoading.Visible = false;

                }));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                UpdateSiteStatusMonitor();
            }
        }

        private void lblNavigateForameraDetails_Click(object sender, EventArgs e)
        {
            BoringTabMessenger.RaiseOpenTab(new BoringTabEventArgs(_siteId));
        }

        private void lblNavigateForameraDetails_Click_1(object sender, EventArgs e)
        {

        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.UI.RadPanel RadPanel1;
        private Telerik.WinControls.UI.RadLabel lblSiteName;
        private Telerik.WinControls.UI.RadPanel mainPagePanel;
        private System.Windows.Forms.PictureBox pbLoading;
        private Telerik.WinControls.UI.RadPanel pnlCounts;
        private Telerik.WinControls.UI.RadPanel pnlNotProvidingLive;
        private Telerik.WinControls.UI.RadLabel lblNotProvidingTitle;
        private Telerik.WinControls.UI.RadLabel lblNotProvidingLive;
        private Telerik.WinControls.UI.RadLabel lblNotProvidingCount;
        private Telerik.WinControls.UI.RadPanel pnlServersNotResponding;
        private Telerik.WinControls.UI.RadLabel lblServerNotRespondingTitle;
        private Telerik.WinControls.UI.RadLabel lblServerNotRespondingCount;
        private Telerik.WinControls.UI.RadPanel pnlCamerasResponding;
        private Telerik.WinControls.UI.RadLabel lblCamerasRespondingTitle;
        private Telerik.WinControls.UI.RadLabel lblCamerasRespondingCount;
        private Telerik.WinControls.UI.RadPanel pnlServersResponding;
        private Telerik.WinControls.UI.RadLabel lblServerRespondingTitle;
        private Telerik.WinControls.UI.RadLabel lblServerRespondingCount;
        private Telerik.WinControls.UI.RadLabel lblSiteStatus;
        private Telerik.WinControls.UI.RadLabel lblSiteAvailability;
        private Telerik.WinControls.UI.RadLabel lblCommunicationStatus;
        private Telerik.WinControls.UI.RadLabel lblStatusFooter;
        private Telerik.WinControls.UI.RadLabel lblNavigateForCameraDetails;
        private Telerik.WinControls.RootRadElement rootRadElement;
        private Telerik.WinControls.UI.RadPanel lblDetails;
        private Telerik.WinControls.UI.RadLabel lblOfflineTitle;
        private Telerik.WinControls.UI.RadLabel lblCounts;
        private Telerik.WinControls.UI.RadLabel lblError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.RadPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.lblSiteName = new Telerik.WinControls.UI.RadLabel();
            this.lblNavigateForCameraDetails = new Telerik.WinControls.UI.RadLabel();
            this.mainPagePanel = new Telerik.WinControls.UI.RadPanel();
            this.pnlCounts = new Telerik.WinControls.UI.RadPanel();
            this.pnlNotProvidingLive = new Telerik.WinControls.UI.RadPanel();
            this.lblNotProvidingTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblNotProvidingLive = new Telerik.WinControls.UI.RadLabel();
            this.lblNotProvidingCount = new Telerik.WinControls.UI.RadLabel();
            this.pnlServersNotResponding = new Telerik.WinControls.UI.RadPanel();
            this.lblServerNotRespondingTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblServerNotRespondingCount = new Telerik.WinControls.UI.RadLabel();
            this.pnlCamerasResponding = new Telerik.WinControls.UI.RadPanel();
            this.lblCamerasRespondingTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblCamerasRespondingCount = new Telerik.WinControls.UI.RadLabel();
            this.pnlServersResponding = new Telerik.WinControls.UI.RadPanel();
            this.lblServerRespondingTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblServerRespondingCount = new Telerik.WinControls.UI.RadLabel();
            this.lblSiteStatus = new Telerik.WinControls.UI.RadLabel();
            this.lblSiteAvailability = new Telerik.WinControls.UI.RadLabel();
            this.lblCommunicationStatus = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusFooter = new Telerik.WinControls.UI.RadLabel();
            this.lblDetails = new Telerik.WinControls.UI.RadPanel();
            this.lblError = new Telerik.WinControls.UI.RadLabel();
            this.lblCounts = new Telerik.WinControls.UI.RadLabel();
            this.lblOfflineTitle = new Telerik.WinControls.UI.RadLabel();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.rootRadElement = new Telerik.WinControls.RootRadElement();
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel1)).BeginInit();
            this.RadPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNavigateForCameraDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPagePanel)).BeginInit();
            this.mainPagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCounts)).BeginInit();
            this.pnlCounts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNotProvidingLive)).BeginInit();
            this.pnlNotProvidingLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingTitle)).BeginInit();
            this.lblNotProvidingTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingLive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersNotResponding)).BeginInit();
            this.pnlServersNotResponding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerNotRespondingTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerNotRespondingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasResponding)).BeginInit();
            this.pnlCamerasResponding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasRespondingTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasRespondingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersResponding)).BeginInit();
            this.pnlServersResponding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerRespondingTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerRespondingCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteStatus)).BeginInit();
            this.lblSiteStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteAvailability)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommunicationStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDetails)).BeginInit();
            this.lblDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // RadPanel1
            // 
            this.RadPanel1.BackColor = System.Drawing.Color.FromArgb(111, 121, 138);
            this.RadPanel1.Controls.Add(this.lblSiteName);
            this.RadPanel1.Controls.Add(this.lblNavigateForCameraDetails);
            this.RadPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.RadPanel1.Location = new System.Drawing.Point(0, 0);
            this.RadPanel1.Name = "RadPanel1";
            this.RadPanel1.Size = new System.Drawing.Size(271, 36);
            this.RadPanel1.TabIndex = 0;
            ((Telerik.WinControls.UI.RadPanelElement)(this.RadPanel1.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(221, 221, 221);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(221, 221, 221);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(221, 221, 221);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(34, 62, 80);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.FromArgb(206, 210, 214);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).CanFocus = false;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.RadPanel1.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblSiteName
            // 
            this.lblSiteName.AutoSize = false;
            this.lblSiteName.BackColor = System.Drawing.Color.Transparent;
            this.lblSiteName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSiteName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiteName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteName.ForeColor = System.Drawing.Color.White;
            this.lblSiteName.Location = new System.Drawing.Point(0, 0);
            this.lblSiteName.Name = "lblSiteName";
            this.lblSiteName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSiteName.Size = new System.Drawing.Size(247, 36);
            this.lblSiteName.TabIndex = 24;
            this.lblSiteName.Text = "Site name";
            // 
            // lblNavigateForCameraDetails
            // 
            this.lblNavigateForCameraDetails.AutoSize = false;
            this.lblNavigateForCameraDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblNavigateForCameraDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNavigateForCameraDetails.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblNavigateForCameraDetails.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavigateForCameraDetails.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNavigateForCameraDetails.Location = new System.Drawing.Point(247, 0);
            this.lblNavigateForCameraDetails.Name = "lblNavigateForCameraDetails";
            this.lblNavigateForCameraDetails.Size = new System.Drawing.Size(24, 36);
            this.lblNavigateForCameraDetails.TabIndex = 28;
            this.lblNavigateForCameraDetails.Text = ">";
            this.lblNavigateForCameraDetails.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNavigateForCameraDetails.Click += new System.EventHandler(this.lblNavigateForameraDetails_Click);
            // 
            // mainPagePanel
            // 
            this.mainPagePanel.BackColor = System.Drawing.Color.White;
            this.mainPagePanel.Controls.Add(this.pnlCounts);
            this.mainPagePanel.Controls.Add(this.lblDetails);
            this.mainPagePanel.Controls.Add(this.pbLoading);
            this.mainPagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPagePanel.Location = new System.Drawing.Point(0, 36);
            this.mainPagePanel.Name = "mainPagePanel";
            this.mainPagePanel.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.mainPagePanel.Size = new System.Drawing.Size(271, 254);
            this.mainPagePanel.TabIndex = 1;
            ((Telerik.WinControls.UI.RadPanelElement)(this.mainPagePanel.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.mainPagePanel.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            // 
            // pnlCounts
            // 
            this.pnlCounts.BackColor = System.Drawing.Color.Transparent;
            this.pnlCounts.Controls.Add(this.pnlNotProvidingLive);
            this.pnlCounts.Controls.Add(this.pnlServersNotResponding);
            this.pnlCounts.Controls.Add(this.pnlCamerasResponding);
            this.pnlCounts.Controls.Add(this.pnlServersResponding);
            this.pnlCounts.Controls.Add(this.lblSiteStatus);
            this.pnlCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCounts.Location = new System.Drawing.Point(3, 1);
            this.pnlCounts.Name = "pnlCounts";
            this.pnlCounts.Size = new System.Drawing.Size(265, 252);
            this.pnlCounts.TabIndex = 39;
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCounts.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(206, 210, 214);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(206, 210, 214);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(206, 210, 214);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(149, 162, 175);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(79, 126, 167);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCounts.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // pnlNotProvidingLive
            // 
            this.pnlNotProvidingLive.BackColor = System.Drawing.Color.FromArgb(95, 118, 137);
            this.pnlNotProvidingLive.Controls.Add(this.lblNotProvidingTitle);
            this.pnlNotProvidingLive.Controls.Add(this.lblNotProvidingCount);
            this.pnlNotProvidingLive.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNotProvidingLive.Location = new System.Drawing.Point(0, 194);
            this.pnlNotProvidingLive.Name = "pnlNotProvidingLive";
            this.pnlNotProvidingLive.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlNotProvidingLive.RootElement.EnableElementShadow = false;
            this.pnlNotProvidingLive.RootElement.ShadowColor = System.Drawing.Color.FromArgb(217, 222, 225);
            this.pnlNotProvidingLive.RootElement.ShadowDepth = 2;
            this.pnlNotProvidingLive.Size = new System.Drawing.Size(265, 55);
            this.pnlNotProvidingLive.TabIndex = 23;
            this.pnlNotProvidingLive.ThemeName = "ControlDefault";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlNotProvidingLive.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlNotProvidingLive.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlNotProvidingLive.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(190, 223, 251);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlNotProvidingLive.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblNotProvidingTitle
            // 
            this.lblNotProvidingTitle.AutoSize = false;
            this.lblNotProvidingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblNotProvidingTitle.Controls.Add(this.lblNotProvidingLive);
            this.lblNotProvidingTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotProvidingTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotProvidingTitle.ForeColor = System.Drawing.Color.White;
            this.lblNotProvidingTitle.Location = new System.Drawing.Point(80, 0);
            this.lblNotProvidingTitle.Name = "lblNotProvidingTitle";
            this.lblNotProvidingTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.lblNotProvidingTitle.Size = new System.Drawing.Size(185, 55);
            this.lblNotProvidingTitle.TabIndex = 20;
            this.lblNotProvidingTitle.Text = "Cameras not providing video";
            // 
            // lblNotProvidingLive
            // 
            this.lblNotProvidingLive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotProvidingLive.AutoSize = false;
            this.lblNotProvidingLive.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotProvidingLive.ForeColor = System.Drawing.Color.FromArgb(166, 181, 193);
            this.lblNotProvidingLive.Location = new System.Drawing.Point(0, 32);
            this.lblNotProvidingLive.Name = "lblNotProvidingLive";
            this.lblNotProvidingLive.Size = new System.Drawing.Size(182, 14);
            this.lblNotProvidingLive.TabIndex = 0;
            this.lblNotProvidingLive.Text = "Not providing video live";
            // 
            // lblNotProvidingCount
            // 
            this.lblNotProvidingCount.AutoSize = false;
            this.lblNotProvidingCount.BackColor = System.Drawing.Color.Transparent;
            this.lblNotProvidingCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNotProvidingCount.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotProvidingCount.ForeColor = System.Drawing.Color.White;
            this.lblNotProvidingCount.Location = new System.Drawing.Point(5, 0);
            this.lblNotProvidingCount.Name = "lblNotProvidingCount";
            this.lblNotProvidingCount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblNotProvidingCount.Size = new System.Drawing.Size(75, 55);
            this.lblNotProvidingCount.TabIndex = 19;
            this.lblNotProvidingCount.Text = "0";
            this.lblNotProvidingCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlServersNotResponding
            // 
            this.pnlServersNotResponding.BackColor = System.Drawing.Color.FromArgb(95, 118, 137);
            this.pnlServersNotResponding.Controls.Add(this.lblServerNotRespondingTitle);
            this.pnlServersNotResponding.Controls.Add(this.lblServerNotRespondingCount);
            this.pnlServersNotResponding.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlServersNotResponding.Location = new System.Drawing.Point(0, 139);
            this.pnlServersNotResponding.Name = "pnlServersNotResponding";
            this.pnlServersNotResponding.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlServersNotResponding.RootElement.EnableElementShadow = false;
            this.pnlServersNotResponding.RootElement.ShadowColor = System.Drawing.Color.FromArgb(217, 222, 225);
            this.pnlServersNotResponding.RootElement.ShadowDepth = 2;
            this.pnlServersNotResponding.Size = new System.Drawing.Size(265, 55);
            this.pnlServersNotResponding.TabIndex = 22;
            this.pnlServersNotResponding.ThemeName = "ControlDefault";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersNotResponding.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersNotResponding.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersNotResponding.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(190, 223, 251);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersNotResponding.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblServerNotRespondingTitle
            // 
            this.lblServerNotRespondingTitle.AutoSize = false;
            this.lblServerNotRespondingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblServerNotRespondingTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerNotRespondingTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerNotRespondingTitle.ForeColor = System.Drawing.Color.White;
            this.lblServerNotRespondingTitle.Location = new System.Drawing.Point(80, 0);
            this.lblServerNotRespondingTitle.Name = "lblServerNotRespondingTitle";
            this.lblServerNotRespondingTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblServerNotRespondingTitle.Size = new System.Drawing.Size(185, 55);
            this.lblServerNotRespondingTitle.TabIndex = 20;
            this.lblServerNotRespondingTitle.Text = "Servers not responding";
            // 
            // lblServerNotRespondingCount
            // 
            this.lblServerNotRespondingCount.AutoSize = false;
            this.lblServerNotRespondingCount.BackColor = System.Drawing.Color.Transparent;
            this.lblServerNotRespondingCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblServerNotRespondingCount.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerNotRespondingCount.ForeColor = System.Drawing.Color.White;
            this.lblServerNotRespondingCount.Location = new System.Drawing.Point(5, 0);
            this.lblServerNotRespondingCount.Name = "lblServerNotRespondingCount";
            this.lblServerNotRespondingCount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblServerNotRespondingCount.Size = new System.Drawing.Size(75, 55);
            this.lblServerNotRespondingCount.TabIndex = 19;
            this.lblServerNotRespondingCount.Text = "0";
            this.lblServerNotRespondingCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlCamerasResponding
            // 
            this.pnlCamerasResponding.BackColor = System.Drawing.Color.FromArgb(0, 187, 212);
            this.pnlCamerasResponding.Controls.Add(this.lblCamerasRespondingTitle);
            this.pnlCamerasResponding.Controls.Add(this.lblCamerasRespondingCount);
            this.pnlCamerasResponding.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCamerasResponding.Location = new System.Drawing.Point(0, 87);
            this.pnlCamerasResponding.Name = "pnlCamerasResponding";
            this.pnlCamerasResponding.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.pnlCamerasResponding.RootElement.EnableElementShadow = false;
            this.pnlCamerasResponding.RootElement.ShadowColor = System.Drawing.Color.FromArgb(217, 222, 225);
            this.pnlCamerasResponding.RootElement.ShadowDepth = 2;
            this.pnlCamerasResponding.Size = new System.Drawing.Size(265, 52);
            this.pnlCamerasResponding.TabIndex = 21;
            this.pnlCamerasResponding.ThemeName = "ControlDefault";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasResponding.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlCamerasResponding.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasResponding.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(190, 223, 251);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlCamerasResponding.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblCamerasRespondingTitle
            // 
            this.lblCamerasRespondingTitle.AutoSize = false;
            this.lblCamerasRespondingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasRespondingTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCamerasRespondingTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasRespondingTitle.ForeColor = System.Drawing.Color.White;
            this.lblCamerasRespondingTitle.Location = new System.Drawing.Point(80, 2);
            this.lblCamerasRespondingTitle.Name = "lblCamerasRespondingTitle";
            this.lblCamerasRespondingTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblCamerasRespondingTitle.Size = new System.Drawing.Size(185, 48);
            this.lblCamerasRespondingTitle.TabIndex = 20;
            this.lblCamerasRespondingTitle.Text = "Cameras responding";
            // 
            // lblCamerasRespondingCount
            // 
            this.lblCamerasRespondingCount.AutoSize = false;
            this.lblCamerasRespondingCount.BackColor = System.Drawing.Color.Transparent;
            this.lblCamerasRespondingCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCamerasRespondingCount.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamerasRespondingCount.ForeColor = System.Drawing.Color.White;
            this.lblCamerasRespondingCount.Location = new System.Drawing.Point(5, 2);
            this.lblCamerasRespondingCount.Name = "lblCamerasRespondingCount";
            this.lblCamerasRespondingCount.Size = new System.Drawing.Size(75, 48);
            this.lblCamerasRespondingCount.TabIndex = 19;
            this.lblCamerasRespondingCount.Text = "0";
            this.lblCamerasRespondingCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlServersResponding
            // 
            this.pnlServersResponding.BackColor = System.Drawing.Color.FromArgb(0, 187, 212);
            this.pnlServersResponding.Controls.Add(this.lblServerRespondingTitle);
            this.pnlServersResponding.Controls.Add(this.lblServerRespondingCount);
            this.pnlServersResponding.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlServersResponding.Location = new System.Drawing.Point(0, 35);
            this.pnlServersResponding.Name = "pnlServersResponding";
            this.pnlServersResponding.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.pnlServersResponding.RootElement.EnableElementShadow = false;
            this.pnlServersResponding.RootElement.ShadowColor = System.Drawing.Color.FromArgb(217, 222, 225);
            this.pnlServersResponding.RootElement.ShadowDepth = 2;
            this.pnlServersResponding.Size = new System.Drawing.Size(265, 52);
            this.pnlServersResponding.TabIndex = 20;
            this.pnlServersResponding.ThemeName = "ControlDefault";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersResponding.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.pnlServersResponding.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersResponding.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(190, 223, 251);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.pnlServersResponding.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblServerRespondingTitle
            // 
            this.lblServerRespondingTitle.AutoSize = false;
            this.lblServerRespondingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblServerRespondingTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServerRespondingTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerRespondingTitle.ForeColor = System.Drawing.Color.White;
            this.lblServerRespondingTitle.Location = new System.Drawing.Point(80, 2);
            this.lblServerRespondingTitle.Name = "lblServerRespondingTitle";
            this.lblServerRespondingTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblServerRespondingTitle.Size = new System.Drawing.Size(185, 48);
            this.lblServerRespondingTitle.TabIndex = 20;
            this.lblServerRespondingTitle.Text = "Servers responding";
            // 
            // lblServerRespondingCount
            // 
            this.lblServerRespondingCount.AutoSize = false;
            this.lblServerRespondingCount.BackColor = System.Drawing.Color.Transparent;
            this.lblServerRespondingCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblServerRespondingCount.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerRespondingCount.ForeColor = System.Drawing.Color.White;
            this.lblServerRespondingCount.Location = new System.Drawing.Point(5, 2);
            this.lblServerRespondingCount.Name = "lblServerRespondingCount";
            this.lblServerRespondingCount.Size = new System.Drawing.Size(75, 48);
            this.lblServerRespondingCount.TabIndex = 19;
            this.lblServerRespondingCount.Text = "0";
            this.lblServerRespondingCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSiteStatus
            // 
            this.lblSiteStatus.AutoSize = false;
            this.lblSiteStatus.BackColor = System.Drawing.Color.White;
            this.lblSiteStatus.Controls.Add(this.lblSiteAvailability);
            this.lblSiteStatus.Controls.Add(this.lblCommunicationStatus);
            this.lblSiteStatus.Controls.Add(this.lblStatusFooter);
            this.lblSiteStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSiteStatus.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteStatus.ForeColor = System.Drawing.Color.Black;
            this.lblSiteStatus.Location = new System.Drawing.Point(0, 0);
            this.lblSiteStatus.Name = "lblSiteStatus";
            this.lblSiteStatus.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblSiteStatus.Size = new System.Drawing.Size(265, 35);
            this.lblSiteStatus.TabIndex = 18;
            this.lblSiteStatus.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSiteStatus.Click += new System.EventHandler(this.lblNavigateForameraDetails_Click_1);
            ((Telerik.WinControls.UI.RadLabelElement)(this.lblSiteStatus.GetChildAt(0))).TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            ((Telerik.WinControls.UI.RadLabelElement)(this.lblSiteStatus.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentBounds;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(205, 205, 205);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblSiteStatus.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // lblSiteAvailability
            // 
            this.lblSiteAvailability.AutoSize = false;
            this.lblSiteAvailability.BackColor = System.Drawing.Color.Transparent;
            this.lblSiteAvailability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSiteAvailability.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteAvailability.ForeColor = System.Drawing.Color.Black;
            this.lblSiteAvailability.Location = new System.Drawing.Point(24, 0);
            this.lblSiteAvailability.Name = "lblSiteAvailability";
            this.lblSiteAvailability.Size = new System.Drawing.Size(241, 32);
            this.lblSiteAvailability.TabIndex = 23;
            this.lblSiteAvailability.Text = "Connecting...";
            // 
            // lblCommunicationStatus
            // 
            this.lblCommunicationStatus.AutoSize = false;
            this.lblCommunicationStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblCommunicationStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCommunicationStatus.Font = new System.Drawing.Font("Segoe UI Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommunicationStatus.ForeColor = System.Drawing.Color.LightGray;
            this.lblCommunicationStatus.Location = new System.Drawing.Point(0, 0);
            this.lblCommunicationStatus.Name = "lblCommunicationStatus";
            this.lblCommunicationStatus.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblCommunicationStatus.Size = new System.Drawing.Size(24, 32);
            this.lblCommunicationStatus.TabIndex = 27;
            this.lblCommunicationStatus.Text = "●";
            this.lblCommunicationStatus.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusFooter
            // 
            this.lblStatusFooter.AutoSize = false;
            this.lblStatusFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStatusFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatusFooter.Font = new System.Drawing.Font("Segoe UI Light", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusFooter.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatusFooter.Location = new System.Drawing.Point(0, 32);
            this.lblStatusFooter.Name = "lblStatusFooter";
            this.lblStatusFooter.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.lblStatusFooter.Size = new System.Drawing.Size(265, 1);
            this.lblStatusFooter.TabIndex = 21;
            this.lblStatusFooter.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStatusFooter.Visible = false;
            // 
            // lblDetails
            // 
            this.lblDetails.BackColor = System.Drawing.Color.White;
            this.lblDetails.Controls.Add(this.lblError);
            this.lblDetails.Controls.Add(this.lblCounts);
            this.lblDetails.Controls.Add(this.lblOfflineTitle);
            this.lblDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDetails.Location = new System.Drawing.Point(3, 1);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(265, 252);
            this.lblDetails.TabIndex = 31;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.lblDetails.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // lblError
            // 
            this.lblError.AutoSize = false;
            this.lblError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblError.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Gray;
            this.lblError.Location = new System.Drawing.Point(0, 46);
            this.lblError.Name = "lblError";
            this.lblError.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblError.Size = new System.Drawing.Size(265, 206);
            this.lblError.TabIndex = 33;
            this.lblError.Text = "No details available";
            this.lblError.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCounts
            // 
            this.lblCounts.AutoSize = false;
            this.lblCounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCounts.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounts.ForeColor = System.Drawing.Color.Gray;
            this.lblCounts.Location = new System.Drawing.Point(0, 46);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.lblCounts.Size = new System.Drawing.Size(265, 206);
            this.lblCounts.TabIndex = 31;
            this.lblCounts.Text = "Waiting for the site to respond";
            this.lblCounts.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblOfflineTitle.Text = "Offline";
            this.lblOfflineTitle.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pbLoading
            // 
            this.pbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLoading.BackColor = System.Drawing.Color.White;
            this.pbLoading.Image = global::ManagementToolbox.Properties.Resources.loading_sm_01;
            this.pbLoading.Location = new System.Drawing.Point(8, 38);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(255, 209);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabIndex = 40;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // rootRadElement
            // 
            this.rootRadElement.Name = "rootRadElement";
            this.rootRadElement.StretchHorizontally = true;
            this.rootRadElement.StretchVertically = true;
            // 
            // SiteLiveMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPagePanel);
            this.Controls.Add(this.RadPanel1);
            this.Name = "SiteLiveMonitor";
            this.Size = new System.Drawing.Size(271, 290);
            ((System.ComponentModel.ISupportInitialize)(this.RadPanel1)).EndInit();
            this.RadPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNavigateForCameraDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPagePanel)).EndInit();
            this.mainPagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlCounts)).EndInit();
            this.pnlCounts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNotProvidingLive)).EndInit();
            this.pnlNotProvidingLive.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingTitle)).EndInit();
            this.lblNotProvidingTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingLive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNotProvidingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersNotResponding)).EndInit();
            this.pnlServersNotResponding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServerNotRespondingTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerNotRespondingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlCamerasResponding)).EndInit();
            this.pnlCamerasResponding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasRespondingTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCamerasRespondingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlServersResponding)).EndInit();
            this.pnlServersResponding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblServerRespondingTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblServerRespondingCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteStatus)).EndInit();
            this.lblSiteStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSiteAvailability)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCommunicationStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDetails)).EndInit();
            this.lblDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOfflineTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
