// Stand-in for the maker's library TaltaVo: where the event service listens.
namespace TaltaVo.API.Client
{
    /// <summary>State of the event service.</summary>
    public class EventStateResponse
    {
        /// <summary>"host:port" the event service listens on.</summary>
        public string Address { get; set; }
    }
}
