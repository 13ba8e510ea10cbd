// Stand-in for the maker's library TaltaVo: state of a site service.
namespace TaltaVo.API.Client
{
    /// <summary>State of a site service.</summary>
    public enum ServiceStatus
    {
        Unknown,
        Error,
        Running,
        Stopped,
        InvalidStatus
    }
}
