/*
 * Contract for the rename dialog controller. It has the grouping, group and group-update manager
 * types that IDeviceGroupController also exposes, plus a data provider and a rename manager.
 */
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Rename;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IRenameDialogController : IBaseDialogController
    {
        IDeviceGroupingManager Grouping { get; }
        IDeviceGroupManager Groups { get; }
        IDeviceGroupUpdateManager Update { get; }
        IMilestoneDataProvider Data { get; }
        IRenameManager Rename { get; }
    }
}
