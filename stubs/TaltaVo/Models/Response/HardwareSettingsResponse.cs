// Stand-in for the maker's library TaltaVo: the hardware settings answer, exchanged with the management service over WCF.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>The asked hardware with their streams.</summary>
    [DataContract]
    public class HardwareSettingsResponse
    {
        [DataMember] public List<HardwareModel> HardwareModels { get; set; }
    }
}
