using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Names the site whose health status changed.
    /// </summary>
    public class HealthStatusEventArgs : EventArgs
    {
        public HealthStatusEventArgs(Guid siteId)
        {
            SiteId = siteId;
        }

        public Guid SiteId { get; }
    }
}
