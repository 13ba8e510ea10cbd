// Stand-in for the maker's library TaltaVo: the performance answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>CPU and memory use of the management server.</summary>
    [DataContract]
    public class ServerPerformanceResponse
    {
        [DataMember] public ServerPerformanceModel Performance { get; set; }
    }
}
