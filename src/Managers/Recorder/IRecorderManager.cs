/*
 * Declares lookups over a site's recording servers. They list the servers, find one by Guid, list
 * server-and-hardware pairs, find one pair by server and hardware ids, and get an analytic model
 * for one server. Server ids are a Guid in GetRecordingServer but strings in GetHardware and
 * GetRecorderAnalytic.
 */
using ManagementToolbox.Managers;
using ManagementToolbox.Managers.Hardwares;
using ManagementToolbox.Models.Analytics;
using System.Collections.Generic;
using VideoOS.Platform.ConfigurationItems;

namespace ManagementToolbox.Managers.Recorder
{
    public interface IRecorderManager : IBaseManager
    {
        IEnumerable<RecordingServer> RecordingServers(System.Guid siteId);
        RecordingServer GetRecordingServer(System.Guid siteId, System.Guid serverId);
        List<KeyValuePair<RecordingServer, Hardware>> ServerHardware(System.Guid siteId);
        KeyValuePair<RecordingServer, Hardware> GetHardware(System.Guid siteId, string serverId, string hardwareId);
        RecorderDeviceAnalyticModel GetRecorderAnalytic(System.Guid siteId, string serverId);
    }
}
