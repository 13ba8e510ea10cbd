using System;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Events
{
    /// <summary>
    /// The sidebar entry chosen in the toolbox of one site.
    /// </summary>
    public class SidebarMenuEventArgs : EventArgs
    {
        public SidebarMenuEventArgs(Guid siteId, MenuSidebarItem item, object data)
        {
            SiteId = siteId;
            Item = item;
            Data = data;
        }

        public Guid SiteId { get; }
        public MenuSidebarItem Item { get; }
        /// <summary>
        /// Extra data for the chosen screen; null for a plain menu click.
        /// </summary>
        public object Data { get; }
    }
}
