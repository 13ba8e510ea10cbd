using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using ManagementToolbox.Controllers.Application;
using ManagementToolbox.Events;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Client;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Security;
using ManagementToolbox.Managers.Settings;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using TaltaVo.Models.Request;
using TaltaVo.Models.Response;
using VideoOS.Platform.Messaging;

namespace ManagementToolbox.Providers.Monitoring
{
    /// <summary>
    /// Live status of one logged-in site. Every few seconds it asks the site's management service
    /// for its recording servers and cameras, keeps the site's responding and not-responding lists,
    /// raises the LiveStatusMessenger events and sends the e-mail alerts the settings ask for.
    /// One watcher runs per site, however many tabs show it.
    /// </summary>
    public class LiveStatusWatcher
    {
        #region Private Fields

        private static readonly ILog Logger = LogManager.GetLogger(typeof(LiveStatusWatcher));

        private const int PollIntervalMs = 5000;

        private static readonly Dictionary<Guid, LiveStatusWatcher> Watchers = new Dictionary<Guid, LiveStatusWatcher>();

        private readonly Guid _siteId;
        private readonly IMilestoneDataProvider _data;
        private readonly IPrivoRio _settings;
        private readonly IEmailProvider _email;
        private readonly ILicenseProvider _license;

        /// <summary>
        /// Monitored cameras not providing video, with the time (UTC) they were first seen so. A
        /// camera counts as not responding once it has been so for the configured threshold.
        /// </summary>
        private readonly Dictionary<Guid, DateTime> _offlineSince = new Dictionary<Guid, DateTime>();

        /// <summary>
        /// Not-responding cameras already named in an e-mail; a camera leaves it when it comes back.
        /// </summary>
        private readonly HashSet<Guid> _camerasMailed = new HashSet<Guid>();

        /// <summary>
        /// When (UTC) each alert e-mail of the current limit period went out.
        /// </summary>
        private readonly List<DateTime> _mailTimes = new List<DateTime>();

        /// <summary>
        /// The context of the thread that started the watcher, or null.
        /// </summary>
        private readonly SynchronizationContext _context;

        private bool _maxNoticeSent;
        private bool? _siteOnline;
        private int _polling;
        private Timer _timer;

        #endregion

        #region Constructor

