/*
 * Contract for the auto-groups dialog controller: data and tree-node providers plus the
 * IDeviceGroupingManager type that IDeviceGroupController also exposes.
 */
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IAutoGroupsDialogController : IBaseDialogController
    {
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }
        IDeviceGroupingManager Grouping { get; }
    }
}
