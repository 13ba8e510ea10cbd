// Stand-in for the maker's library TaltaVo: the user-defined event trigger request, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Request
{
    /// <summary>Triggers a user-defined event (not used by the toolbox).</summary>
    [DataContract]
    public class UserDefinedEventTriggerRequest
    {
    }
}
