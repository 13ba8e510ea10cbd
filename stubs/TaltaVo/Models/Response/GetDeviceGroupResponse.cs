// Stand-in for the maker's library TaltaVo: the one-device-group answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>One device group, or null when none has the id.</summary>
    [DataContract]
    public class GetDeviceGroupResponse
    {
        [DataMember] public DeviceGroupModel DeviceGroup { get; set; }
    }
}
