// Stand-in for the maker's library TaltaVo: a stored device report schedule.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>A stored device report schedule.</summary>
    public class DeviceReportSubscription : SubscriptionOfDeviceReportOptions
    {
        public Guid SubscriptionId { get; set; }
    }
}
