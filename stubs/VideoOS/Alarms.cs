// Stand-in for the VMS SDK's alarm and data types (VideoOS.Platform.Data, .Proxy.Alarm, .Proxy.AlarmClient):
// alarms read from and updated in the stand-in VMS content (SiteStore), and the streams of a camera.
using System;
using System.Collections.Generic;
using System.Linq;
using SiteStore;
using VideoOS.Platform.Data;
using VideoOS.Platform.Proxy.Alarm;

namespace VideoOS.Platform.Data
{
    /// <summary>An alarm. State: 1 New, 4 In progress, 9 On hold, 11 Closed.</summary>
    public class Alarm
    {
        public EventHeader EventHeader { get; set; }
        public List<Rule> RuleList { get; set; }
        public int State { get; set; }
        public string StateName { get; set; }
        public string AssignedTo { get; set; }

        /// <summary>The alarm of that id in the site, or null.</summary>
        internal static Alarm FromStore(Guid siteId, Guid alarmId)
        {
            var data = Store.Read(d =>
            {
                var site = d.SiteById(siteId);
                var alarm = site?.Alarms.FirstOrDefault(a => a.Id == alarmId);
                return alarm == null ? null : Tuple.Create(site, Store.Copy(alarm));
            });
            if (data == null) return null;
            var a = data.Item2;
            // The source is always given as a camera here, whereas in the SDK an alarm's source
            // may be any item kind, such as an input or a user-defined event.
            return new Alarm
            {
                State = a.State,
                StateName = a.StateName,
                AssignedTo = a.AssignedTo,
                RuleList = a.Rules.Select(r => new Rule { Name = r }).ToList(),
                EventHeader = new EventHeader
                {
                    ID = a.Id,
                    Name = a.Name,
                    Message = a.Message,
                    Priority = a.Priority,
                    PriorityName = a.PriorityName,
                    Timestamp = a.Timestamp,
                    Source = new EventSource
                    {
                        Name = a.SourceName,
                        FQID = new FQID(Sessions.ServerIdFor(data.Item1)) { ObjectId = a.SourceId, Kind = Kind.Camera }
                    }
                }
            };
        }
    }

    public class EventHeader
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public int Priority { get; set; }
        public string PriorityName { get; set; }
        /// <summary>UTC.</summary>
        public DateTime Timestamp { get; set; }
        public EventSource Source { get; set; }
    }

    public class EventSource
    {
        public string Name { get; set; }
        public FQID FQID { get; set; }
    }

    public class Rule
    {
        public string Name { get; set; }
    }

    public class ChangedAlarmData
    {
        public Guid AlarmId { get; set; }
        /// <summary>"ChangedProperties" when state, priority or text changed.</summary>
        public string ChangeHint { get; set; }
    }

    /// <summary>The streams a camera offers.</summary>
    public class StreamDataSource
    {
        private readonly Item _camera;

        public StreamDataSource(Item camera)
        {
            _camera = camera;
        }

        /// <summary>The camera's enabled streams.</summary>
        public List<DataType> GetTypes() => Store.Read(d =>
            d.SiteOf(_camera.FQID.ObjectId)?.FindDevice(_camera.FQID.ObjectId)?.Streams.Where(s => s.Enabled)
                .Select(s => new DataType { Name = s.Name, Id = s.Id }).ToList()) ?? new List<DataType>();
    }

    public class DataType
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
    }
}

namespace VideoOS.Platform.Proxy.Alarm
{
    public class AlarmLine
    {
        public Guid Id { get; set; }
        public DateTime Timestamp { get; set; }
        public string Name { get; set; }
        public int State { get; set; }
    }

    public class AlarmFilter
    {
        public OrderBy[] Orders { get; set; }
    }

    public class OrderBy
    {
        public Order Order { get; set; }
        public Target Target { get; set; }
    }

    public enum Order
    {
        Ascending,
        Descending
    }

    public enum Target
    {
        Timestamp
    }
}

namespace VideoOS.Platform.Proxy.AlarmClient
{
    /// <summary>Reads and updates the alarms of a site.</summary>
    public interface IAlarmClient
    {
        Data.Alarm Get(Guid id);
        AlarmLine[] GetAlarmLines(int from, int max, AlarmFilter filter);
        void UpdateAlarm(Guid id, string text, int newState, int newPriority, DateTime time, string assignedTo);
    }

    public class AlarmClientManager
    {
        /// <summary>The alarm client of the site the server id names.</summary>
        public IAlarmClient GetAlarmClient(ServerId serverId)
        {
            var site = Sessions.SiteOf(serverId);
            if (site == null) throw new SDK.Platform.ServerNotFoundMIPException(serverId.Uri?.ToString());
            return new StoreAlarmClient(site.Id);
        }
    }

    /// <summary>Alarm client over the site's alarms in the store.</summary>
    internal class StoreAlarmClient : IAlarmClient
    {
        private static readonly Dictionary<int, string> StateNames = new Dictionary<int, string>
        {
            [1] = "New", [4] = "In progress", [9] = "On hold", [11] = "Closed"
        };

        private static readonly Dictionary<int, string> PriorityNames = new Dictionary<int, string>
        {
            [1] = "High", [2] = "Medium", [3] = "Low"
        };

        private readonly Guid _siteId;

        internal StoreAlarmClient(Guid siteId)
        {
            _siteId = siteId;
        }

        public Data.Alarm Get(Guid id) => Data.Alarm.FromStore(_siteId, id);

        /// <summary>Lines from..from+max, ordered as the filter asks (by time).</summary>
        public AlarmLine[] GetAlarmLines(int from, int max, AlarmFilter filter) => Store.Read(d =>
        {
            var alarms = d.SiteById(_siteId)?.Alarms ?? new List<SiteStore.Alarm>();
            // Only the first order's direction is read and its target is ignored, so lines always
            // sort by time; the SDK applies each order to its own target.
            var descending = filter?.Orders?.FirstOrDefault()?.Order == Order.Descending;
            var ordered = descending ? alarms.OrderByDescending(a => a.Timestamp) : alarms.OrderBy(a => a.Timestamp);
            return ordered.Skip(from).Take(max)
                .Select(a => new AlarmLine { Id = a.Id, Timestamp = a.Timestamp, Name = a.Name, State = a.State }).ToArray();
        });

        public void UpdateAlarm(Guid id, string text, int newState, int newPriority, DateTime time, string assignedTo) => Store.Write(d =>
        {
            var alarm = d.SiteById(_siteId)?.Alarms.FirstOrDefault(a => a.Id == id);
            if (alarm == null) throw new ArgumentException("Alarm not found: " + id);
            alarm.State = newState;
            alarm.StateName = StateNames.TryGetValue(newState, out var stateName) ? stateName : newState.ToString();
            alarm.Priority = newPriority;
            alarm.PriorityName = PriorityNames.TryGetValue(newPriority, out var priorityName) ? priorityName : newPriority.ToString();
            alarm.Text = text;
            alarm.AssignedTo = assignedTo;
        });
    }
}
