// Stand-in for the maker's library TaltaVo: an archive location of a recording server.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>Where an archive of a recording server lives.</summary>
    [DataContract]
    public class ArchiveDiskDetail
    {
        [DataMember] public string Path { get; set; }
    }
}
