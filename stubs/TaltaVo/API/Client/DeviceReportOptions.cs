// Stand-in for the maker's library TaltaVo: what a device report covers and includes.
using System;
using System.Collections.Generic;
using TaltaVo.Models.Enum;

namespace TaltaVo.API.Client
{
    /// <summary>What a device report covers and includes.</summary>
    public class DeviceReportOptions
    {
        public SourceType Source { get; set; }
        /// <summary>Ids of recording servers, hardware or devices (Devices), or of groups; null or empty means all.</summary>
        public ICollection<Guid> SourceIds { get; set; }
        /// <summary>Device kinds by name (e.g. "Camera"); null means all.</summary>
        public ICollection<string> DeviceTypes { get; set; }
        public StatusFilter HardwareStatus { get; set; }
        public StatusFilter DeviceStatus { get; set; }
        public bool IncludeCameraSnapshots { get; set; }
        public bool IncludeActualRetention { get; set; }
        public bool IncludeRecorderStorage { get; set; }
        public bool IncludeCameraStorage { get; set; }
        public bool IncludeCameraStreams { get; set; }
        public string StreamName { get; set; }
        public string StreamCodec { get; set; }
        public StreamResolutionFilter StreamResolution { get; set; }
    }
}
