using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using ManagementToolbox.Controllers.Application;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Controls.Health;
using ManagementToolbox.Controls.Scheduling.Reports;
using ManagementToolbox.Controls.SiteManagement;
using ManagementToolbox.Enum;
using ManagementToolbox.Events;
using ManagementToolbox.Extensions;
using ManagementToolbox.Models.Login;
using ManagementToolbox.Providers.Monitoring;
using TaltaVo.Models;

namespace ManagementToolbox
{
    /// <summary>
    /// The toolbox of one logged-in site, shown in that site's tab: the sidebar and a content pane
    /// holding one per-site screen at a time. Each screen is created and initialised with its
    /// controller the first time it is chosen.
    /// </summary>
    public partial class QuaneBex : UserControl
    {
        #region Private Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(QuaneBex));

        private const string SessionTitle = "Login session";
        private const string SessionWarningMessage = "The login session will expire soon. Log in to the site again to keep working with it.";
        private const string SessionExpiredMessage = "The login session has expired. Close the site's tab and log in again.";

        private IApplicationController _controller;

        /// <summary>
        /// Screens created so far, by sidebar entry; a screen is initialised when it joins.
        /// </summary>
        private readonly Dictionary<MenuSidebarItem, Control> _screens = new Dictionary<MenuSidebarItem, Control>();

        /// <summary>
        /// Screens initialised for the site; a reload clears it so each initialises again.
        /// </summary>
        private readonly HashSet<MenuSidebarItem> _initialized = new HashSet<MenuSidebarItem>();

        private MenuSidebarItem _currentItem = MenuSidebarItem.None;

        #endregion

        #region Constructor

        /// <summary>
        /// The session events carry no site, so they are handled once for the whole program.
        /// </summary>
        static QuaneBex()
        {
            BoringLoginEvent.LoginSessionWarning += (sender, e) => ShowSessionNotice(false);
            BoringLoginEvent.LoginSessionExpired += (sender, e) => ShowSessionNotice(true);
        }

        public QuaneBex()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        public UserLoginModel LoginModel { get; set; }

        public Guid SiteId { get; private set; }

