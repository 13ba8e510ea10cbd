using System;
using System.Collections.Generic;
using System.Linq;
using ManagementToolbox.Components;
using ManagementToolbox.Models.Login;
using ManagementToolbox.TaltaVoService;
using TaltaVo.API.Client;
using TaltaVo.Models;
using VideoOS.Platform;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.Platform.Messaging;

namespace ManagementToolbox.Models.Site
{
    /// <summary>
    /// Everything loaded for one logged-in site: its login, servers, hardware, devices, device
    /// groups, tree nodes, managed sites, scheduled reports and live status.
    /// </summary>
    public class SiteModel
    {
        #region Site

        public Guid Id { get; set; }
        public Item SiteItem { get; set; }
        public string Name => SiteItem?.Name;
        public UserLoginModel LoginModel { get; set; }
        public ManagementServer ManagementServer => LoginModel?.ManagementServer;
        public ManagementServiceClient ServiceClient { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        /// <summary>
        /// Whether the site's management service answered the last ping.
        /// </summary>
        public bool TorneTroReachable { get; set; }
        /// <summary>
        /// Address of the event connector service, as "host:port"; null when unknown.
        /// </summary>
        public EventStateResponse ConnectorServiceState { get; set; }

        #endregion

        #region Content

        public List<ServerModel> Servers { get; set; } = new List<ServerModel>();
        public List<HardwareModel> Hardware { get; set; } = new List<HardwareModel>();
        public List<DeviceModel> Devices { get; set; } = new List<DeviceModel>();
        public List<DeviceGroupModel> Groups { get; set; } = new List<DeviceGroupModel>();
        public List<CustomRadTreeNode> ServerNodes { get; set; } = new List<CustomRadTreeNode>();
        public List<CustomRadTreeNode> GroupNodes { get; set; } = new List<CustomRadTreeNode>();
        public Dictionary<Guid, ManagedSiteModel> ManagedSites { get; set; } = new Dictionary<Guid, ManagedSiteModel>();
        public List<DeviceReportSubscription> ScheduledReports { get; set; } = new List<DeviceReportSubscription>();
        public List<DeviceReportRuns> ReportRuns { get; set; } = new List<DeviceReportRuns>();

        /// <summary>
        /// Distinct hardware among the site's devices.
        /// </summary>
        public int HardwareCount => Devices.Select(d => d.HardwareId).Distinct().Count();
        /// <summary>
        /// Hardware counted against the licence for this site.
        /// </summary>
        public int HardwareChannelsUsedCount { get; set; }

        #endregion

        #region Live status

        public MessageCommunication MessageCommunication { get; set; }
        public List<Guid> ServersRespondingList { get; set; } = new List<Guid>();
        public List<Guid> ServersNotRespondingList { get; set; } = new List<Guid>();
        public List<Guid> CamerasRespondingList { get; set; } = new List<Guid>();
        public List<Guid> CamerasNotRespondingList { get; set; } = new List<Guid>();
        public int ServersRespondingCount => ServersRespondingList.Count;
        public int CamerasRespondingCount => CamerasRespondingList.Count;

        #endregion
    }
}
