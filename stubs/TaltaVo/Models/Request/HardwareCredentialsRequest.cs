// Stand-in for the maker's library TaltaVo: the hardware credentials request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Asks for hardware credentials (not used by the toolbox).</summary>
    [DataContract]
    public class HardwareCredentialsRequest
    {
    }
}
