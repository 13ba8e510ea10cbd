// Stand-in for the maker's library TaltaVo: the completed runs of one report schedule.
using System;
using System.Collections.Generic;

namespace TaltaVo.API.Client
{
    /// <summary>The completed runs of one report schedule.</summary>
    public class DeviceReportRuns
    {
        public Guid SubscriptionId { get; set; }
        public ICollection<ReportRun> ReportRuns { get; set; } = new List<ReportRun>();
    }
}
