/*
 * Declares building tree nodes for device groups, servers, hardware, devices and group members.
 * Servers and groups can be built from a model or from a site id and index, and members take their
 * group and top group ids.
 */
using System;
using TaltaVo.Models;
using ManagementToolbox.Components;

namespace ManagementToolbox.Providers.Client
{
    public interface ITreeNodeProvider : IBaseProvider
    {
        CustomRadTreeNode CreateTopGroupNode(DeviceGroupModel group, bool includeMembers);
        CustomRadTreeNode GetServerNode(DeviceModel deviceModel);
        CustomRadTreeNode GetServerNode(Guid siteId, int index);
        CustomRadTreeNode GetHardwareNode(DeviceModel deviceModel);
        CustomRadTreeNode GetDeviceNode(DeviceModel deviceModel);
        CustomRadTreeNode GetDeviceGroupNode(Guid siteId, int index);
        CustomRadTreeNode GetDeviceGroupNode(DeviceGroupModel groupModel, string deviceGroupId);
        /// <summary>
        /// Omitting includeMembers passes true.
        /// </summary>
        CustomRadTreeNode GetDeviceGroupNodeCopy(Guid siteId, int index, bool includeMembers = true);
        CustomRadTreeNode GetMemberNode(DeviceMemberModel member, string deviceGroupId, string topGroupId);
    }
}
