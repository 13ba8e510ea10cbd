/*
 * Contract for creating a site's device groups and finding a CameraGroup. The lookup works either
 * from a group and a list of path strings, or from a DeviceGroupModel and a list of CameraGroups.
 */
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public interface IDeviceGroupManager : IBaseManager
    {
        void CreateDeviceGroups(Guid siteId);
        CameraGroup GetCameraGroup(CameraGroup group, List<String> paths);
        CameraGroup GetCameraGroup(DeviceGroupModel model, List<CameraGroup> cameraGroups);
    }
}
