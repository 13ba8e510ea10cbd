// Stand-in for the maker's library TaltaVo: one disk of a recording server.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>Size and use of one disk of a recording server.</summary>
    [DataContract]
    public class ServerDiskDetail
    {
        [DataMember] public string DriveName { get; set; }
        /// <summary>Size in bytes.</summary>
        [DataMember] public long TotalDiskSize { get; set; }
        /// <summary>Free bytes.</summary>
        [DataMember] public long FreeDiskSize { get; set; }
        [DataMember] public double PercentFree { get; set; }
        [DataMember] public double PercentUsed { get; set; }
        /// <summary>The disk holds an archive storage.</summary>
        [DataMember] public bool IsArchive { get; set; }
        /// <summary>The disk holds a live (recording) storage.</summary>
        [DataMember] public bool IsLiveDisk { get; set; }
        /// <summary>Hours the live and archive storages on the disk keep recordings, added up.</summary>
        [DataMember] public int RetentionHours { get; set; }
    }
}
