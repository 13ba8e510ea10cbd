/*
 * Contract for deleting device groups. It extends IDeleteManager and IBaseManager and adds calls
 * that either remove members from a list of groups or delete those groups. Each call runs on a
 * BackgroundWorker the caller supplies.
 */
using TaltaVo.Models.FilterOptions;
using ManagementToolbox.Models;
using System.Collections.Generic;
using System.ComponentModel;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using TaltaVo.Models;

namespace ManagementToolbox.Managers.DeviceGroups
{
    public interface IDeleteDeviceGroupManager : IDeleteManager, IBaseManager
    {
        void RemoveMembersFromGroup(List<DeviceGroupModel> groups, BackgroundWorker backgroundWorker);
        void DeleteCameraGroups(List<DeviceGroupModel> groups, BackgroundWorker backgroundWorker);
    }
}
