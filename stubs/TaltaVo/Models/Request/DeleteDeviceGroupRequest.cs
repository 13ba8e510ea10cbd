// Stand-in for the maker's library TaltaVo: the device-group deletion request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Deletes a device group (not used by the toolbox).</summary>
    [DataContract]
    public class DeleteDeviceGroupRequest
    {
    }
}
