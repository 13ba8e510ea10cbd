// Stand-in for the maker's library TaltaVo: a device (camera, microphone, ...) with its hardware and server.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TaltaVo.Models.Enum;

namespace TaltaVo.Models
{
    /// <summary>One device of a site, with the hardware and recording server that hold it.</summary>
    [DataContract]
    public class DeviceModel
    {
        [DataMember] public Guid SiteId { get; set; }
        [DataMember] public string ServerId { get; set; }
        [DataMember] public string ServerName { get; set; }
        [DataMember] public string HardwareId { get; set; }
        [DataMember] public string HardwareName { get; set; }
        [DataMember] public bool HardwareEnabled { get; set; }
        [DataMember] public string DeviceId { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public NodeType DeviceType { get; set; }
        /// <summary>Kind of device as text (e.g. CAMERA, METADATA).</summary>
        [DataMember] public string Type { get; set; }
        [DataMember] public string InputType { get; set; }
        [DataMember] public string Brand { get; set; }
        [DataMember] public string ModelName { get; set; }
        [DataMember] public string DetectedModelName { get; set; }
        [DataMember] public string DriverName { get; set; }
        [DataMember] public string ProductId { get; set; }
        [DataMember] public string FirmwareVersion { get; set; }
        [DataMember] public string StorageName { get; set; }
        [DataMember] public string MacAddress { get; set; }
        [DataMember] public string Uri { get; set; }
        [DataMember] public bool HttpsEnabled { get; set; }
        /// <summary>The hardware's HTTPS setting as the driver gives it ("yes", "1", ...).</summary>
        [DataMember] public string HttpsEnabledValue { get; set; }
        [DataMember] public bool? ProvidingVideo { get; set; }
        [DataMember] public DateTime LastModifiedDate { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string Username { get; set; }
        [DataMember] public string StreamingMode { get; set; }
        [DataMember] public List<DeviceStreamModel> StreamsAvailable { get; set; } = new List<DeviceStreamModel>();
        [DataMember] public List<DeviceStreamModel> StreamsActive { get; set; } = new List<DeviceStreamModel>();
    }
}
