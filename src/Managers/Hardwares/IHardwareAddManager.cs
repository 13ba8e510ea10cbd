/*
 * Declares two calls on the same HardwareAddModel, a login attempt and a save, and neither returns
 * a value.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Models.Integration;

namespace ManagementToolbox.Managers.Hardwares
{
    public interface IHardwareAddManager : IBaseManager
    {
        void TryLogin(HardwareAddModel model);
        void Save(HardwareAddModel model);
    }
}
