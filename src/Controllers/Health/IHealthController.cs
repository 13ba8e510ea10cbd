/*
 * Contract for the health controller, exposing a service manager.
 */
using ManagementToolbox.Managers.Service;

namespace ManagementToolbox.Controllers.Health
{
    public interface IHealthController : IBaseController
    {
        IServiceManager ServiceManager { get; }
    }
}
