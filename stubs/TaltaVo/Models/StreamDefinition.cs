// Stand-in for the maker's library TaltaVo: a stream of a hardware with the values its settings offer.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>A stream of a hardware and the options of its codec, frame rate, resolution and streaming mode settings.</summary>
    [DataContract]
    public class StreamDefinition
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public List<SettingDefinition> CodecTypeList { get; set; } = new List<SettingDefinition>();
        [DataMember] public List<SettingDefinition> FpsList { get; set; } = new List<SettingDefinition>();
        [DataMember] public List<SettingDefinition> ResolutionTypeList { get; set; } = new List<SettingDefinition>();
        [DataMember] public List<SettingDefinition> StreamingModeList { get; set; } = new List<SettingDefinition>();
    }
}
