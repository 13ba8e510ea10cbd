// Stand-in for the maker's library TaltaVo: the hardware settings request, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for the streams of some hardware.</summary>
    [DataContract]
    public class HardwareSettingsRequest
    {
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
        [DataMember] public List<string> HardwareIds { get; set; }
    }
}
