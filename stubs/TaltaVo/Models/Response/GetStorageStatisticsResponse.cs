// Stand-in for the maker's library TaltaVo: the storage statistics answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Storage use of one recording server's cameras.</summary>
    [DataContract]
    public class GetStorageStatisticsResponse
    {
        [DataMember] public ServerModel ServerModel { get; set; }
    }
}
