// Stand-in for the maker's library TaltaVo: the user-defined event creation answer, exchanged with the management service over WCF.
using System.Runtime.Serialization;

namespace TaltaVo.Models.Response
{
    /// <summary>Answer to an event creation (not used by the toolbox).</summary>
    [DataContract]
    public class UserDefinedEventAddResponse
    {
    }
}
