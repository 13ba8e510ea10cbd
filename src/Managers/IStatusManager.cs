/*
 * Contract for saving a device object's enabled status and a hardware row's HTTPS status. It also
 * sets one property on a ConfigurationItem by stream and type id, reporting success as a bool.
 */
using ManagementToolbox.Models;
using VideoOS.ConfigurationAPI;

namespace ManagementToolbox.Managers
{
    public interface IStatusManager :IUpdateManager, IBaseManager
    {
        string SaveStatus(object device, bool isEnabled);
        bool SetPropertyValue(SettingUpdateRowModel device, ConfigurationItem item, string streamId, string typeId, string value);

        bool SaveHttpsStatus(SettingUpdateRowModel hardware, bool isEnabled);
    }
}
