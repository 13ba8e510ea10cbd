// Stand-in for the maker's library TaltaVo: the fields every managed site (data source) record shares.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>A managed site: its id, name, address and parent.</summary>
    public class MilestoneDataSourceModel
    {
        public Guid SiteId { get; set; }
        public string Name { get; set; }
        public Uri ServerAddress { get; set; }
        public Guid? ParentSourceId { get; set; }
        public string ParentName { get; set; }
    }
}
