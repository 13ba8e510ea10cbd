// Stand-in for the maker's library TaltaVo: a managed site (data source) as stored by a site.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>A managed site of a site.</summary>
    public class MilestoneDataSourceResource : MilestoneDataSourceModel
    {
        public Guid SourceId { get; set; }
        public string Username { get; set; }
        public string EncryptedPassword { get; set; }
        public bool IsBasicUser { get; set; }
    }
}
