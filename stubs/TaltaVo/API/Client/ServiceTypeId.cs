// Stand-in for the maker's library TaltaVo: the services of a site.
namespace TaltaVo.API.Client
{
    /// <summary>A service of a site; the name is the service's name.</summary>
    public enum ServiceTypeId
    {
        App,
        Email,
        Host,
        LiveMonitoring,
        ServiceHost
    }
}