        /// <summary>
        /// True while this toolbox's tab is the one shown; only then does it follow sidebar and
        /// storage-entry events.
        /// </summary>
        public bool IsActive { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Registers the site with its management service client, loads its servers and devices,
        /// and starts its live-status feed. LoginModel must be set first.
        /// </summary>
        public void LoadAndInitialzeQuaneBex(IApplicationController controller)
        {
            _controller = controller;
            SiteId = LoginModel.Site.FQID.ServerId.Id;

            var service = controller.Service.Instance(SiteId, LoginModel.ServiceBindingName, LoginModel.BoringServiceUrl);
            controller.Data.AddSite(SiteId, LoginModel, service);

            sidebar.Initialize(SiteId);
            if (!controller.Settings.Config.DashboardEnabled)
            {
                sidebar.HideDashboard();
            }

            LoadSiteData();

            SidebarEventMessenger.SelectionChange += Sidebar_SelectionChange;
            BoringEventMessenger.CameraStorageEntryClick += CameraStorageEntry_Click;

            LiveStatusWatcher.Start(SiteId, controller);
        }

        public void ActivatePlugIns()
        {
            IsActive = true;
            (GetScreen(MenuSidebarItem.HardwareListing) as HardwareListing)?.ResumeActiveProcesses();
        }

        public void DeActivatePlugIns()
        {
            IsActive = false;
            (GetScreen(MenuSidebarItem.HardwareListing) as HardwareListing)?.CancelActiveProcesses();
        }

        /// <summary>
        /// Runs when the last tab of the site closes: stops the live feed and the screens' timers
        /// and removes the site's server from the SDK.
        /// </summary>
        public void CloseServerConnection()
        {
            IsActive = false;
            SidebarEventMessenger.SelectionChange -= Sidebar_SelectionChange;
            BoringEventMessenger.CameraStorageEntryClick -= CameraStorageEntry_Click;
            LiveStatusWatcher.Stop(SiteId);

            foreach (var item in _screens.Keys.ToList())
            {
                ResetScreen(item);
            }

            try
            {
                VideoOS.Platform.SDK.Environment.RemoveServer(SiteId);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The first screen is shown once the toolbox is on screen, as the screens need window
        /// handles to load.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_controller == null) return;

            var first = _controller.Settings.Config.DashboardEnabled ? MenuSidebarItem.SystemOverview : MenuSidebarItem.DeviceGroups;
            sidebar.Highlight(first);
            ShowScreen(first);
        }

        private void Sidebar_SelectionChange(object sender, SidebarMenuEventArgs e)
        {
            if (!e.SiteId.Equals(SiteId) || !IsActive) return;

            if (e.Item == MenuSidebarItem.ReloadSite)
            {
                ReloadSite();
                return;
            }

            ShowScreen(e.Item);
        }

        /// <summary>
        /// A camera clicked in the system overview's camera storage is looked up in the hardware
        /// listing.
        /// </summary>
        private void CameraStorageEntry_Click(object sender, StorageEntryClickEventArgs e)
        {
            if (!IsActive || !_controller.Data.Sites.ContainsKey(SiteId)) return;

            var device = _controller.Data.Sites[SiteId].Devices.FirstOrDefault(d =>
                d.DeviceId.Equals(e.DeviceId, StringComparison.InvariantCultureIgnoreCase) &&
                d.ServerId.Equals(e.ServerId, StringComparison.InvariantCultureIgnoreCase));
            if (device == null) return;

            sidebar.Highlight(MenuSidebarItem.HardwareListing);
            ShowScreen(MenuSidebarItem.HardwareListing);
            (GetScreen(MenuSidebarItem.HardwareListing) as HardwareListing)?.FindCameraNode(device.Name);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the site's servers and devices, then its server statistics and disks, through the
        /// management service.
        /// </summary>
        private void LoadSiteData()
        {
            try
            {
                _controller.Data.GetHardwareModels(SiteId, new FilterRequest { IncludeInterconnect = _controller.Settings.Config.IncludeInterconnect });
                _controller.Data.GetLatestServerInfo(SiteId);
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not load the content of site {SiteId}", ex);
            }
        }

        /// <summary>
        /// Site Global Settings and Manage Sites are one screen.
        /// </summary>
        private static MenuSidebarItem ScreenKey(MenuSidebarItem item) =>
            item == MenuSidebarItem.SiteGlobalSettings ? MenuSidebarItem.ManageSites : item;

        private Control GetScreen(MenuSidebarItem item) =>
            _screens.TryGetValue(ScreenKey(item), out var screen) ? screen : null;

        /// <summary>
        /// A screen that fails to open is logged and reported, and the toolbox stays usable.
        /// </summary>
        private void ShowScreen(MenuSidebarItem item)
        {
            item = ScreenKey(item);
            if (item == _currentItem) return;
            _currentItem = item;

            try
            {
                var screen = GetScreen(item);
                if (screen == null)
                {
                    screen = CreateScreen(item);
                    if (screen != null)
                    {
                        screen.Dock = DockStyle.Fill;
                        pnlContent.Controls.Add(screen);
                        _screens[item] = screen;
                    }
                }

                foreach (Control other in pnlContent.Controls)
                {
                    other.Visible = other == screen;
                }

                if (screen == null) return;
                screen.BringToFront();

                if (!_initialized.Contains(item))
                {
                    InitializeScreen(item, screen);
                    _initialized.Add(item);
                }
                else if (item == MenuSidebarItem.SystemOverview)
                {
                    ((Dashboard)screen).UpdateStats();
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not open {item} for site {SiteId}", ex);
                this.ShowDialog(Notification.Title_Error_Message_Confirmation, Notification.Content_Error_Message_Confirmation, NotificationType.MessageError);
            }
        }

        private Control CreateScreen(MenuSidebarItem item)
        {
            switch (item)
            {
                case MenuSidebarItem.SystemOverview:
                    return new Dashboard();
                case MenuSidebarItem.DeviceGroups:
                    return new DeviceGroups();
                case MenuSidebarItem.HardwareListing:
                    return new HardwareListing();
                case MenuSidebarItem.PasswordManager:
                    return new PasswordManagement();
                case MenuSidebarItem.CameraReport:
                    return new CameraReport();
                case MenuSidebarItem.ScheduledReports:
                    return new ScheduledReportsListing();
                case MenuSidebarItem.ManageSites:
                    return new SiteManagement();
                case MenuSidebarItem.BoringServices:
                    return new BoringServices();
                case MenuSidebarItem.AlarmManagement:
                    return new AlarmManagement();
                default:
                    return null;
            }
        }

        private void InitializeScreen(MenuSidebarItem item, Control screen)
        {
            switch (item)
            {
                case MenuSidebarItem.SystemOverview:
                    ((Dashboard)screen).Initialize(SiteId, _controller.DashboardViewController);
                    break;
                case MenuSidebarItem.DeviceGroups:
                    ((DeviceGroups)screen).Initialize(SiteId, _controller.DeviceGroupController);
                    break;
                case MenuSidebarItem.HardwareListing:
                    ((HardwareListing)screen).LoadHardware(SiteId, _controller.HardwareController);
                    break;
                case MenuSidebarItem.PasswordManager:
                    ((PasswordManagement)screen).Initialize(SiteId, _controller.PasswordController);
                    break;
                case MenuSidebarItem.CameraReport:
                    ((CameraReport)screen).Initialize(SiteId, _controller.CameraReportController);
                    break;
                case MenuSidebarItem.ScheduledReports:
                    ((ScheduledReportsListing)screen).Initialize(SiteId, _controller.ScheduledReportsController);
                    break;
                case MenuSidebarItem.ManageSites:
                    ((SiteManagement)screen).Initialize(SiteId, _controller.SiteManagerController);
                    break;
                case MenuSidebarItem.BoringServices:
                    ((BoringServices)screen).Initialize(SiteId, _controller.HealthController);
                    break;
                case MenuSidebarItem.AlarmManagement:
                    ((AlarmManagement)screen).InitializeAlarms();
                    break;
            }
        }

        /// <summary>
        /// Stops a screen's own work and marks it for initialising again when it is next shown.
        /// </summary>
        private void ResetScreen(MenuSidebarItem item)
        {
            var screen = GetScreen(item);
            if (!_initialized.Remove(item)) return;

            try
            {
                switch (item)
                {
                    case MenuSidebarItem.SystemOverview:
                        ((Dashboard)screen).Reset();
                        break;
                    case MenuSidebarItem.DeviceGroups:
                        ((DeviceGroups)screen).Reset();
                        break;
                    case MenuSidebarItem.HardwareListing:
                        ((HardwareListing)screen).CancelActiveProcesses();
                        break;
                    case MenuSidebarItem.PasswordManager:
                        ((PasswordManagement)screen).Reset();
                        break;
                    case MenuSidebarItem.CameraReport:
                        ((CameraReport)screen).Reset();
                        break;
                    case MenuSidebarItem.AlarmManagement:
                        ((AlarmManagement)screen).Unsubscribe();
                        ((AlarmManagement)screen).Reset();
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Drops the site's cached state, loads its content again and initialises the screens anew,
        /// the one shown at once and the others when next chosen.
        /// </summary>
        private void ReloadSite()
        {
            _controller.Reset(SiteId);
            LoadSiteData();

            foreach (var item in _screens.Keys.ToList())
            {
                ResetScreen(item);
            }

            var current = _currentItem;
            _currentItem = MenuSidebarItem.None;
            ShowScreen(current);
        }

        /// <summary>
        /// Shown over the main window, on its thread: a warning as an alert, the expiry as a dialog.
        /// </summary>
        private static void ShowSessionNotice(bool expired)
        {
            var window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
            if (window == null) return;

            window.BeginInvoke(new Action(() =>
            {
                if (expired)
                    window.ShowDialog(SessionTitle, SessionExpiredMessage, NotificationType.MessageError);
                else
                    window.ShowAlert(SessionTitle, SessionWarningMessage, NotificationType.MessageInformation);
            }));
        }

        #endregion
    }
}
