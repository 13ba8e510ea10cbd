// Stand-in for the maker's library TaltaVo: the login test answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Answer to a login test (not used by the toolbox).</summary>
    [DataContract]
    public class LoginTestResponse
    {
    }
}
