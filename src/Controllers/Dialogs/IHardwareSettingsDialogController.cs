/*
 * Contract for the hardware-settings dialog controller. It joins a data provider, an import-file
 * manager, the hardware and device settings managers, and the IPrivoRio settings object.
 */
using ManagementToolbox.Managers.Device;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Import;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IHardwareSettingsDialogController : IBaseDialogController
    {
        IMilestoneDataProvider Data { get; }
        IImportFileManager Import { get; }
        IHardwareSettings HardwreSettings { get; }
        IDeviceManager DeviceSettings { get; }
        IPrivoRio Settings { get; }
    }
}
