/*
 * Declares the contract for the device-group screen's controller. It exposes the grouping, group,
 * delete and update managers along with the rename, auto-groups and add-members dialog
 * controllers. One call loads a site's groups through a filter.
 */
using TaltaVo.Models;
using TaltaVo.Models.Response;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Audit;
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Models;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using System;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Controllers.DeviceGroups
{
    public interface IDeviceGroupController : IBaseController
    {
        IDeviceGroupingManager Grouping { get; }
        IDeviceGroupManager Groups { get; }
        IDeleteDeviceGroupManager Delete { get; }
        IRenameDialogController RenameDialog { get; }
        IDeviceGroupUpdateManager Update { get; }
        IAutoGroupsDialogController AutoGroupsDialog { get; }
        IAddMembersDialogController AddMembersDialog { get; }

        /// <summary>
        /// Takes a site id and a FilterRequest and returns void, so any loaded groups are delivered
        /// by the implementation rather than returned.
        /// </summary>
        void GetDeviceGroups(Guid siteId, FilterRequest filter);
    }
}
