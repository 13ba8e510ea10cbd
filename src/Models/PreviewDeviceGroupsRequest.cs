using System;
using TaltaVo.Models.Enum;

namespace ManagementToolbox.Models
{
    /// <summary>
    /// What an automatic grouping preview covers: the site, an optional server, the parent group
    /// the new groups go under, and the grouping template.
    /// </summary>
    public class PreviewDeviceGroupsRequest
    {
        public Guid SiteId { get; set; }
        public GroupingTemplate Template { get; set; }
        /// <summary>
        /// Empty for all servers of the site.
        /// </summary>
        public string ServerId { get; set; }
        public string ServerName { get; set; }
        public string ParentId { get; set; }
        public string ParentPath { get; set; }
        /// <summary>
        /// Only enabled devices are grouped.
        /// </summary>
        public bool EnabledOnly { get; set; }
    }
}
