// Stand-in for the maker's library TaltaVo: the event service's state, answered in-process from the
// stand-in VMS content (SiteStore) of the site at the client's address.
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Tells where the event service of a site listens.</summary>
    public class EventsStateClient
    {
        private readonly HttpClient _httpClient;

        public EventsStateClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>The event service's "host:port": the site's management server.</summary>
        public Task<EventStateResponse> GetServiceStateAsync(string token, CancellationToken cancellationToken) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.Authorize(_httpClient, token);
                return SiteStore.Store.Read(d =>
                {
                    var site = d.SiteById(siteId);
                    return new EventStateResponse { Address = site.Host + ":" + site.Port };
                });
            });
    }
}
