// Stand-in for the maker's library TaltaVo: the site API's ping, answered in-process from the
// stand-in VMS content (SiteStore).
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Checks that the site API answers at the client's address.</summary>
    public class PingClient
    {
        private readonly HttpClient _httpClient;

        public PingClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>True when a site answers at the client's address; fails as an unreachable host otherwise.</summary>
        public Task<bool> PingAsync() => SiteApi.Call(() => SiteApi.SiteId(_httpClient) != System.Guid.Empty);
    }
}
