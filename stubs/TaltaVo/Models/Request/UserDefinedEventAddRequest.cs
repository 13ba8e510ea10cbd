// Stand-in for the maker's library TaltaVo: the user-defined event creation request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Creates a user-defined event (not used by the toolbox).</summary>
    [DataContract]
    public class UserDefinedEventAddRequest
    {
    }
}
