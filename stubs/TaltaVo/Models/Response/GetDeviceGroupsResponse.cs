// Stand-in for the maker's library TaltaVo: the device-group listing answer, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Every device group of the site.</summary>
    [DataContract]
    public class GetDeviceGroupsResponse
    {
        /// <summary>All groups, nested ones included, parents before children.</summary>
        [DataMember] public List<DeviceGroupModel> DeviceGroupModels { get; set; }
    }
}
