using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Managers.Rename;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class RenameDialogController : IRenameDialogController, IBaseDialogController
    {
        /// <summary>
        /// The fields are declared in a different order from the constructor parameters and the
        /// properties. All five are readonly and set once.
        /// </summary>
        private readonly IRenameManager _rename;
        private readonly IMilestoneDataProvider _data;
        private readonly IDeviceGroupingManager _grouping;
        private readonly IDeviceGroupManager _groups;
        private readonly IDeviceGroupUpdateManager _update;

        /// <summary>
        /// There are five dependencies, stored without validation. The grouping and groups
        /// parameters have distinct interface types, so they cannot be swapped silently at a typed
        /// call site.
        /// </summary>
        public RenameDialogController(IMilestoneDataProvider data, IDeviceGroupManager groups, IDeviceGroupingManager grouping, IRenameManager rename, IDeviceGroupUpdateManager update)
        {
            _data = data;
            _groups = groups;
            _grouping = grouping;
            _rename = rename;
            _update = update;
        }

        /// <summary>
        /// Provides access to all methods relevant to rename functionality.
        /// </summary>
        public IRenameManager Rename => _rename;

        /// <summary>
        /// Platform provider for accessing configuration tree items.
        /// </summary>
        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Provides access to all methods relevant to device grouping functionality.
        /// </summary>
        public IDeviceGroupingManager Grouping => _grouping;

        /// <summary>
        /// Handles CRUD operations for device groups from the Milestone Management Client.
        /// </summary>
        public IDeviceGroupManager Groups => _groups;

        /// <summary>
        /// This exposes the device group update manager passed to the constructor. Unlike the other
        /// properties, it has no summary. It returns the same instance for the controller's
        /// lifetime.
        /// </summary>
        public IDeviceGroupUpdateManager Update => _update;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
