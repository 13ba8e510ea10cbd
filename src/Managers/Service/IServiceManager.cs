/*
 * Declares reading, starting and stopping one service type on a managed site, and each call
 * returns a ServiceStatus.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Models.Site;

namespace ManagementToolbox.Managers.Service
{
    public interface IServiceManager : IBaseManager
    {
        ServiceStatus GetStatus(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId);
        ServiceStatus Start(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId);
        ServiceStatus Stop(ManagedSiteModel managedSite, ServiceTypeId serviceTypeId);
    }
}
