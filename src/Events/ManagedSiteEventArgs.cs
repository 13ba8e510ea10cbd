using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Names a managed site and the logged-in site that manages it.
    /// </summary>
    public class ManagedSiteEventArgs : EventArgs
    {
        public ManagedSiteEventArgs(Guid siteId, Guid managedSiteId)
        {
            SiteId = siteId;
            ManagedSiteId = managedSiteId;
        }

        public Guid SiteId { get; }
        public Guid ManagedSiteId { get; }
    }
}
