// Stand-in for the maker's library TaltaVo: an item of the device-group tree.
using System.Runtime.Serialization;
using TaltaVo.Models;

namespace TaltaVo.Models.RequestArguments
{
    /// <summary>An item of the device-group tree; the device groups the library hands out are such items.</summary>
    [DataContract]
    public class DeviceGroupItem
    {
        [DataMember] public string Id { get; set; }

        /// <summary>Whether the item stands for a VMS system group; never so for the groups this library hands out.</summary>
        public bool FromSystemGroup => false;

        /// <summary>The device group the item stands for.</summary>
        public DeviceGroupModel ToDeviceGroup() => this as DeviceGroupModel;
    }
}
