// Stand-in for the maker's library TaltaVo: the hardware listing answer, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Recording servers and every device of the site.</summary>
    [DataContract]
    public class GetHardwareListResponse
    {
        [DataMember] public List<ServerModel> ServerModels { get; set; }
        [DataMember] public List<DeviceModel> DeviceModels { get; set; }
    }
}
