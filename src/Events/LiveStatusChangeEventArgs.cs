using System;
using System.Collections.Generic;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// A live-status change of a logged-in site: the site, the ids of the servers or cameras that
    /// changed, and an optional message.
    /// </summary>
    public class LiveStatusChangeEventArgs : EventArgs
    {
        public Guid SiteId { get; set; }
        /// <summary>
        /// Listeners lock this list while they enumerate it, so a sender that keeps filling it
        /// locks it too.
        /// </summary>
        public List<Guid> ItemIds { get; set; } = new List<Guid>();
        public string Message { get; set; }
    }
}
