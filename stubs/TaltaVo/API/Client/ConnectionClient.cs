// Stand-in for the maker's library TaltaVo: the site API's connection calls, answered in-process from
// the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using SiteStore;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Tests credentials against a site and signs in to it.</summary>
    public class ConnectionClient
    {
        private readonly HttpClient _httpClient;

        public ConnectionClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>Whether the site at the client's address accepts the credentials.</summary>
        public Task<bool> TestConnectionAsync(ConnectionRequest request) =>
            SiteApi.Call(() => FindUser(SiteApi.SiteId(_httpClient), request) != null);

        /// <summary>Signs in to the site at the client's address and hands back its id and a fresh token.</summary>
        public Task<ConnectionDetails> BeginConnectionAsync(ConnectionRequest request) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.SiteId(_httpClient);
                var user = FindUser(siteId, request)
                    ?? throw SiteApi.Failure("401 (Unauthorized)");
                var token = Store.IssueToken(siteId, user, SiteApi.TokenLifetime);
                return new ConnectionDetails { SiteId = siteId, MilestoneToken = token.Token };
            });

        /// <summary>Name of the site's user the request signs in as, or null when the credentials do not fit.</summary>
        private static string FindUser(Guid siteId, ConnectionRequest request)
        {
            if (request == null) return null;
            // Basic users sign in with Simple (BasicUser); the others with Windows authentication.
            var basic = request.Authentication == AuthenticationType.Simple || request.Authentication == AuthenticationType.BasicUser;
            return Store.Read(d =>
            {
                var user = d.SiteById(siteId).FindUser(request.Username);
                return user != null && user.Basic == basic && user.Password == request.Password ? user.Name : null;
            });
        }
    }
}
