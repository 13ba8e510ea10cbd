// Stand-in for the maker's library TaltaVo: the device-group rename request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Renames device groups (not used by the toolbox).</summary>
    [DataContract]
    public class RenameDeviceGroupRequest
    {
    }
}
