using System;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// Names the tab to open: a logged-in site by its id, or a managed site by its address.
    /// </summary>
    public class BoringTabEventArgs : EventArgs
    {
        public BoringTabEventArgs(Guid siteId)
        {
            SiteId = siteId;
        }

        public BoringTabEventArgs(Uri managedSiteAddress)
        {
            ManagedSiteAddress = managedSiteAddress;
        }

        public Guid SiteId { get; }
        public Uri ManagedSiteAddress { get; }
    }
}
