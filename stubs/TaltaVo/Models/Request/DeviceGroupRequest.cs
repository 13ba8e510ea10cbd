// Stand-in for the maker's library TaltaVo: the one-device-group request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for one device group.</summary>
    [DataContract]
    public class DeviceGroupRequest
    {
        /// <summary>Id of the group.</summary>
        [DataMember] public string Id { get; set; }
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
    }
}
