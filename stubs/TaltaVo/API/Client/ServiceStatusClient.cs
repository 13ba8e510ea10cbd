// Stand-in for the maker's library TaltaVo: the site API's service control, done in-process on the
// services of the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Reports, starts and stops a service of a site.</summary>
    public class ServiceStatusClient
    {
        private readonly HttpClient _httpClient;

        public ServiceStatusClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<ServiceStatus> StatusAsync(string token, ServiceStateRequest body) => Set(token, body, null);

        public Task<ServiceStatus> StartAsync(string token, ServiceStateRequest body) => Set(token, body, true);

        public Task<ServiceStatus> StopAsync(string token, ServiceStateRequest body) => Set(token, body, false);

        /// <summary>Sets the service running or not (null leaves it) and hands back its state.</summary>
        private Task<ServiceStatus> Set(string token, ServiceStateRequest body, bool? running) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.Authorize(_httpClient, token);
                var name = Enum.GetName(typeof(ServiceTypeId), body.ServiceTypeId);
                Func<SiteStore.StoreData, ServiceStatus> apply = d =>
                {
                    var service = d.SiteById(siteId).Services.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
                        ?? throw SiteApi.NotFound($"No service {name}.");
                    if (running.HasValue) service.Running = running.Value;
                    return service.Running ? ServiceStatus.Running : ServiceStatus.Stopped;
                };
                return running.HasValue ? SiteStore.Store.Write(apply) : SiteStore.Store.Read(apply);
            });
    }
}
