// Stand-in for the VMS SDK's messaging (VideoOS.Platform.Messaging): messages, ids, and the event-server
// communication of a site, which watches the site's alarms in the stand-in VMS content (SiteStore) and
// sends AlarmIndication for new alarms and AlarmChangedIndication for changed ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SiteStore;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Messaging
{
    public class Message
    {
        public Message(string messageId, object data)
        {
            MessageId = messageId;
            Data = data;
        }

        public string MessageId { get; }
        public object Data { get; set; }
    }

    public delegate object MessageReceiver(Message message, FQID destination, FQID sender);

    public class MessageIdFilter
    {
        public MessageIdFilter(string messageId)
        {
            MessageId = messageId;
        }

        public string MessageId { get; }
    }

    public class CommunicationIdFilter
    {
        public CommunicationIdFilter(string messageId)
        {
            MessageId = messageId;
        }

        public string MessageId { get; }
    }

    public enum EndPointType
    {
        All
    }

    /// <summary>Message ids.</summary>
    public static class MessageId
    {
        public static class Control
        {
            /// <summary>The time of the image shown changed; Data is that time (DateTime, UTC).</summary>
            public const string ImageInfoChangedIndication = "Control.ImageInfoChangedIndication";
        }

        public static class System
        {
            /// <summary>Data is a PlaybackCommandData.</summary>
            public const string PlaybackCommand = "System.PlaybackCommand";
            /// <summary>Data is a Mode.</summary>
            public const string ModeChangeCommand = "System.ModeChangeCommand";
        }

        public static class Communication
        {
            /// <summary>A new alarm; Data is the Alarm.</summary>
            public const string AlarmIndication = "Communication.AlarmIndication";
            /// <summary>An alarm changed; Data is a ChangedAlarmData.</summary>
            public const string AlarmChangedIndication = "Communication.AlarmChangedIndication";
        }
    }

    public class PlaybackCommandData
    {
        /// <summary>Play, Stop, Fast, Rewind, Previous, Next, BackSequence, ForwardSequence or Live.</summary>
        public string Command { get; set; }
        public double Speed { get; set; }
    }

    /// <summary>Event-server communication of one site.</summary>
    public class MessageCommunication
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(2);

        private readonly Guid _siteId;
        private readonly List<KeyValuePair<string, MessageReceiver>> _filters = new List<KeyValuePair<string, MessageReceiver>>();
        private Dictionary<Guid, int> _known;
        private Timer _timer;

        internal MessageCommunication(Guid siteId)
        {
            _siteId = siteId;
            IsConnected = true;
        }

        public bool IsConnected { get; private set; }

        public object RegisterCommunicationFilter(MessageReceiver receiver, CommunicationIdFilter filter, object related, EndPointType endPointType)
        {
            var registration = new KeyValuePair<string, MessageReceiver>(filter.MessageId, receiver);
            lock (_filters)
            {
                _filters.Add(registration);
                if (_timer == null)
                {
                    _known = AlarmStates();
                    _timer = new Timer(_ => Poll(), null, PollInterval, PollInterval);
                }
            }

            return registration;
        }

        public void UnRegisterCommunicationFilter(object registration)
        {
            lock (_filters)
            {
                _filters.Remove((KeyValuePair<string, MessageReceiver>)registration);
            }
        }

        private Dictionary<Guid, int> AlarmStates() =>
            Store.Read(d => d.SiteById(_siteId)?.Alarms.ToDictionary(a => a.Id, a => a.State)) ?? new Dictionary<Guid, int>();

        /// <summary>Compares the site's alarms with the last look and tells the filters what is new or changed.</summary>
        private void Poll()
        {
            Dictionary<Guid, int> now;
            try
            {
                now = AlarmStates();
            }
            catch (Exception)
            {
                return;
            }

            var serverId = Sessions.ServerIdFor(Store.Read(d => d.SiteById(_siteId)));
            foreach (var alarm in now)
            {
                if (!_known.TryGetValue(alarm.Key, out var state))
                    Send(new Message(MessageId.Communication.AlarmIndication, Data.Alarm.FromStore(_siteId, alarm.Key)), serverId);
                else if (state != alarm.Value)
                    Send(new Message(MessageId.Communication.AlarmChangedIndication,
                        new ChangedAlarmData { AlarmId = alarm.Key, ChangeHint = "ChangedProperties" }), serverId);
            }

            _known = now;
        }

        private void Send(Message message, ServerId serverId)
        {
            List<MessageReceiver> receivers;
            lock (_filters)
            {
                receivers = _filters.Where(f => f.Key == message.MessageId).Select(f => f.Value).ToList();
            }

            var sender = new FQID(serverId) { ObjectId = _siteId };
            foreach (var receiver in receivers)
            {
                try
                {
                    receiver(message, null, sender);
                }
                catch (Exception)
                {
                    // One failing receiver does not stop the others.
                }
            }
        }
    }

    /// <summary>Event-server communication by site.</summary>
    public static class MessageCommunicationManager
    {
        private static readonly Dictionary<Guid, MessageCommunication> Started = new Dictionary<Guid, MessageCommunication>();

        /// <summary>Connects to the event server of the site (when a site answers there).</summary>
        public static void Start(ServerId serverId)
        {
            var site = Sessions.SiteOf(serverId);
            if (site == null) return;
            lock (Started)
            {
                if (!Started.ContainsKey(site.Id)) Started[site.Id] = new MessageCommunication(site.Id);
            }
        }

        /// <summary>The started communication of the site, or null.</summary>
        public static MessageCommunication Get(ServerId serverId)
        {
            var site = Sessions.SiteOf(serverId);
            lock (Started)
            {
                return site != null && Started.TryGetValue(site.Id, out var communication) ? communication : null;
            }
        }
    }
}
