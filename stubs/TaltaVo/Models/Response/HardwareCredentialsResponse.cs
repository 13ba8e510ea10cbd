// Stand-in for the maker's library TaltaVo: the hardware credentials answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Answer with credentials (not used by the toolbox).</summary>
    [DataContract]
    public class HardwareCredentialsResponse
    {
    }
}
