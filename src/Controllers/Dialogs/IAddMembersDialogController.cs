/*
 * Contract for the add-members dialog controller. On top of IBaseDialogController it adds a data
 * provider, a tree-node provider and the hardware manager.
 */
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IAddMembersDialogController : IBaseDialogController
    {
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }
        IHardwareManager Hardware { get; }
    }
}
