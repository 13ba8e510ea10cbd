// Stand-in for the maker's library TaltaVo: the server statistics answer, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Counts and disks of every recording server.</summary>
    [DataContract]
    public class GetServerStatisticsResponse
    {
        [DataMember] public List<ServerModel> ServerModels { get; set; }
    }
}
