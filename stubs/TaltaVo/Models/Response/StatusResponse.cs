// Stand-in for the maker's library TaltaVo: the device status answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Device statuses (not used by the toolbox).</summary>
    [DataContract]
    public class StatusResponse
    {
    }
}
