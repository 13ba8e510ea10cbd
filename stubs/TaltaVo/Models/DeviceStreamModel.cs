// Stand-in for the maker's library TaltaVo: a video stream of a device.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>A stream of a device.</summary>
    [DataContract]
    public class DeviceStreamModel
    {
        [DataMember] public string Name { get; set; }
        /// <summary>The driver's stream id; streams merged by name join theirs with commas.</summary>
        [DataMember] public string Hwid { get; set; }
        [DataMember] public int StreamId { get; set; }
        [DataMember] public string Codec { get; set; }
        [DataMember] public string Fps { get; set; }
        [DataMember] public string Resolution { get; set; }
        /// <summary>The resolution as the driver setting holds it (e.g. "1920x1080").</summary>
        [DataMember] public string ResolutionValue { get; set; }
        [DataMember] public string StreamingMode { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public bool DefaultLiveStream { get; set; }

        /// <summary>Copy of the stream.</summary>
        public DeviceStreamModel Clone() => (DeviceStreamModel)MemberwiseClone();
    }
}
