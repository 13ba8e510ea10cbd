// Stand-in for the maker's library TaltaVo: the hardware listing request, exchanged with the management service over WCF.
using System;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for the recording servers, hardware and devices of the site.</summary>
    [DataContract]
    public class HardwareListingRequest
    {
        /// <summary>Login token of the site's user.</summary>
        [DataMember] public string Token { get; set; }
        /// <summary>Hardware channels the licence leaves for this site.</summary>
        [DataMember] public int LicenseDeviceCount { get; set; }
        [DataMember] public DateTime LastRunDate { get; set; }
        [DataMember] public FilterRequest Filter { get; set; }
    }
}
