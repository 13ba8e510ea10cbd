// Stand-in for the maker's library TaltaVo: the conditions of a camera report.
using System;
using System.Collections.Generic;
using TaltaVo.Models.Enum;

namespace TaltaVo.Models
{
    /// <summary>What a camera report covers and includes.</summary>
    public class CameraReportOptions
    {
        /// <summary>What the report is built from.</summary>
        public enum ReportType { RecordingServers, DeviceGroups }

        /// <summary>Enabled/disabled filter.</summary>
        public enum Status { All, Enabled, Disabled }

        /// <summary>How a resolution is compared.</summary>
        public enum Operand { Equal, GreaterThanOrEqual, LessThanOrEqual }

        public Guid SiteId { get; set; }
        public ReportType Type { get; set; }
        public Status HardwareStatus { get; set; }
        public Status DeviceStatus { get; set; }
        public Operand ResolutionFilter { get; set; }
        public List<DeviceGroupModel> DeviceGroups { get; set; }
        public List<string> ServerList { get; set; }
        public List<NodeType> DeviceTypes { get; set; }
        public string StreamName { get; set; }
        public string Codec { get; set; }
        public string Resolution { get; set; }
        public DateTime DateModifiedFrom { get; set; }
        public DateTime DateModifiedTo { get; set; }
        public bool IncludeStreams { get; set; }
        public bool IncludePassword { get; set; }
        public bool IncludeSnapshot { get; set; }
        public bool IncludeSnapshotRetention { get; set; }
        public bool IncludeRecorderStorage { get; set; }
        public bool IncludeCameraStorage { get; set; }
    }
}
