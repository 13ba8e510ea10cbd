// Stand-in for the maker's library TaltaVo: the site API's managed sites (data sources), kept in-process
// in the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Lists, adds, changes and removes the managed sites a site keeps, one per site id.</summary>
    public class MilestoneDataSourceClient
    {
        private const string Record = "DataSources";

        private readonly HttpClient _httpClient;

        public MilestoneDataSourceClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<ICollection<MilestoneDataSourceResource>> GetAsync(string token) =>
            SiteApi.Call(() => (ICollection<MilestoneDataSourceResource>)SiteApi.Read<List<MilestoneDataSourceResource>>(
                SiteApi.Authorize(_httpClient, token), Record));

        /// <summary>Adds a managed site; hands back its new source id.</summary>
        public Task<Guid> AddAsync(string token, MilestoneDataSourceAddModel body) =>
            SiteApi.ChangeAsync<List<MilestoneDataSourceResource>, Guid>(_httpClient, token, Record, (sources, site) =>
            {
                if (body == null || body.SiteId == Guid.Empty || body.ServerAddress == null)
                    throw SiteApi.Failure("400 (Bad Request)");
                if (sources.Any(s => s.SiteId == body.SiteId))
                    throw SiteApi.Failure("409 (Conflict)", $"Site {body.SiteId} is already managed.");
                var source = new MilestoneDataSourceResource { SourceId = Guid.NewGuid() };
                Apply(source, body);
                sources.Add(source);
                return source.SourceId;
            });

        /// <summary>Changes the managed site of the given site id; hands back its source id.</summary>
        public Task<Guid> UpdateAsync(Guid siteId, string token, MilestoneDataSourceUpdateModel body) =>
            SiteApi.ChangeAsync<List<MilestoneDataSourceResource>, Guid>(_httpClient, token, Record, (sources, site) =>
            {
                var source = Find(sources, siteId);
                Apply(source, body);
                return source.SourceId;
            });

        /// <summary>Removes the managed site of the given site id; hands back its source id.</summary>
        public Task<Guid> DeleteAsync(Guid siteId, string token) =>
            SiteApi.ChangeAsync<List<MilestoneDataSourceResource>, Guid>(_httpClient, token, Record, (sources, site) =>
            {
                var source = Find(sources, siteId);
                sources.Remove(source);
                return source.SourceId;
            });

        private static MilestoneDataSourceResource Find(List<MilestoneDataSourceResource> sources, Guid siteId) =>
            sources.FirstOrDefault(s => s.SiteId == siteId) ?? throw SiteApi.NotFound($"No managed site {siteId}.");

        private static void Apply(MilestoneDataSourceResource source, MilestoneDataSourceAddModel body)
        {
            source.SiteId = body.SiteId;
            source.Name = body.Name;
            source.ServerAddress = body.ServerAddress;
            source.Username = body.Username;
            source.EncryptedPassword = SharedCipher.Encrypt(body.Password);
            source.IsBasicUser = body.IsBasicUser;
            source.ParentSourceId = body.ParentSourceId;
            source.ParentName = body.ParentName;
        }
    }
}
