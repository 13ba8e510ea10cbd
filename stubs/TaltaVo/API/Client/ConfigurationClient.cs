// Stand-in for the maker's library TaltaVo: the site API's site configuration, kept in-process in the
// stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Reads and saves the configuration a site keeps.</summary>
    public class ConfigurationClient
    {
        private const string Record = "SiteConfiguration";

        private readonly HttpClient _httpClient;

        public ConfigurationClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>The site's configuration (all defaults until one is saved).</summary>
        public Task<SiteConfiguration> GetAsync(Guid siteId, string token) =>
            SiteApi.Call(() => SiteApi.Read<SiteConfiguration>(OwnSite(siteId, token), Record));

        /// <summary>Saves the site's configuration; hands back what was saved.</summary>
        public Task<SiteConfiguration> SaveAsync(Guid siteId, string token, SiteConfiguration body) =>
            SiteApi.Call(() =>
            {
                SiteApi.Save(OwnSite(siteId, token), Record, body ?? throw new HttpRequestException("Response status code does not indicate success: 400 (Bad Request)."));
                return body;
            });

        /// <summary>The site id once it is found to be the site at the client's address.</summary>
        private Guid OwnSite(Guid siteId, string token)
        {
            var id = SiteApi.Authorize(_httpClient, token);
            if (id != siteId) throw SiteApi.NotFound($"Site {siteId} is not served here.");
            return id;
        }
    }
}
