// Stand-in for the maker's library TaltaVo: a recording server with its counts, disks and storage use.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>A recording server of a site.</summary>
    [DataContract]
    public class ServerModel
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public Guid SiteId { get; set; }
        [DataMember] public string IpAddress { get; set; }
        [DataMember] public string WebserviceUrl { get; set; }
        [DataMember] public bool WebServiceOnline { get; set; }
        [DataMember] public bool Selected { get; set; }

        #region Counts
        [DataMember] public int HardwareCount { get; set; }
        [DataMember] public int HardwareEnabledCount { get; set; }
        [DataMember] public int HardwareDisabledCount { get; set; }
        [DataMember] public int CameraCount { get; set; }
        [DataMember] public int CameraEnabledCount { get; set; }
        [DataMember] public int CameraDisabledCount { get; set; }
        [DataMember] public int DeviceCount { get; set; }
        [DataMember] public int DeviceEnabledCount { get; set; }
        [DataMember] public int DeviceDisabledCount { get; set; }
        [DataMember] public int CameraNumber { get; set; }
        [DataMember] public int MicrophoneNumber { get; set; }
        [DataMember] public int SpeakerNumber { get; set; }
        [DataMember] public int InputNumber { get; set; }
        [DataMember] public int OutputNumber { get; set; }
        [DataMember] public int MetadataNumber { get; set; }
        [DataMember] public int PluginDeviceNumber { get; set; }
        [DataMember] public int HardwareNumber { get; set; }
        [DataMember] public int DeviceNumber { get; set; }
        #endregion

        [DataMember] public List<ServerDiskDetail> ServerDiskDetails { get; set; }
        [DataMember] public List<ArchiveDiskDetail> ArchiveDiskDetails { get; set; } = new List<ArchiveDiskDetail>();
        /// <summary>Names of the server's recording storages.</summary>
        [DataMember] public List<string> RecordingStorages { get; set; } = new List<string>();
        [DataMember] public List<DeviceStatistics> DeviceStatistics { get; set; }
        [DataMember] public List<HardwareModel> HardwareModels { get; set; } = new List<HardwareModel>();
    }
}
