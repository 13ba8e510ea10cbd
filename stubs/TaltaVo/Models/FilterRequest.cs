// Stand-in for the maker's library TaltaVo: filter sent with listing requests.
using System.Runtime.Serialization;

namespace TaltaVo.Models
{
    /// <summary>What a listing includes.</summary>
    [DataContract]
    public class FilterRequest
    {
        /// <summary>Include interconnected (child) sites.</summary>
        [DataMember] public bool IncludeInterconnect { get; set; }
    }
}
