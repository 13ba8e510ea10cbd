/*
 * Holds the data provider, tree-node provider, schedule-report dialog controller, TorneTro client
 * provider and scheduled reports manager for scheduled-report work, and exposes each one through a
 * read-only property. The constructor sets only those five fields, so Passwords, Cache, Hardware
 * and Recorder always return null. The controller performs no work of its own, and Reset is empty.
 */
using ManagementToolbox.Managers.Cache;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Scheduling;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;

namespace ManagementToolbox.Controllers.Scheduling.Reports
{
    public class ScheduledReportsController : IScheduledReportsController
    {

        #region Constructor

        private readonly IPasswordManager _passwords;
        private readonly IMilestoneDataProvider _data;
        private readonly ITreeNodeProvider _nodes;
        private readonly ICacheManager _cache;
        private readonly IHardwareManager _hardware;
        private readonly IRecorderManager _recorder;
        private readonly Controllers.Dialogs.IScheduleReportDialogController _reportDialog;
        /// <summary>
        /// The TorneTro client provider is stored and returned as is; nothing in this class calls
        /// it.
        /// </summary>
        private readonly ITorneTroClientProvider _torneTro;
        private readonly IScheduledReportsManager _scheduledReports;

        /// <summary>
        /// Each argument is stored as given, with no null check; no parameter is supplied for
        /// _passwords, _cache, _hardware or _recorder, so they keep their default of null.
        /// </summary>
        public ScheduledReportsController(IMilestoneDataProvider data, ITreeNodeProvider nodes, Controllers.Dialogs.IScheduleReportDialogController reportDialog, ITorneTroClientProvider torneTro, IScheduledReportsManager scheduledReports)
        {
            _data = data;
            _nodes = nodes;
            _reportDialog = reportDialog;
            _torneTro = torneTro;
            _scheduledReports = scheduledReports;
        }

        /// <summary>
        /// Always returns null, because _passwords is never assigned.
        /// </summary>
        public IPasswordManager Passwords => _passwords;

        /// <summary>
        /// The body is empty, so calling Reset changes no state.
        /// </summary>
        public void Reset()
        {
        }

        public IMilestoneDataProvider Data => _data;

        public ITreeNodeProvider Nodes => _nodes;

        public ICacheManager Cache => _cache;

        public IHardwareManager Hardware => _hardware;

        public IRecorderManager Recorder => _recorder;

        public Controllers.Dialogs.IScheduleReportDialogController ReportDialog => _reportDialog;

        public ITorneTroClientProvider TorneTro => _torneTro;

        /// <summary>
        /// Returns the scheduled reports manager passed to the constructor.
        /// </summary>
        public IScheduledReportsManager ScheduledReports => _scheduledReports;

        #endregion
    }
}
