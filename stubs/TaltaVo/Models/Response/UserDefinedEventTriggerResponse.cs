// Stand-in for the maker's library TaltaVo: the user-defined event trigger answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Answer to an event trigger (not used by the toolbox).</summary>
    [DataContract]
    public class UserDefinedEventTriggerResponse
    {
    }
}
