/*
 * Contract for adding a named, described device group to a site, which returns a string, and for
 * adding or updating a DeviceGroupModel.
 */
using ManagementToolbox.Models;
using System;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public interface IDeviceGroupUpdateManager : IUpdateManager, IBaseManager
    {
        String AddDeviceGroup(Guid siteId, string name, string description);
        void AddOrUpdateDeviceGroupModel(DeviceGroupModel group);
    }
}
