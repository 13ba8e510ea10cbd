// Stand-in for the maker's library TaltaVo: the storage statistics request, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for the storage the cameras of one recording server use.</summary>
    [DataContract]
    public class StorageStatisticsRequest
    {
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
        [DataMember] public string ServerId { get; set; }
        [DataMember] public string ServerName { get; set; }
        [DataMember] public string WebserviceUrl { get; set; }
        /// <summary>Cameras to report on.</summary>
        [DataMember] public List<string> DeviceIds { get; set; }
    }
}
