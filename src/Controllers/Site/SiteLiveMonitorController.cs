/*
 * Gives live site monitoring one object holding its data provider, IPrivoRio settings, monitoring
 * service provider and license provider, all set once in the constructor behind private setters.
 * Of the nine declared properties, only those four receive values. Nodes, Cache, Hardware,
 * Recorder and Passwords are never assigned in this class and read as null.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Monitoring;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Models;

namespace ManagementToolbox.Controllers.Site
{
    public class SiteLiveMonitorController : ISiteLiveMonitorController
    {
        #region Properties

        public ManagementToolbox.Providers.Data.IMilestoneDataProvider Data
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Client.ITreeNodeProvider Nodes
        {
            get; private set;
        }
        public ManagementToolbox.Managers.Cache.ICacheManager Cache
        {
            get; private set;
        }
        public ManagementToolbox.Managers.Hardwares.IHardwareManager Hardware
        {
            get; private set;
        }
        public ManagementToolbox.Managers.Recorder.IRecorderManager Recorder
        {
            get; private set;
        }
        public ManagementToolbox.Managers.Passwords.IPasswordManager Passwords
        {
            get; private set;
        }
        /// <summary>
        /// This is the same IPrivoRio type that HardwareController exposes as Settings. Whether
        /// both hold one shared instance is decided by the caller that constructs them.
        /// </summary>
        public ManagementToolbox.Managers.Settings.IPrivoRio Settings
        {
            get; private set;
        }
        public ManagementToolbox.Providers.Monitoring.IMonitoringServiceProvider MonitoringService
        {
            get; private set;
        }
        /// <summary>
        /// Like MonitoringService, this property is filled only from its matching constructor
        /// argument.
        /// </summary>
        public ManagementToolbox.Providers.Security.ILicenseProvider License
        {
            get; private set;
        }

        #endregion

        /// <summary>
        /// The parameter order (data, settings, monitoring service, license) matches the assignment
        /// order below. Each argument is stored as given, without null checks, so a missing
        /// dependency appears only when its property is read.
        /// </summary>
        public SiteLiveMonitorController(
            ManagementToolbox.Providers.Data.IMilestoneDataProvider data,
            ManagementToolbox.Managers.Settings.IPrivoRio settings,
            ManagementToolbox.Providers.Monitoring.IMonitoringServiceProvider monitoringService,
            ManagementToolbox.Providers.Security.ILicenseProvider license)
        {
            Data = data;
            Settings = settings;
            MonitoringService = monitoringService;
            License = license;
        }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
