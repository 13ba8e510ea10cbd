using ManagementToolbox.Managers.Device;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Import;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class HardwareHardwareSettingsDialogController : IHardwareSettingsDialogController, IBaseDialogController
    {
        /// <summary>
        /// This controller holds five readonly dependencies, each assigned exactly once in the
        /// constructor. No property can swap an instance after construction.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly IImportFileManager _import;
        private readonly IHardwareSettings _hardwareSettings;
        private readonly IDeviceManager _deviceSettings;
        private readonly IPrivoRio _settings;

        /// <summary>
        /// Parameters are stored in the order received, with no null checks. The IPrivoRio
        /// instance passed here is the same type of object exposed as Settings on ApplicationController.
        /// Whether the two share one instance depends on how the container registers it.
        /// </summary>
        public HardwareHardwareSettingsDialogController(IMilestoneDataProvider data, IImportFileManager import, IHardwareSettings hardwareSettings, IDeviceManager deviceSettings, IPrivoRio settings)
        {
            _data = data;
            _import = import;
            _hardwareSettings = hardwareSettings;
            _deviceSettings = deviceSettings;
            _settings = settings;
        }

        /// <summary>
        /// Platform provider for accessing configuration tree items.
        /// </summary>
        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Provides access to all method relevant to importing CSV files.
        /// </summary>
        public IImportFileManager Import => _import;

        /// <summary>
        /// Provides access to all methods relevant to hardware configuration data.
        /// </summary>
        public IHardwareSettings HardwreSettings => _hardwareSettings;

        /// <summary>
        /// Provides access to all methods relevant to device configuration data.
        /// </summary>
        public IDeviceManager DeviceSettings => _deviceSettings;

        /// <summary>
        /// Properties that interface with target system XML configuration files that are shared between both systems.
        /// </summary>
        public IPrivoRio Settings => _settings;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
