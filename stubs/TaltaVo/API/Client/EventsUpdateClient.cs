// Stand-in for the maker's library TaltaVo: the event service's registered hardware, kept in-process in
// the stand-in VMS content (SiteStore) of the site at the client's address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client
{
    /// <summary>Registers hardware with the event service, changes and lists the registrations.</summary>
    public class EventsUpdateClient
    {
        private const string Record = "EventHardware";

        private readonly HttpClient _httpClient;

        public EventsUpdateClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        public Task<ICollection<EventHardwareItem>> GetRegisteredHardwareAsync(string token, CancellationToken cancellationToken) =>
            SiteApi.Call(() => (ICollection<EventHardwareItem>)SiteApi.Read<List<EventHardwareItem>>(SiteApi.Authorize(_httpClient, token), Record));

        /// <summary>Registers hardware of the site (a new registration of the same hardware replaces the old).</summary>
        public Task RegisterHardwareAsync(string token, EventHardwareItem body, CancellationToken cancellationToken) =>
            SiteApi.ChangeAsync<List<EventHardwareItem>, bool>(_httpClient, token, Record, (items, site) =>
            {
                if (body == null || site.FindHardware(body.HardwareId) == null)
                    throw SiteApi.NotFound($"No hardware {body?.HardwareId}.");
                items.RemoveAll(i => i.HardwareId == body.HardwareId);
                items.Add(body);
                return true;
            });

        /// <summary>Changes the related devices and event names of registered hardware.</summary>
        public Task UpdateRegisteredHardwareAsync(string token, UpdateEventListenerRequest body, CancellationToken cancellationToken) =>
            SiteApi.ChangeAsync<List<EventHardwareItem>, bool>(_httpClient, token, Record, (items, site) =>
            {
                var item = items.FirstOrDefault(i => i.HardwareId == body?.HardwareId)
                    ?? throw SiteApi.NotFound($"Hardware {body?.HardwareId} is not registered.");
                item.RelatedDeviceIds = body.RelatedDeviceIds;
                item.EventNames = body.EventNames;
                item.CreatedBy = body.CreatedBy;
                return true;
            });
    }
}
