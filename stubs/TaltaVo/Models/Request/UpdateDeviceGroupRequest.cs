// Stand-in for the maker's library TaltaVo: the device-group creation request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Creates a device group (not used by the toolbox).</summary>
    [DataContract]
    public class UpdateDeviceGroupRequest
    {
    }
}
