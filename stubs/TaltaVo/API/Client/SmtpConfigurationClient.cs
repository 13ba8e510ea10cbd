// Stand-in for the maker's library TaltaVo: the site API's mail server settings, kept in-process in the
// stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Reads and saves the mail server settings a site keeps.</summary>
    public class SmtpConfigurationClient
    {
        private const string Record = "SmtpConfiguration";

        private readonly HttpClient _httpClient;

        public SmtpConfigurationClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>The site's mail server settings (empty until saved).</summary>
        public Task<SmtpConfiguration> GetAsync(Guid siteId, string token) =>
            SiteApi.ReadSiteAsync<SmtpConfiguration>(_httpClient, siteId, token, Record);

        /// <summary>Saves the site's mail server settings; hands back what was saved.</summary>
        public Task<SmtpConfiguration> UpdateConfigurationAsync(Guid siteId, string token, SmtpConfiguration body) =>
            SiteApi.SaveSiteAsync(_httpClient, siteId, token, Record, body);
    }
}
