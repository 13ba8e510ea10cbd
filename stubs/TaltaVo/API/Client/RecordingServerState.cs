// Stand-in for the maker's library TaltaVo: live state of a recording server.
using System;

namespace TaltaVo.API.Client
{
    /// <summary>Live state of a recording server.</summary>
    public class RecordingServerState
    {
        public Guid RecorderId { get; set; }
        public string ServerName { get; set; }
        public string ServerIpAddress { get; set; }
        public string SiteName { get; set; }
        public EntityState State { get; set; }
    }
}
