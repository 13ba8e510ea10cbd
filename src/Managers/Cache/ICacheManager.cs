/*
 * Contract for updating cached server, hardware, device, settings, group and group-member data.
 * Each DeviceModel update takes an isDeleted flag beside the model. Group-member changes come in
 * three forms, each keyed by site id: adding or removing members of one group, replacing from
 * device models, or removing by id.
 */
using TaltaVo.Models;
using ManagementToolbox.Models;
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Managers.Cache
{
    public interface ICacheManager : IBaseManager
    {
        void UpdateServerCache(DeviceModel model, bool isDeleted);
        void UpdateHardwareCache(DeviceModel model, bool isDeleted);
        void UpdateHardwareSettingsCache(SettingUpdateRowModel setting);

        void UpdateDeviceCache(DeviceModel model, bool isDeleted);

        void RemoveDeviceGroupCache(Guid siteId, DeviceGroupModel @group);

        /// <summary>
        /// Takes the adding flag, so one call serves both adding members to the group with the
        /// given id and taking them out of it.
        /// </summary>
        void UpdateGroupMembersCache(Guid siteId, string groupId, List<DeviceMemberModel> members, bool adding);
        void UpdateGroupMembersCache(Guid siteId, List<DeviceModel> members);
        void RemoveGroupMembersCache(Guid siteId, List<string> memberIds);
    }
}
