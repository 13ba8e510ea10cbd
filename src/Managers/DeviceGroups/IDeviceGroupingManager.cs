/*
 * Contract for grouping devices. It previews groups as a map from string keys to device lists,
 * saves groups on a worker thread, saves one camera group, and updates a group's members.
 * TotalMembersAdded exposes a count.
 */
using TaltaVo.Models;
using TaltaVo.Models.Request;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public interface IDeviceGroupingManager : IBaseManager
    {
        int TotalMembersAdded { get; }
        Dictionary<string, List<DeviceModel>> GetPreview(ManagementToolbox.Models.PreviewDeviceGroupsRequest request);
        /// <summary>
        /// Takes a ManualResetEvent beside the BackgroundWorker, so a caller can wait on that event
        /// for this save to finish.
        /// </summary>
        void SaveDeviceGroupsWorker(UpdateDeviceGroupsRequest request, int totalCompleted, BackgroundWorker workerThread, ManualResetEvent doneEvent);
        String SaveCameraGroup(DeviceGroupModel group);
        void UpdateGroupMembers(DeviceGroupModel group, BackgroundWorker workerThread);
    }
}
