using ManagementToolbox.Managers.DeviceGroups;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class AutoGroupsDialogController : IAutoGroupsDialogController, IBaseDialogController
    {
        /// <summary>
        /// These fields are set once in the constructor. The constructor's parameter order differs
        /// from the field order, so any call written by hand must pass arguments by type, not by
        /// matching this list.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly IDeviceGroupingManager _grouping;

        /// <summary>
        /// The parameter order here (nodes before data) differs from AddMembersDialogController.
        /// Nothing is checked for null; each argument is stored as given.
        /// </summary>
        public AutoGroupsDialogController(ITreeNodeProvider nodes, IMilestoneDataProvider data, IDeviceGroupingManager grouping)
        {
            _data = data;
            _nodes = nodes;
            _grouping = grouping;
        }

        /// <summary>
        /// Platform provider for accessing configuration tree items.
        /// </summary>
        public IMilestoneDataProvider Data => _data;

        /// <summary>
        /// Node provider for accessing nodes from the Milestone configuration tree items.
        /// </summary>
        public ITreeNodeProvider Nodes => _nodes;

        /// <summary>
        /// Provides access to all methods relevant to device grouping functionality.
        /// </summary>
        public IDeviceGroupingManager Grouping => _grouping;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
