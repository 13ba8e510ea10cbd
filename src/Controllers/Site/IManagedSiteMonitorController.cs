/*
 * Contract for the managed-site monitor controller, exposing only a monitoring service provider.
 */
using ManagementToolbox.Managers.Audit;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Monitoring;

namespace ManagementToolbox.Controllers.Site
{
    public interface IManagedSiteMonitorController : IBaseController
    {
        IMonitoringServiceProvider MonitoringService { get; }
    }
}
