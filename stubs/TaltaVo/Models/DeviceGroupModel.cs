// Stand-in for the maker's library TaltaVo: a device group of a site.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using TaltaVo.Models.RequestArguments;

namespace TaltaVo.Models
{
    /// <summary>A device group with its members.</summary>
    [DataContract]
    public class DeviceGroupModel : DeviceGroupItem
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string ParentId { get; set; }
        /// <summary>Path of group names from the top, separated by '/'.</summary>
        [DataMember] public string Path { get; set; }
        [DataMember] public Guid SiteId { get; set; }
        [DataMember] public int Level { get; set; }
        [DataMember] public bool HasChildren { get; set; }
        [DataMember] public bool Exists { get; set; }
        [DataMember] public List<DeviceMemberModel> Members { get; set; } = new List<DeviceMemberModel>();
        /// <summary>Ids of devices to be taken out of the group.</summary>
        [DataMember] public List<string> DeletionDeviceIds { get; set; } = new List<string>();

        /// <summary>Copy of the group with its own member and deletion lists.</summary>
        public object Clone()
        {
            var copy = (DeviceGroupModel)MemberwiseClone();
            copy.Members = Members?.Select(m => m.Clone()).ToList();
            copy.DeletionDeviceIds = DeletionDeviceIds == null ? null : new List<string>(DeletionDeviceIds);
            return copy;
        }
    }
}
