// Stand-in for the maker's library TaltaVo: a managed site to add.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>A managed site to add; the password is plain.</summary>
    public class MilestoneDataSourceAddModel
    {
        public string Name { get; set; }
        public Guid SiteId { get; set; }
        public Uri ServerAddress { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsBasicUser { get; set; }
        public Guid? ParentSourceId { get; set; }
        public string ParentName { get; set; }
    }
}
