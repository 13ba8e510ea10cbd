/*
 * Contract for device settings. It saves a batch of setting rows for a site on a caller-supplied
 * BackgroundWorker and returns a ResultModel. It also turns setting definitions and stream lists
 * into option lists, and saves Halo settings for one VideoOS hardware item from a
 * HardwareAddModel.
 */
using ManagementToolbox.Models;
using System.Collections.Generic;
using System.ComponentModel;
using VideoOS.Platform.ConfigurationItems;
using System;
using TaltaVo.Models;
using ManagementToolbox.Models.Integration;

namespace ManagementToolbox.Managers.Device
{
    public interface IDeviceManager : IBaseManager
    {
        ResultModel SaveDeviceSettings(Guid siteId,
                                     List<SettingUpdateRowModel> deviceSettings,
                                     BackgroundWorker workerThread);

        List<SettingDefinition> GetSettingOptions(IEnumerable<SettingDefinition> settings);
        List<DeviceStreamModel> GetStreamOptions(IEnumerable<DeviceStreamModel> streams);
        ResultEntryModel SaveHaloSettings(VideoOS.Platform.ConfigurationItems.Hardware hardware, HardwareAddModel model);
    }
}