        private LiveStatusWatcher(Guid siteId, IApplicationController controller)
        {
            _siteId = siteId;
            _data = controller.Data;
            _settings = controller.Settings;
            _email = controller.Email;
            _license = controller.License;
            _context = SynchronizationContext.Current;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts watching the site, unless it is watched already. The site must have been added to
        /// the data provider. Called on the UI thread, which then receives the events.
        /// </summary>
        public static void Start(Guid siteId, IApplicationController controller)
        {
            lock (Watchers)
            {
                if (Watchers.ContainsKey(siteId)) return;

                var watcher = new LiveStatusWatcher(siteId, controller);
                Watchers.Add(siteId, watcher);
                watcher._timer = new Timer(_ => watcher.Poll(), null, 0, PollIntervalMs);
            }
        }

        public static void Stop(Guid siteId)
        {
            lock (Watchers)
            {
                if (!Watchers.TryGetValue(siteId, out var watcher)) return;

                watcher._timer.Dispose();
                Watchers.Remove(siteId);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// One look at the site. A look still running when the timer fires again is left to finish.
        /// </summary>
        private void Poll()
        {
            if (Interlocked.Exchange(ref _polling, 1) == 1) return;

            try
            {
                if (!_data.Sites.TryGetValue(_siteId, out var site)) return;

                GetHardwareListResponse response = null;
                string failure = null;
                try
                {
                    response = site.ServiceClient.GetHardwareList(new HardwareListingRequest
                    {
                        Token = site.LoginModel.LoginSettings.Token,
                        LicenseDeviceCount = _license.ChannelCount,
                        LastRunDate = DateTime.MinValue,
                        Filter = new FilterRequest { IncludeInterconnect = _settings.Config.IncludeInterconnect }
                    });
                }
                catch (Exception ex)
                {
                    failure = ex.Message;
                    Logger.Error($"Site {_siteId} did not answer the live status request: {ex.Message}");
                }

                List<ServerModel> stopped = null;
                List<DeviceModel> notResponding = null;
                OnStartingThread(() =>
                {
                    SetSiteState(site, response != null, failure);
                    if (response == null) return;

                    var servers = response.ServerModels ?? new List<ServerModel>();
                    var onlineServers = UpdateServers(site, servers, out stopped);
                    notResponding = UpdateCameras(site, response.DeviceModels ?? new List<DeviceModel>(), onlineServers);
                });

                if (stopped != null && stopped.Any() && MailAllowed())
                    _email.SendNotification(stopped, EmailProvider.EmailNotificationType.ServerStopped);
                if (notResponding != null)
                    MailCameras(notResponding);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                Interlocked.Exchange(ref _polling, 0);
            }
        }

        /// <summary>
        /// The lists change and the events go out on the thread that started the watcher (the UI
        /// thread), as the managed-site monitor raises its own events.
        /// </summary>
        private void OnStartingThread(Action action)
        {
            if (_context == null)
                action();
            else
                _context.Send(_ => action(), null);
        }

        /// <summary>
        /// A site that answers has its event-server communication; one that does not loses it. The
        /// online and offline events go out when that changes.
        /// </summary>
        private void SetSiteState(SiteModel site, bool answered, string message)
        {
            if (answered && site.MessageCommunication == null)
            {
                var serverId = site.LoginModel.Site.FQID.ServerId;
                MessageCommunicationManager.Start(serverId);
                site.MessageCommunication = MessageCommunicationManager.Get(serverId);
            }
            else if (!answered)
            {
                site.MessageCommunication = null;
            }

            var online = site.MessageCommunication != null && site.MessageCommunication.IsConnected;
            if (_siteOnline == online) return;
            _siteOnline = online;

            Raise(online ? LiveStatusMessenger.SiteOnlineEvent : LiveStatusMessenger.SiteOfflineEvent, null, message);
        }

        /// <summary>
        /// A listener that fails is logged; the feed and the lists go on.
        /// </summary>
        private void Raise(LiveStatusEvent<LiveStatusChangeEventArgs> liveEvent, List<Guid> ids = null, string message = null)
        {
            try
            {
                liveEvent.Raise(new LiveStatusChangeEventArgs { SiteId = _siteId, ItemIds = ids ?? new List<Guid>(), Message = message });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// A recording server responds while its web service is online. Returns the ids of the
        /// servers that respond, and gives the servers that have just stopped.
        /// </summary>
        private HashSet<Guid> UpdateServers(SiteModel site, List<ServerModel> servers, out List<ServerModel> stoppedServers)
        {
            var responding = new List<Guid>();
            var notResponding = new List<Guid>();
            foreach (var server in servers)
            {
                if (!Guid.TryParse(server.Id, out var id)) continue;
                (server.WebServiceOnline ? responding : notResponding).Add(id);
            }

            var started = responding.Where(id => site.ServersNotRespondingList.Contains(id)).ToList();
            var stopped = notResponding.Where(id => !site.ServersNotRespondingList.Contains(id)).ToList();
            stoppedServers = servers.Where(s => Guid.TryParse(s.Id, out var id) && stopped.Contains(id)).ToList();

            site.ServersRespondingList = responding;
            site.ServersNotRespondingList = notResponding;

            if (started.Any())
                Raise(LiveStatusMessenger.ServerStartedEvent, started);
            if (stopped.Any())
                Raise(LiveStatusMessenger.ServerStoppedEvent, stopped);
            Raise(LiveStatusMessenger.ServerStateUpdatedEvent);

            return new HashSet<Guid>(responding);
        }

        /// <summary>
        /// Enabled cameras of enabled hardware are watched. A camera responds while it provides
        /// video and its recording server responds. Returns the cameras that do not respond.
        /// </summary>
        private List<DeviceModel> UpdateCameras(SiteModel site, List<DeviceModel> devices, HashSet<Guid> onlineServers)
        {
            var now = DateTime.UtcNow;
            var threshold = TimeSpan.FromMilliseconds(_settings.CameraOfflineThresholdMs());
            var cameras = new Dictionary<Guid, DeviceModel>();
            var responding = new List<Guid>();
            var notResponding = new List<Guid>();

            foreach (var device in devices.Where(d => d.DeviceType == NodeType.Camera && d.Enabled && d.HardwareEnabled))
            {
                if (!Guid.TryParse(device.DeviceId, out var id) || cameras.ContainsKey(id)) continue;
                cameras.Add(id, device);

                var providing = device.ProvidingVideo == true && Guid.TryParse(device.ServerId, out var serverId) && onlineServers.Contains(serverId);
                if (providing)
                {
                    _offlineSince.Remove(id);
                    responding.Add(id);
                    continue;
                }

                if (!_offlineSince.ContainsKey(id))
                    _offlineSince[id] = now;

                // Below the threshold a camera still counts as responding.
                (now - _offlineSince[id] >= threshold ? notResponding : responding).Add(id);
            }

            foreach (var gone in _offlineSince.Keys.Where(id => !cameras.ContainsKey(id)).ToList())
                _offlineSince.Remove(gone);

            var backOnline = site.CamerasNotRespondingList.Where(id => responding.Contains(id)).ToList();
            var wentOffline = notResponding.Where(id => !site.CamerasNotRespondingList.Contains(id)).ToList();

            site.CamerasRespondingList = responding;
            site.CamerasNotRespondingList = notResponding;

            if (backOnline.Any())
                Raise(LiveStatusMessenger.CameraRespondingEvent, backOnline);
            if (wentOffline.Any())
                Raise(LiveStatusMessenger.CameraNotRespondingEvent, wentOffline);
            Raise(LiveStatusMessenger.CameraStateUpdatedEvent);

            return notResponding.Select(id => cameras[id]).ToList();
        }

        /// <summary>
        /// Cameras not yet named in an e-mail go out in one e-mail once there are at least the
        /// configured minimum of them.
        /// </summary>
        private void MailCameras(List<DeviceModel> notResponding)
        {
            var ids = new HashSet<Guid>(notResponding.Select(c => Guid.Parse(c.DeviceId)));
            _camerasMailed.RemoveWhere(id => !ids.Contains(id));

            var pending = notResponding.Where(c => !_camerasMailed.Contains(Guid.Parse(c.DeviceId))).ToList();
            if (!pending.Any() || pending.Count < Math.Max(1, _settings.Config.MinConcurrentEmailNotifications) || !MailAllowed())
                return;

            _email.SendNotification(pending, EmailProvider.EmailNotificationType.CameraNotResponding);
            _camerasMailed.UnionWith(pending.Select(c => Guid.Parse(c.DeviceId)));
        }

        /// <summary>
        /// Only while e-mail notifications are on. At most the configured number of alert e-mails
        /// go out within the configured period (no limit when 0); the first refusal in a period
        /// sends the maximum-reached notice instead.
        /// </summary>
        private bool MailAllowed()
        {
            if (!_settings.Config.EmailNotificationsEnabled) return false;

            var max = _settings.Config.MaxConcurrentEmailNotifications;
            var now = DateTime.UtcNow;
            _mailTimes.RemoveAll(t => now - t >= TimeSpan.FromSeconds(_settings.Config.MaxConcurrentIntervalInSeconds));

            if (max <= 0 || _mailTimes.Count < max)
            {
                _maxNoticeSent = false;
                _mailTimes.Add(now);
                return true;
            }

            if (!_maxNoticeSent)
            {
                _email.SendNotification(EmailProvider.EmailNotificationType.MaxNotificationCount);
                _maxNoticeSent = true;
            }

            return false;
        }

        #endregion
    }
}
