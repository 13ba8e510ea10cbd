// Stand-in for the maker's library TaltaVo: storage used by one device on a recording server.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>Storage used by one device.</summary>
    [DataContract]
    public class DeviceStatistics
    {
        /// <summary>Device id.</summary>
        [DataMember] public string Id { get; set; }
        [DataMember] public string ServerName { get; set; }
        /// <summary>Bytes used.</summary>
        [DataMember] public long UsedSpace { get; set; }
    }
}
