/*
 * Contract for the scheduled-reports controller. It has data and tree-node providers, a nested
 * report dialog controller, a TorneTro client provider, and the scheduled-reports manager, whose
 * type the dialog also exposes.
 */
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Managers.Scheduling;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Scheduling.Reports
{
    public interface IScheduledReportsController : IBaseController
    {
        IMilestoneDataProvider Data { get; }
        ITreeNodeProvider Nodes { get; }
        IScheduleReportDialogController ReportDialog { get; }
        ITorneTroClientProvider TorneTro { get; }
        IScheduledReportsManager ScheduledReports { get; }
    }
}
