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
            SiteApi.ReadSiteAsync<SiteConfiguration>(_httpClient, siteId, token, Record);

        /// <summary>Saves the site's configuration; hands back what was saved.</summary>
        public Task<SiteConfiguration> SaveAsync(Guid siteId, string token, SiteConfiguration body) =>
            SiteApi.SaveSiteAsync(_httpClient, siteId, token, Record, body);
    }
}
