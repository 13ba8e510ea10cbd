// Stand-in for the maker's library TaltaVo: names a site service.
namespace TaltaVo.API.Client
{
    /// <summary>Names the service a status, start or stop request is for.</summary>
    public class ServiceStateRequest
    {
        public ServiceTypeId ServiceTypeId { get; set; }
    }
}
