/*
 * Contract for the live site monitor controller, exposing IPrivoRio settings, a monitoring service
 * provider and a license provider.
 */
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Monitoring;
using ManagementToolbox.Providers.Security;

namespace ManagementToolbox.Controllers.Site
{
    public interface ISiteLiveMonitorController : IBaseController
    {
        IPrivoRio Settings { get; }
        IMonitoringServiceProvider MonitoringService { get; }
        ILicenseProvider License { get; }
    }
}
