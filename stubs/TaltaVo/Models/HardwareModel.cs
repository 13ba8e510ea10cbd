// Stand-in for the maker's library TaltaVo: a piece of hardware with its devices and streams.
using System.Collections.Generic;
using System.Runtime.Serialization;
using TaltaVo.Models.Enum;

namespace TaltaVo.Models
{
    /// <summary>A piece of hardware of a recording server.</summary>
    [DataContract]
    public class HardwareModel
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string ServerId { get; set; }
        [DataMember] public string ServerName { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public NodeType DeviceType { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        /// <summary>Streams of the hardware with their setting options; null while not loaded.</summary>
        [DataMember] public List<StreamDefinition> Streams { get; set; }
        [DataMember] public List<DeviceModel> Devices { get; set; } = new List<DeviceModel>();
        /// <summary>Ids of the models this hardware's settings also fit.</summary>
        [DataMember] public List<string> SupportedModels { get; set; } = new List<string>();
    }
}
