// Stand-in for the maker's library TaltaVo: a device report schedule as sent to create or change it.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>Schedule, recipients and content of a device report.</summary>
    public class SubscriptionOfDeviceReportOptions
    {
        public string Name { get; set; }
        public string EmailTo { get; set; }
        public ScheduleType RunType { get; set; }
        /// <summary>Weekly: a day name (e.g. "Monday"); monthly: "first", "last" or a day number.</summary>
        public string RunPattern { get; set; }
        /// <summary>Time of day in RunTimeZone.</summary>
        public TimeSpan RunTime { get; set; }
        /// <summary>Time zone id.</summary>
        public string RunTimeZone { get; set; }
        public DateTime StartsOn { get; set; }
        public DateTime EndsOn { get; set; }
        public DeviceReportOptions RunOptions { get; set; }
    }
}
