// Stand-in for the maker's library TaltaVo: CPU and memory use of the management server.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>CPU and memory use of a server.</summary>
    [DataContract]
    public class ServerPerformanceModel
    {
        [DataMember] public double CpuUsagePercent { get; set; }
        /// <summary>Bytes of memory in use.</summary>
        [DataMember] public long MemoryUsageRaw { get; set; }
        /// <summary>Bytes of memory in all.</summary>
        [DataMember] public long MemoryAvailableRaw { get; set; }
    }
}
