// Stand-in for the maker's library TaltaVo: a device as member of a device group.
using System;
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>A member (device) of a device group.</summary>
    [DataContract]
    public class DeviceMemberModel
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public Guid SiteId { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public string MacAddress { get; set; }
        [DataMember] public string Uri { get; set; }
        [DataMember] public string Path { get; set; }

        /// <summary>Copy of the member.</summary>
        public DeviceMemberModel Clone() => (DeviceMemberModel)MemberwiseClone();
    }
}
