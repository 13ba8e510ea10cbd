/*
 * Declares an Initialize call and a HaloDriverConfig property holding a HaloDriver.
 */
using ManagementToolbox.Models.Drivers.Halo;

namespace ManagementToolbox.Managers.Drivers
{
    public interface IDriverConfiguration : IBaseManager
    {
        void Initialize();
        HaloDriver HaloDriverConfig { get; }
    }
}
