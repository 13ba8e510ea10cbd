// Stand-in for the maker's library TaltaVo: the plain answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Answer without content (not used by the toolbox).</summary>
    [DataContract]
    public class Response
    {
    }
}
