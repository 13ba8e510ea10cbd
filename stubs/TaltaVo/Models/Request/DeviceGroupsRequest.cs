// Stand-in for the maker's library TaltaVo: the device-group listing request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for every device group of the site.</summary>
    [DataContract]
    public class DeviceGroupsRequest
    {
        [DataMember] public FilterRequest Filter { get; set; }
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
    }
}
