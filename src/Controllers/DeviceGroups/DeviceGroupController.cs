/*
 * Collects the data, tree-node, cache, grouping, delete, update and dialog services used for
 * device-group work and exposes each one through a property. Its one action, GetDeviceGroups,
 * first asks the data provider for a site's device groups and then has the group manager build the
 * groups for that same site. Any exception from either step is logged at Fatal level and rethrown
 * to the caller. The constructor does not assign the hardware, recorder and password fields, so
 * the Hardware, Recorder and Passwords properties return null.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using System;

namespace ManagementToolbox.Controllers.DeviceGroups
{
    public class DeviceGroupController : IDeviceGroupController
    {

        #region  Constructor
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly ICacheManager _cache;
        private readonly IHardwareManager _hardware;
        private readonly IRecorderManager _recorder;
        private readonly IPasswordManager _passwords;
        /// <summary>
        /// The grouping manager and the group manager below are separate services; GetDeviceGroups
        /// calls only the group manager.
        /// </summary>
        private readonly IDeviceGroupingManager _grouping;
        private readonly IDeviceGroupManager _groups;
        private readonly IDeleteDeviceGroupManager _deletes;
        private readonly Controllers.Dialogs.IRenameDialogController _renameDialog;
        private readonly IDeviceGroupUpdateManager _update;
        private readonly Controllers.Dialogs.IAutoGroupsDialogController _autoGroupsDialog;
        private readonly Controllers.Dialogs.IAddMembersDialogController _addMembersDialog;

        /// <summary>
        /// A new logger reference is fetched for each instance from the logger name in
        /// Constants.Application.Logger, so every instance, and any subclass, writes under that one
        /// name.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger(Constants.Application.Logger);
        #endregion

        /// <summary>
        /// Parameter order differs from field order, and each argument is stored as given with no
        /// null check. No parameter is supplied for _hardware, _recorder or _passwords, so those
        /// fields keep their default of null.
        /// </summary>
        public DeviceGroupController(ITreeNodeProvider treeNodeProvider,
                                        IMilestoneDataProvider milestoneDataProvider,
                                        ICacheManager cacheManager,
                                        IDeviceGroupingManager deviceGroupingManager,
                                        IDeviceGroupManager deviceGroupManager,
                                        IDeleteDeviceGroupManager deleteDeviceGroupManager,
                                        Controllers.Dialogs.IRenameDialogController renameDialogController,
                                        IDeviceGroupUpdateManager update,
                                        Controllers.Dialogs.IAutoGroupsDialogController autoGroups,
                                        Controllers.Dialogs.IAddMembersDialogController addMembersDialog)
        {
            _nodes = treeNodeProvider;
            _data = milestoneDataProvider;
            _cache = cacheManager;
            _grouping = deviceGroupingManager;
            _groups = deviceGroupManager;
            _deletes = deleteDeviceGroupManager;
            _renameDialog = renameDialogController;
            _update = update;
            _autoGroupsDialog = autoGroups;
            _addMembersDialog = addMembersDialog;
        }

        public IMilestoneDataProvider Data => _data;

        public ITreeNodeProvider Nodes => _nodes;

        public ICacheManager Cache => _cache;

        public IHardwareManager Hardware => _hardware;

        public IRecorderManager Recorder => _recorder;

        public IPasswordManager Passwords => _passwords;

        public IDeviceGroupingManager Grouping => _grouping;

        public IDeviceGroupManager Groups => _groups;

        public IDeleteDeviceGroupManager Delete => _deletes;

        public Controllers.Dialogs.IRenameDialogController RenameDialog => _renameDialog;

        public IDeviceGroupUpdateManager Update => _update;

        public Controllers.Dialogs.IAutoGroupsDialogController AutoGroupsDialog => _autoGroupsDialog;

        public Controllers.Dialogs.IAddMembersDialogController AddMembersDialog => _addMembersDialog;

        /// <summary>
        /// This method is called to start the work with getting device group on a selected site.
        /// If the method fails it will log the exception with log4net and rethrow it. 
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="filter"></param>
        /// <see cref="TaltaVo.Models.FilterRequest" />
        public void GetDeviceGroups(System.Guid siteId, FilterRequest filter)
        {
            // Order matters: the site's device groups are requested from the data provider before
            // CreateDeviceGroups runs for the same siteId. Any return value from either call is
            // discarded.
            try
            {
                // First request to recieve all device groups from selected site.
                this.Data.GetDeviceGroups(siteId, filter);

                // Group all cameras to device groups. 
                this.Groups.CreateDeviceGroups(siteId);

            }
            catch (Exception e)
            {
                // Whichever call throws, the same catch logs it at Fatal level before passing it
                // on.
                Logger.Fatal(e);
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers still see the failure after it is logged.
                throw;
            }
        }

        /// <summary>
        /// The body is empty, so calling Reset keeps every injected service and changes no state.
        /// </summary>
        public void Reset()
        {
        }
    }
}
