// Stand-in for the maker's library TaltaVo: one completed run of a report schedule.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>One completed run of a report schedule.</summary>
    public class ReportRun
    {
        public Guid ReportRunId { get; set; }
        /// <summary>When the run was taken up (UTC).</summary>
        public DateTime? DequeuedOn { get; set; }
        /// <summary>Time zone of the schedule.</summary>
        public TimeZoneInfo RunTimeZone { get; set; }
    }
}
