/*
 * Contract for the global view controller. It groups the live site monitor, notifications,
 * managed-site monitor and settings dialog controllers with a global report, so one object reaches
 * each part of that view.
 */
using ManagementToolbox.Controllers.Site;
using ManagementToolbox.Managers.Report;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Global
{
    public interface IGlobalViewController : IBaseController
    {
        ISiteLiveMonitorController SiteMonitor { get; }
        INotificationsController Notifications { get; }
        IGlobalReport Report { get; }
        ISettingsDialogController Settings { get; }
        IManagedSiteMonitorController ManagedSiteMonitor { get; }
    }
}
