// Stand-in VMS content (no real VMS here): the plain data classes of stubs/site.json, shared by the
// VideoOS, TaltaVo and TaltaVoService stand-ins. Ids are GUIDs, compared ignoring case.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace SiteStore
{
    /// <summary>The whole file: every site, and the login tokens issued so far.</summary>
    public class StoreData
    {
        public List<Site> Sites { get; set; } = new List<Site>();
        public List<SessionToken> Tokens { get; set; } = new List<SessionToken>();

        /// <summary>The site answering to the host (its Host or one of its Aliases), or null.</summary>
        public Site SiteByHost(string host)
        {
            if (string.IsNullOrEmpty(host)) return null;
            return Sites.FirstOrDefault(s => string.Equals(s.Host, host, StringComparison.OrdinalIgnoreCase)
                || s.Aliases.Any(a => string.Equals(a, host, StringComparison.OrdinalIgnoreCase)));
        }

        public Site SiteById(Guid id) => Sites.FirstOrDefault(s => s.Id == id);

        /// <summary>The site holding a recording server, hardware, device, group or alarm of this id.</summary>
        public Site SiteOf(Guid id) => Sites.FirstOrDefault(s => s.Id == id || s.Contains(id));
    }

    /// <summary>A site: its management server, users, recording servers, groups, alarms, events.</summary>
    public class Site
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>Host the site answers to (e.g. localhost); Aliases are other hosts for it.</summary>
        public string Host { get; set; }
        public List<string> Aliases { get; set; } = new List<string>();
        public int Port { get; set; } = 80;
        /// <summary>"XProtect", or "EnterpriseServer" for the Online config-API type.</summary>
        public string ServerType { get; set; } = "XProtect";
        public List<User> Users { get; set; } = new List<User>();
        public ManagementServer ManagementServer { get; set; } = new ManagementServer();
        public List<RecordingServer> RecordingServers { get; set; } = new List<RecordingServer>();
        /// <summary>Drivers the recording servers offer; each holds the devices new hardware gets.</summary>
        public List<HardwareDriver> Drivers { get; set; } = new List<HardwareDriver>();
        /// <summary>Top-level device groups (each may hold subgroups).</summary>
        public List<DeviceGroup> Groups { get; set; } = new List<DeviceGroup>();
        public List<Alarm> Alarms { get; set; } = new List<Alarm>();
        public List<VmsEvent> Events { get; set; } = new List<VmsEvent>();
        public List<ServiceInfo> Services { get; set; } = new List<ServiceInfo>();
        /// <summary>Free-form records the other stand-ins keep for this site, by a name of their choosing.</summary>
        public Dictionary<string, JToken> Records { get; set; } = new Dictionary<string, JToken>();

        /// <summary>"http://host:port/" (the port left out when 80).</summary>
        [JsonIgnore]
        public string Uri => "http://" + Host + (Port == 80 ? "" : ":" + Port) + "/";

        public User FindUser(string name)
        {
            // "DOMAIN\user" and "user" both match a user of that name.
            var bare = name?.Split('\\').Last();
            return Users.FirstOrDefault(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(u.Name, bare, StringComparison.OrdinalIgnoreCase));
        }

        [JsonIgnore]
        public IEnumerable<Hardware> AllHardware => RecordingServers.SelectMany(r => r.Hardware);
        [JsonIgnore]
        public IEnumerable<Device> AllDevices => AllHardware.SelectMany(h => h.Devices);

        /// <summary>Every group, nested ones included.</summary>
        [JsonIgnore]
        public IEnumerable<DeviceGroup> AllGroups => Groups.SelectMany(g => g.SelfAndDescendants());

        public RecordingServer FindRecordingServer(Guid id) => RecordingServers.FirstOrDefault(r => r.Id == id);
        public Hardware FindHardware(Guid id) => AllHardware.FirstOrDefault(h => h.Id == id);
        public Device FindDevice(Guid id) => AllDevices.FirstOrDefault(d => d.Id == id);
        public DeviceGroup FindGroup(Guid id) => AllGroups.FirstOrDefault(g => g.Id == id);
        public RecordingServer RecordingServerOf(Hardware hw) => RecordingServers.FirstOrDefault(r => r.Hardware.Contains(hw));
        public Hardware HardwareOf(Device dev) => AllHardware.FirstOrDefault(h => h.Devices.Contains(dev));

        /// <summary>The list holding the group (Groups or a parent's Groups).</summary>
        public List<DeviceGroup> ListHolding(DeviceGroup group) =>
            Groups.Contains(group) ? Groups : AllGroups.Select(g => g.Groups).FirstOrDefault(l => l.Contains(group));

        public bool Contains(Guid id) => FindRecordingServer(id) != null || FindHardware(id) != null || FindDevice(id) != null
            || FindGroup(id) != null || Alarms.Any(a => a.Id == id);
    }

    /// <summary>A user allowed to log in. Basic users log in with "Simple", others with "Negotiate".</summary>
    public class User
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
        public bool Basic { get; set; } = true;
        /// <summary>Identity shown for the user (a SID-like text).</summary>
        public string Identity { get; set; }
    }

    public class ManagementServer
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int CpuUsagePercent { get; set; }
        public long MemoryTotalBytes { get; set; }
        public long MemoryUsedBytes { get; set; }
    }

    public class RecordingServer
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string HostName { get; set; }
        public int Port { get; set; } = 7563;
        /// <summary>e.g. "http://host:7563/".</summary>
        public string WebServiceAddress { get; set; }
        public bool Running { get; set; } = true;
        public string ServiceAccount { get; set; }
        public int CpuUsagePercent { get; set; }
        public List<Storage> Storages { get; set; } = new List<Storage>();
        public List<Hardware> Hardware { get; set; } = new List<Hardware>();
    }

    /// <summary>A recording storage or archive disk of a recording server.</summary>
    public class Storage
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string DriveName { get; set; }
        public string Path { get; set; }
        public long TotalBytes { get; set; }
        public long FreeBytes { get; set; }
        public bool IsArchive { get; set; }
        public bool IsLive { get; set; }
        public int RetentionHours { get; set; }
    }

    /// <summary>A device driver. Devices is the template each new hardware of this driver is given.</summary>
    public class HardwareDriver
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public string Brand { get; set; }
        public List<Device> Devices { get; set; } = new List<Device>();

        /// <summary>Path as the configuration API names it.</summary>
        [JsonIgnore]
        public string Path => "HardwareDriver[" + Number + "]";
    }

    public class Hardware
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>URL such as "http://10.0.0.5:80/".</summary>
        public string Address { get; set; }
        public string MacAddress { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string ProductId { get; set; }
        public int DriverNumber { get; set; }
        public string DriverName { get; set; }
        public string Firmware { get; set; }
        public string SerialNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool Enabled { get; set; }
        /// <summary>Driver settings of the hardware, e.g. "SSL" (Yes/No) and "SSLPort": HTTPS lives here.</summary>
        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();
        public DateTime LastModified { get; set; }
        public List<Device> Devices { get; set; } = new List<Device>();

        [JsonIgnore]
        public bool Https
        {
            get => Settings.TryGetValue("SSL", out var v) && (v.Equals("Yes", StringComparison.OrdinalIgnoreCase)
                || v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("Enabled", StringComparison.OrdinalIgnoreCase));
            set => Settings["SSL"] = value ? "Yes" : "No";
        }
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeviceKind { Camera, Microphone, Speaker, Metadata, Input, Output }

    /// <summary>A camera, microphone, speaker, metadata device, input or output of a hardware.</summary>
    public class Device
    {
        public Guid Id { get; set; }
        public DeviceKind Kind { get; set; }
        public string Name { get; set; }
        public bool Enabled { get; set; }
        public int Channel { get; set; }
        /// <summary>Whether the device answers (live status).</summary>
        public bool Responding { get; set; } = true;
        /// <summary>Bytes the device's recordings use.</summary>
        public long UsedSpace { get; set; }
        public List<Stream> Streams { get; set; } = new List<Stream>();
        /// <summary>Driver-setting groups (the configuration API's DeviceDriverSettingsFolder children).</summary>
        public List<SettingGroup> SettingGroups { get; set; } = new List<SettingGroup>();

        // Empty lists are left out of the file to keep it small.
        public bool ShouldSerializeStreams() => Streams.Count > 0;
        public bool ShouldSerializeSettingGroups() => SettingGroups.Count > 0;
        public bool ShouldSerializeUsedSpace() => UsedSpace != 0;
    }

    public class Stream
    {
        public Guid Id { get; set; }
        /// <summary>e.g. "Video stream 1".</summary>
        public string Name { get; set; }
        /// <summary>The driver's stream id, the first part of setting keys "streamId/name/typeId".</summary>
        public string Hwid { get; set; }
        public bool DefaultLive { get; set; }
        public bool Enabled { get; set; } = true;
        public string Codec { get; set; }
        public string Fps { get; set; }
        public string Resolution { get; set; }
        public string StreamingMode { get; set; }
    }

    /// <summary>One driver-setting group, e.g. "Halo Camera 1" or "Halo Camera (Hardware)".</summary>
    public class SettingGroup
    {
        public string DisplayName { get; set; }
        /// <summary>Keys look like "streamId/name/typeId".</summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
    }

    public class DeviceGroup
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>Ids of member cameras.</summary>
        public List<Guid> Members { get; set; } = new List<Guid>();
        public List<DeviceGroup> Groups { get; set; } = new List<DeviceGroup>();

        public IEnumerable<DeviceGroup> SelfAndDescendants() => new[] { this }.Concat(Groups.SelectMany(g => g.SelfAndDescendants()));
    }

    /// <summary>An alarm. State: 1 New, 4 In progress, 9 On hold, 11 Closed.</summary>
    public class Alarm
    {
        public Guid Id { get; set; }
        public DateTime Timestamp { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public int Priority { get; set; }
        public string PriorityName { get; set; }
        public int State { get; set; }
        public string StateName { get; set; }
        public string Text { get; set; }
        public string AssignedTo { get; set; }
        public string SourceName { get; set; }
        /// <summary>Id of the device that raised it.</summary>
        public Guid SourceId { get; set; }
        public List<string> Rules { get; set; } = new List<string>();
    }

    /// <summary>A VMS event (user-defined or raised by a device).</summary>
    public class VmsEvent
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Guid HardwareId { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>A service of the site that can be started and stopped.</summary>
    public class ServiceInfo
    {
        public string Name { get; set; }
        public bool Running { get; set; }
    }

    /// <summary>A login token issued to a user of a site.</summary>
    public class SessionToken
    {
        public string Token { get; set; }
        public Guid SiteId { get; set; }
        public string UserName { get; set; }
        public DateTime ExpiresUtc { get; set; }
    }
}
