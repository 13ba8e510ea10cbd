/*
 * Declares hardware operations over tree selections and recording servers. They collect hardware
 * from tree nodes, build a server's camera node, load hardware models under a filter, and switch
 * enabled and HTTPS state. The calls that can run long take a BackgroundWorker.
 */
using TaltaVo.Models;
using ManagementToolbox.Components;
using ManagementToolbox.Managers;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Hardwares
{
    public interface IHardwareManager : IBaseManager
    {     
        /// <summary>
        /// Pairs each Hardware with an untyped value, which is the same element type that
        /// GetHardwareDevices returns.
        /// </summary>
        List<KeyValuePair<Hardware, object>> HardwareDevices { get; }

        List<KeyValuePair<Hardware, object>> GetHardwareDevices(List<CustomRadTreeNode> items, BackgroundWorker workerThread);
        CustomRadTreeNode GetServerHardwareCameraNodes(ServerModel serverModel);
        void GetHardwareModels(Guid siteId, FilterRequest filterRequest);
        List<string> UpdateHardwareStatus(BackgroundWorker workerThread, List<KeyValuePair<RecordingServer, object>> hardware, bool enabled);
        ResultModel UpdateHttpsStatus(List<SettingUpdateRowModel> updateModels, bool enableHttps, BackgroundWorker workerThread);
    }
}
