/*
 * Contract for the scheduled-report dialog controller. It extends no base interface and exposes
 * data, tree-node and scheduler members.
 */
using ManagementToolbox.Managers.Scheduling;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public interface IScheduleReportDialogController
    {
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }
        IScheduledReportsManager Scheduler { get; }
    }
}
