/*
 * Contract for edge commands on one DeviceModel: reboot, autofocus, and zoom to an integer value.
 */
using TaltaVo.API.Client;
using TaltaVo.Models;
using TaltaVo.Models.Request;

namespace ManagementToolbox.Managers.Edge
{
    public interface IEdgeControlManager : IBaseManager
    {
        void Reboot(DeviceModel deviceModel);
        void Autofocus(DeviceModel deviceModel);
        void Zoom(DeviceModel deviceModel, int value);
    }
}
