// Stand-in for the maker's library TaltaVo: the result of a sign-in.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>Site and token of a sign-in.</summary>
    public class ConnectionDetails
    {
        public Guid SiteId { get; set; }
        public string MilestoneToken { get; set; }
    }
}
