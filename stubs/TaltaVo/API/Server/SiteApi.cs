// Stand-in for the maker's library TaltaVo: the server side of the REST API, done in-process on the
// stand-in VMS content (SiteStore) for the site that the host of the HttpClient's base address names.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SiteStore;

namespace TaltaVo.API.Server
{
    /// <summary>Finds the site a client talks to, checks tokens and keeps the API's records of a site.</summary>
    internal static class SiteApi
    {
        /// <summary>How long a token issued by a connection stays valid.</summary>
        internal static readonly TimeSpan TokenLifetime = TimeSpan.FromHours(4);

        /// <summary>Runs a call as the server would: on another thread, failures fault the task.</summary>
        internal static Task<T> Call<T>(Func<T> work) => Task.Run(work);

        /// <summary>Id of the site answering at the client's base address; fails as an unreachable host would.</summary>
        internal static Guid SiteId(HttpClient http)
        {
            var host = http?.BaseAddress?.Host;
            var id = Store.Read(d => d.SiteByHost(host)?.Id);
            if (id == null)
            {
                throw new HttpRequestException($"No connection could be made: nothing answers at {http?.BaseAddress}.");
            }

            return id.Value;
        }

        /// <summary>Id of the site at the client's address, once the token is found to be a live token of that site.</summary>
        internal static Guid Authorize(HttpClient http, string token)
        {
            var siteId = SiteId(http);
            var session = string.IsNullOrEmpty(token) ? null : Store.CheckToken(token);
            if (session == null || session.SiteId != siteId)
            {
                throw new HttpRequestException("Response status code does not indicate success: 401 (Unauthorized).");
            }

            return siteId;
        }

        /// <summary>Fails as a request for something the site does not have.</summary>
        internal static Exception NotFound(string what) =>
            new HttpRequestException($"Response status code does not indicate success: 404 (Not Found). {what}");

        /// <summary>A copy of a record of the site, or a new T when the site has none.</summary>
        internal static T Read<T>(Guid siteId, string name) where T : new() =>
            Store.Read(d => d.SiteById(siteId).Records.TryGetValue(name, out var value) && value != null
                ? value.ToObject<T>()
                : new T());

        /// <summary>Replaces a record of the site and saves it.</summary>
        internal static void Save<T>(Guid siteId, string name, T value) =>
            Store.Write(d => { d.SiteById(siteId).Records[name] = JToken.FromObject(value); });

        /// <summary>Changes a record of the site and saves it; hands back the change's result.</summary>
        internal static TResult Change<T, TResult>(Guid siteId, string name, Func<T, Site, TResult> change) where T : new() =>
            Store.Write(d =>
            {
                var site = d.SiteById(siteId);
                var record = site.Records.TryGetValue(name, out var value) && value != null ? value.ToObject<T>() : new T();
                var result = change(record, site);
                site.Records[name] = JToken.FromObject(record);
                return result;
            });
    }
}
