// Stand-in for the maker's library TaltaVo: a device or stream setting with its value and range.
using System.Collections.Generic;
using System.Runtime.Serialization;
using TaltaVo.Models.Enum;

namespace TaltaVo.Models
{
    /// <summary>A setting of a device or stream.</summary>
    [DataContract]
    public class SettingDefinition
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string DisplayName { get; set; }
        [DataMember] public string DefaultValue { get; set; }
        [DataMember] public string SettingValue { get; set; }
        [DataMember] public string MinValue { get; set; }
        [DataMember] public string MaxValue { get; set; }
        [DataMember] public SettingType SettingType { get; set; }
        [DataMember] public string StreamName { get; set; }
        /// <summary>Names of the streams the setting applies to.</summary>
        [DataMember] public List<string> SupportedStreams { get; set; }
    }
}
