/*
 * Looks up a site's recording servers and their hardware, and builds device-count summaries for
 * one server or a whole site. Each site's recording servers are read once from its management
 * server, sorted, and kept in a per-site cache that later lookups reuse. Hardware lookups first
 * search a separate per-site cache of server and hardware pairs. On a miss they scan the cached
 * servers' hardware folders and add each hit to that cache. The analytics read the counts held on
 * the data provider's site servers.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Analytics;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using ManagementToolbox.Providers.Data;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Recorder
{
    public class RecorderManager : IRecorderManager, IBaseManager
    {
        private readonly IServiceClientProvider _service;
        /// <summary>
        /// Sorted recording servers per site, filled on first use by RecordingServers; nothing in
        /// this class removes an entry.
        /// </summary>
        private Dictionary<Guid, List<RecordingServer>> _recorderServersCache;
        /// <summary>
        /// Holds only the pairs that GetHardware has found, so a site's list need not cover all of
        /// its hardware.
        /// </summary>
        private Dictionary<Guid, List<KeyValuePair<RecordingServer, Hardware>>> _recorderServerHardwareCache;
        private readonly IMilestoneDataProvider _data;
        protected readonly ILog Logger = LogManager.GetLogger("LOGGER_NAME");

        #region internal use methods

        public RecorderManager(IServiceClientProvider service, IMilestoneDataProvider data)
        {
            _service = service;
            _data = data;
            _recorderServerHardwareCache = new Dictionary<Guid, List<KeyValuePair<RecordingServer, Hardware>>>();
            _recorderServersCache = new Dictionary<Guid, List<RecordingServer>>();
        }

        #endregion internal use methods

        /// <summary>
        /// Guid.ToString gives the lowercase hyphenated form, and the case-insensitive compare also
        /// matches uppercase ids; returns null when no server matches.
        /// </summary>
        public RecordingServer GetRecordingServer(Guid siteId, Guid serverId)
        {
            return RecordingServers(siteId).FirstOrDefault(c => c.Id.Equals(serverId.ToString(), StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Hands back the cached list itself, so changes a caller makes to it change the cache; a
        /// site with no cached pairs gets a new empty list.
        /// </summary>
        public List<KeyValuePair<RecordingServer, Hardware>> ServerHardware(Guid siteId)
        {
            return _recorderServerHardwareCache.ContainsKey(siteId) 
                ? _recorderServerHardwareCache[siteId] 
                : new List<KeyValuePair<RecordingServer, Hardware>>();
        }

        public KeyValuePair<RecordingServer, Hardware> GetHardware(Guid siteId, string serverId, string hardwareId)
        {
            var hardware = ServerHardware(siteId).FirstOrDefault(c => c.Key.Id.Equals(serverId, StringComparison.InvariantCultureIgnoreCase) && c.Value.Id.Equals(hardwareId, StringComparison.InvariantCultureIgnoreCase));
            // A cache miss yields a default pair with both Key and Value null.
            if ((hardware.Key == null) || (hardware.Value == null))
            {
                var recordingServer = RecordingServers(siteId).FirstOrDefault(c => c.Id.Equals(serverId, StringComparison.InvariantCultureIgnoreCase));

                // An unknown server leaves recordingServer null and gives a null-null pair; a
                // known server without the hardware gives the server paired with null. Neither is
                // cached.
                var firstOrDefault = recordingServer?.HardwareFolder.Hardwares.FirstOrDefault(c => c.Id.Equals(hardwareId, StringComparison.InvariantCultureIgnoreCase));
                hardware = new KeyValuePair<RecordingServer, Hardware>(recordingServer, firstOrDefault);

                // Each found pair is appended to the site's list, so later calls for the same
                // ids find it in the cache without scanning the hardware folders.
                if (firstOrDefault == null) return hardware;
                if (_recorderServerHardwareCache.ContainsKey(siteId))
                {
                    _recorderServerHardwareCache[siteId].Add(hardware);
                }
                else
                {
                    _recorderServerHardwareCache.Add(siteId, new List<KeyValuePair<RecordingServer,Hardware>>
                    {
                        hardware
                    });
                }
            }

            return hardware;
        }

        public RecorderDeviceAnalyticModel GetRecorderAnalytic(Guid siteId, string serverId)
        {
            // A null or empty serverId selects site-wide totals; any other value selects that one
            // server.
            return !string.IsNullOrEmpty(serverId)
                ? RecorderByServerId(siteId, serverId)
                : AllRecordersProperties(siteId);
        }

        private RecorderDeviceAnalyticModel RecorderByServerId(Guid siteId, string serverId)
        {
            // First throws InvalidOperationException when no server id matches, whereas
            // GetRecordingServer returns null.
            var server = _data.Sites[siteId].Servers.First(c => c.Id.Equals(serverId, StringComparison.InvariantCultureIgnoreCase));

            return new RecorderDeviceAnalyticModel
            {
                HardwareCount = server.HardwareCount,
                HardwareEnabledCount = server.HardwareEnabledCount,
                HardwareDisabledCount = server.HardwareDisabledCount,
                CameraCount = server.CameraCount,
                CameraEnabledCount = server.CameraEnabledCount,
                CameraDisabledCount = server.CameraDisabledCount,
                DeviceCount = server.DeviceCount,
                DeviceEnabledCount = server.DeviceEnabledCount,
                DeviceDisabledCount = server.DeviceDisabledCount
            };
        }

        private RecorderDeviceAnalyticModel AllRecordersProperties(Guid siteId)
        {
            var servers = _data.Sites[siteId].Servers;
            // Each field sums its count over all servers; for example, CameraCount values of 3 and
            // 5 give 8, and a site with no servers gives zeros.
            var device = new RecorderDeviceAnalyticModel
            {
                HardwareCount = servers.Sum(c => c.HardwareCount),
                HardwareEnabledCount = servers.Sum(c => c.HardwareEnabledCount),
                HardwareDisabledCount = servers.Sum(c => c.HardwareDisabledCount),
                CameraCount = servers.Sum(c => c.CameraCount),
                CameraEnabledCount = servers.Sum(c => c.CameraEnabledCount),
                CameraDisabledCount = servers.Sum(c => c.CameraDisabledCount),
                DeviceCount = servers.Sum(c => c.DeviceCount),
                DeviceEnabledCount = servers.Sum(c => c.DeviceEnabledCount),
                DeviceDisabledCount = servers.Sum(c => c.DeviceDisabledCount)
            };

            return device;
        }
        
        /// <summary>
        /// Leaves both caches as they are.
        /// </summary>
        public void Reset()
        {
        }

        public IEnumerable<RecordingServer> RecordingServers(Guid siteId)
        {
            // A cached site returns at once, so the folder is read and sorted only on the first
            // call per site.
            if (_recorderServersCache.ContainsKey(siteId)) return _recorderServersCache[siteId];
            // ToList copies the folder's servers into a new list, so the sort below does not
            // reorder the folder.
            var servers = _data.Sites[siteId].ManagementServer.RecordingServerFolder.RecordingServers.ToList();
            servers.Sort(new AlphaNumericComparer().Compare);
            // Storing the sorted list means every later lookup for this site sees the same order.
            _recorderServersCache[siteId] = servers;

            return servers;
        }
    }
}
