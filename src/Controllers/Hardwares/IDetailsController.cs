/*
 * Contract for the hardware details controller, exposing an edge control manager that declares
 * Reboot, Autofocus and Zoom.
 */
using TaltaVo.API.Client;
using ManagementToolbox.Managers.Edge;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Models;

namespace ManagementToolbox.Controllers.Hardwares
{
    public interface IDetailsController : IBaseController
    {
        IEdgeControlManager EdgeControl { get; }
    }
}
