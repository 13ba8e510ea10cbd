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
                throw Failure("401 (Unauthorized)");
            }

            return siteId;
        }

        /// <summary>As <see cref="Authorize"/>, for the given site only.</summary>
        private static Guid AuthorizeSite(HttpClient http, Guid siteId, string token)
        {
            var id = Authorize(http, token);
            if (id != siteId) throw NotFound($"Site {siteId} is not served here.");
            return id;
        }

        /// <summary>Fails as a request answered with the status, e.g. "409 (Conflict)".</summary>
        internal static Exception Failure(string status, string what = null) =>
            new HttpRequestException($"Response status code does not indicate success: {status}." + (what == null ? string.Empty : " " + what));

        /// <summary>Fails as a request for something the site does not have.</summary>
        internal static Exception NotFound(string what) => Failure("404 (Not Found)", what);

        /// <summary>A copy of a record of the site, or a new T when the site has none.</summary>
        internal static T Read<T>(Guid siteId, string name) where T : new() => Store.Read(d => RecordOf<T>(d.SiteById(siteId), name));

        private static T RecordOf<T>(Site site, string name) where T : new() =>
            site.Records.TryGetValue(name, out var value) && value != null ? value.ToObject<T>() : new T();

        /// <summary>Reads a record of the given site (see <see cref="AuthorizeSite"/>).</summary>
        internal static Task<T> ReadSiteAsync<T>(HttpClient http, Guid siteId, string token, string name) where T : new() =>
            Call(() => Read<T>(AuthorizeSite(http, siteId, token), name));

        /// <summary>Saves a record of the given site (see <see cref="AuthorizeSite"/>); hands back what was saved.</summary>
        internal static Task<T> SaveSiteAsync<T>(HttpClient http, Guid siteId, string token, string name, T body) where T : class =>
            Call(() =>
            {
                Save(AuthorizeSite(http, siteId, token), name, body ?? throw Failure("400 (Bad Request)"));
                return body;
            });

        /// <summary>Replaces a record of the site and saves it.</summary>
        internal static void Save<T>(Guid siteId, string name, T value) =>
            Store.Write(d => { d.SiteById(siteId).Records[name] = JToken.FromObject(value); });

        /// <summary>Changes a record of the site and saves it; hands back the change's result.</summary>
        internal static TResult Change<T, TResult>(Guid siteId, string name, Func<T, Site, TResult> change) where T : new() =>
            Store.Write(d =>
            {
                var site = d.SiteById(siteId);
                var record = RecordOf<T>(site, name);
                var result = change(record, site);
                site.Records[name] = JToken.FromObject(record);
                return result;
            });

        /// <summary>As <see cref="Change{T, TResult}(Guid, string, Func{T, Site, TResult})"/>, for the site of the token.</summary>
        internal static Task<TResult> ChangeAsync<T, TResult>(HttpClient http, string token, string name, Func<T, Site, TResult> change) where T : new() =>
            Call(() => Change(Authorize(http, token), name, change));
    }
}
