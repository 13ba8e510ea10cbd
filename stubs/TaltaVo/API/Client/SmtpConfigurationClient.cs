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
            SiteApi.Call(() => SiteApi.Read<SmtpConfiguration>(OwnSite(siteId, token), Record));

        /// <summary>Saves the site's mail server settings; hands back what was saved.</summary>
        public Task<SmtpConfiguration> UpdateConfigurationAsync(Guid siteId, string token, SmtpConfiguration body) =>
            SiteApi.Call(() =>
            {
                SiteApi.Save(OwnSite(siteId, token), Record, body ?? throw new HttpRequestException("Response status code does not indicate success: 400 (Bad Request)."));
                return body;
            });

        private Guid OwnSite(Guid siteId, string token)
        {
            var id = SiteApi.Authorize(_httpClient, token);
            if (id != siteId) throw SiteApi.NotFound($"Site {siteId} is not served here.");
            return id;
        }
    }
}
