using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Controllers.DeviceGroups;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controllers.Hardwares;
using ManagementToolbox.Controllers.PasswordManagement;
using ManagementToolbox.Controllers.Report;
using ManagementToolbox.Controllers.Scheduling.Reports;
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Controllers.Health;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using System;

namespace ManagementToolbox.Controllers.Application
{
    /// <summary>
    /// Primary controller class that acts as the main orchestrator and action-point for all view-to-service interaction.
    /// </summary>
    public class ApplicationController : IApplicationController
    {
        /// <summary>
        /// The first thirteen dependencies live in readonly fields and are fixed after
        /// construction. The last three are kept in settable auto-properties instead.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly IEmailProvider _email;
        private readonly ILicenseProvider _license;
        private readonly ILoginDialogController _loginController;
        private readonly IHardwareController _hardwareController;
        private readonly IDeviceGroupController _deviceGroupController;
        private readonly IDashboardViewController _dashboardViewController;
        private readonly ICameraReportController _cameraReportController;
        private readonly IPasswordController _passwordController;
        private readonly IServiceClientProvider _service;
        private readonly IGlobalViewController _globalView;
        private readonly IPrivoRio _settings;
        private readonly ISettingsDialogController _settingsController;

        /// <summary>
        /// This constructor takes sixteen dependencies, several of them other controllers. Every
        /// one of those must be constructible before this class can be, and none is null-checked.
        /// </summary>
        public ApplicationController(IMilestoneDataProvider data, ILoginDialogController loginController, IHardwareController hardwareController, IDeviceGroupController deviceGroupController, IDashboardViewController dashboardViewController, ICameraReportController cameraReportController, IPasswordController passwordController, IServiceClientProvider service, IGlobalViewController globalView, IEmailProvider email, ILicenseProvider license, IPrivoRio settings, ISettingsDialogController settingsController, IScheduledReportsController scheduledReportsController, ISiteManagerController siteManagerController, IHealthController healthController)
        {
            _data = data;
            _email = email;
            _license = license;
            _loginController = loginController;
            _hardwareController = hardwareController;
            _deviceGroupController = deviceGroupController;
            _dashboardViewController = dashboardViewController;
            _cameraReportController = cameraReportController;
            _passwordController = passwordController;
            _service = service;
            _globalView = globalView;
            _settings = settings;
            _settingsController = settingsController;
            // These three are assigned to auto-properties with public setters, not readonly
            // fields. Any code holding this controller can later replace them, and readers then
            // see the new instance.
            ScheduledReportsController = scheduledReportsController;
            SiteManagerController = siteManagerController;
            HealthController = healthController;
        }

        /// <summary>
        /// Platform provider for accessing configuration tree items.
        /// </summary>
        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Handles all email communication to various parties.
        /// </summary>
        public IEmailProvider Email => _email;

        /// <summary>
        /// Handles licensing validation and other license mechanics.
        /// </summary>
        public ILicenseProvider License => _license;

        /// <summary>
        /// Provides methods for configuring and managing the login screen and login mechanisms.
        /// </summary>
        public ILoginDialogController LoginController => _loginController;

        /// <summary>
        /// Provides methods for configuring and managing user actions specific to hardware items.
        /// </summary>
        public IHardwareController HardwareController => _hardwareController;

        /// <summary>
        /// Provides methods for configuring and managing user actions specific to hardware device groups.
        /// </summary>
        public IDeviceGroupController DeviceGroupController => _deviceGroupController;

        /// <summary>
        /// Provides methods for displaying and managing the dashboard main view.
        /// </summary>
        public IDashboardViewController DashboardViewController => _dashboardViewController;

        /// <summary>
        /// Provides methods related to all camera properties and Milestone management tasks.
        /// </summary>
        public ICameraReportController CameraReportController => _cameraReportController;

        /// <summary>
        /// Provides methods related to managing and retrieving hardware password configurations.
        /// </summary>
        public IPasswordController PasswordController => _passwordController;

        /// <summary>
        /// Centralises all communication with Milestone targets systems.
        /// Only platform-level methods are called directly by this provider.
        /// </summary>
        public IServiceClientProvider Service => _service;

        /// <summary>
        /// Provides methods for interaction with centralised and universally accessible methods and properties.
        /// </summary>
        public IGlobalViewController GlobalView => _globalView;

        /// <summary>
        /// Properties that interface with target system XML configuration files that are shared between both systems.
        /// </summary>
        public IPrivoRio Settings => _settings;

        /// <summary>
        /// Provides methods for configuring and managing appearance and operation of Settings Dialog.
        /// </summary>
        public ISettingsDialogController SettingsController => _settingsController;

        /// <summary>
        /// Provides methods for configuring and managing scheduled tasks and reports.
        /// </summary>
        public IScheduledReportsController ScheduledReportsController { get; set; }

        /// <summary>
        /// Provides methods for configuring and managing site user permissions.
        /// </summary>
        public ISiteManagerController SiteManagerController { get; set; }

        /// <summary>
        /// Provides methods related to system health functionality.
        /// </summary>
        public IHealthController HealthController { get; set; }

        /// <summary>
        /// Forgets the data loaded for the site (its servers, hardware, devices and groups), so a
        /// later login to it loads them afresh.
        /// </summary>
        public void Reset(Guid siteId)
        {
            _data.Sites.Remove(siteId);
        }
    }
}
