/*
 * Bundles the data provider and the monitoring service provider for a managed site, both fixed at
 * construction behind private setters. The class declares seven properties, but its constructor
 * fills only Data and MonitoringService. Nodes, Cache, Hardware, Recorder and Passwords are never
 * assigned in this class and read as null.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Monitoring;

namespace ManagementToolbox.Controllers.Site
{
    public class ManagedSiteMonitorController: IManagedSiteMonitorController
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
        /// This is one of only two properties that receive a value, so it is reliable to read while
        /// the five above it are not.
        /// </summary>
        public ManagementToolbox.Providers.Monitoring.IMonitoringServiceProvider MonitoringService
        {
            get; private set;
        }


        #endregion
        /// <summary>
        /// Both arguments are stored without checks, so a null passed here is kept and only appears
        /// when a caller reads the property.
        /// </summary>
        public ManagedSiteMonitorController(
            ManagementToolbox.Providers.Data.IMilestoneDataProvider data,
            ManagementToolbox.Providers.Monitoring.IMonitoringServiceProvider monitoringService)
        {
            this.Data = data;
            this.MonitoringService = monitoringService;
        }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
