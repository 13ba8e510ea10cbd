// Stand-in for the maker's library TaltaVo: the server statistics request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for counts and disks of every recording server.</summary>
    [DataContract]
    public class ServerStatisticsRequest
    {
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
        /// <summary>Include interconnected sites.</summary>
        [DataMember] public bool IncludeInterconnect { get; set; }
    }
}
