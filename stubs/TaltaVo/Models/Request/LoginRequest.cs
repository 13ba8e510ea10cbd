// Stand-in for the maker's library TaltaVo: the login request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Login to the service (not used by the toolbox).</summary>
    [DataContract]
    public class LoginRequest
    {
    }
}
