using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    /// <summary>
    /// Implements methods for communicating between UI and data services for relevant functionality.
    /// </summary>
    public class AddMembersDialogController : IAddMembersDialogController, IBaseDialogController
    {
        /// <summary>
        /// All fields are readonly: they are set once in the constructor and never reassigned, so
        /// each property returns the same instance for the whole life of this controller.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly IHardwareManager _hardware;

        /// <summary>
        /// Arguments are stored without a null check. A null dependency only shows up later, when a
        /// view reads the matching property and calls into it.
        /// </summary>
        public AddMembersDialogController(IMilestoneDataProvider data, ITreeNodeProvider nodes, IHardwareManager hardware)
        {
            _data = data;
            _nodes = nodes;
            _hardware = hardware;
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
        /// Provides access to all methods relevant to hardware configuration data.
        /// </summary>
        public IHardwareManager Hardware => _hardware;

        /// <summary>
        /// Nothing to clear. All dependencies are fixed at construction.
        /// </summary>
        public void Reset()
        {
        }
    }
}
