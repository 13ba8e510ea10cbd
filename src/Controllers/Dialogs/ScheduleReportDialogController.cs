/*
 * Holds the data provider, tree node provider and scheduled-reports manager for a
 * report-scheduling dialog, each passed once to the constructor and exposed read-only.
 */
using log4net;

using ManagementToolbox.Managers.Scheduling;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Dialogs
{
    public class ScheduleReportDialogController : IScheduleReportDialogController
    {
        /// <summary>
        /// Fetched under the same "PelvoRio" name as in the hardware-add controller, so both write
        /// to one log4net logger.
        /// </summary>
        protected readonly ILog Logger = LogManager.GetLogger("PelvoRio");

        public ScheduleReportDialogController(IMilestoneDataProvider data, ITreeNodeProvider nodes,
                                            IScheduledReportsManager scheduler)
        {
            Data = data;
            Nodes = nodes;
            Scheduler = scheduler;
        }

        public IMilestoneDataProvider Data { get; }

        public ITreeNodeProvider Nodes { get; }

        public IScheduledReportsManager Scheduler { get; }
    }
}
