/*
 * Serves as the root controller for the global view. It gathers the child controllers for site
 * monitoring, notifications, settings and managed-site monitoring, together with the shared data,
 * cache, hardware, recorder, password and report services. Callers reach every collaborator
 * through this one object's get-only properties instead of resolving each one themselves.
 */
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Global
{
    public class GlobalViewController : IGlobalViewController
    {
        /// <summary>
        /// Eleven dependencies arrive through the constructor and are stored as given. Because all
        /// properties are get-only, swapping a child controller needs a new instance.
        /// </summary>
        public GlobalViewController(ISiteLiveMonitorController siteController, INotificationsController notificationCenter,
                                    IMilestoneDataProvider data, IGlobalReport report, ISettingsDialogController settings,
                                    IManagedSiteMonitorController managedSiteMonitor, ITreeNodeProvider nodes, ICacheManager cache,
                                    IHardwareManager hardware, IRecorderManager recorder, IPasswordManager passwords)
        {
            // Parameter names differ from property names here: siteController goes into
            // SiteMonitor and notificationCenter goes into Notifications, so match arguments by
            // type when reordering or adding them.
            SiteMonitor = siteController;
            Notifications = notificationCenter;
            Data = data;
            Report = report;
            Settings = settings;
            ManagedSiteMonitor = managedSiteMonitor;
            Nodes = nodes;
            Cache = cache;
            Hardware = hardware;
            Recorder = recorder;
            Passwords = passwords;
        }

        public IMilestoneDataProvider Data { get; }

        public ITreeNodeProvider Nodes { get; }

        public ICacheManager Cache { get; }

        public IHardwareManager Hardware { get; }

        public IRecorderManager Recorder { get; }

        public IPasswordManager Passwords { get; }

        public INotificationsController Notifications { get; }

        /// <summary>
        /// Typed as IGlobalReport, which is a different type from the INotificationReport held by
        /// NotificationsController.
        /// </summary>
        public IGlobalReport Report { get; }

        public ISiteLiveMonitorController SiteMonitor { get; }

        public ISettingsDialogController Settings { get; }

        public IManagedSiteMonitorController ManagedSiteMonitor { get; }

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
