// Stand-in for the maker's library TaltaVo: the site API's live monitoring state, worked out in-process
// from the recording servers and cameras of the stand-in VMS content (SiteStore).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using TaltaVo.API.Server;

namespace TaltaVo.API.Client.Clients
{
    /// <summary>Live state of the recording servers and cameras of the site at the client's address.</summary>
    public class LiveMonitoringStatusClient
    {
        /// <summary>Record of when each monitored item last changed state.</summary>
        private const string Record = "LiveMonitoringStates";

        private readonly HttpClient _httpClient;

        public LiveMonitoringStatusClient(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        /// <summary>
        /// The servers and cameras whose state changed since lastCheckDate (UTC), or all of them when it is null.
        /// A camera is online while its recording server runs and it responds; only enabled cameras of enabled
        /// hardware are monitored.
        /// </summary>
        public Task<CurrentState> GetCurrentStateAsync(DateTime? lastCheckDate, string token) =>
            SiteApi.Call(() =>
            {
                var siteId = SiteApi.Authorize(_httpClient, token);
                var now = DateTime.UtcNow;
                var changes = SiteApi.Read<Dictionary<Guid, StateChange>>(siteId, Record);
                var changed = false;
                var state = SiteStore.Store.Read(d =>
                {
                    var site = d.SiteById(siteId);
                    var current = new CurrentState();
                    foreach (var server in site.RecordingServers)
                    {
                        var serverState = new RecordingServerState
                        {
                            RecorderId = server.Id,
                            ServerName = server.Name,
                            ServerIpAddress = server.HostName,
                            SiteName = site.Name,
                            State = server.Running ? EntityState.ONLINE : EntityState.OFFLINE
                        };
                        if (ChangedSince(changes, server.Id, serverState.State, now, lastCheckDate, ref changed)) current.RecordingServers.Add(serverState);

                        foreach (var hardware in server.Hardware.Where(h => h.Enabled))
                        {
                            foreach (var camera in hardware.Devices.Where(d => d.Kind == SiteStore.DeviceKind.Camera && d.Enabled))
                            {
                                var cameraState = new CameraState
                                {
                                    CameraId = camera.Id,
                                    CameraName = camera.Name,
                                    ServerName = server.Name,
                                    SiteName = site.Name,
                                    HardwareName = hardware.Name,
                                    HardwareBrand = hardware.Brand,
                                    HardwareModel = hardware.Model,
                                    HardwareIpAddress = Uri.TryCreate(hardware.Address, UriKind.Absolute, out var address) ? address.Host : hardware.Address,
                                    HardwareMacAddress = hardware.MacAddress,
                                    State = server.Running && camera.Responding ? EntityState.ONLINE : EntityState.OFFLINE
                                };
                                if (ChangedSince(changes, camera.Id, cameraState.State, now, lastCheckDate, ref changed)) current.Cameras.Add(cameraState);
                            }
                        }
                    }

                    return current;
                });
                if (changed) SiteApi.Save(siteId, Record, changes);
                return state;
            });

        /// <summary>Notes a new state of an item and tells whether its state changed since the last check.</summary>
        private static bool ChangedSince(Dictionary<Guid, StateChange> changes, Guid id, EntityState state, DateTime now, DateTime? lastCheck, ref bool changed)
        {
            if (!changes.TryGetValue(id, out var change) || change.State != state)
            {
                change = new StateChange { State = state, ChangedUtc = now };
                changes[id] = change;
                changed = true;
            }

            return lastCheck == null || change.ChangedUtc >= lastCheck.Value;
        }

        /// <summary>The state an item was last seen in, and since when.</summary>
        private class StateChange
        {
            public EntityState State { get; set; }
            public DateTime ChangedUtc { get; set; }
        }
    }
}
