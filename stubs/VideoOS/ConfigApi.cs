// Stand-in for the VMS SDK's configuration API (VideoOS.ConfigurationAPI and the sample helper
// ConfigApiClient): path-addressed items read from and written to the stand-in VMS content (SiteStore).
// Paths: "Hardware[id]", "HardwareDriverSettings[id]", "CameraDevices[id]" (also Cameras, Camera and the
// other device kinds), "<device>[id]/DeviceDriverSettingsFolder", "DeviceDriverSettings[id]/<group>".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SiteStore;
using VideoOS.ConfigurationAPI;

namespace VideoOS.ConfigurationAPI
{
    /// <summary>An item of the configuration API: its path, name, properties and children.</summary>
    public class ConfigurationItem
    {
        public string Path { get; set; }
        public string ItemType { get; set; }
        public string DisplayName { get; set; }
        public Property[] Properties { get; set; } = new Property[0];
        public ConfigurationItem[] Children { get; set; } = new ConfigurationItem[0];
    }

    public class Property
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>Result of a save: the item as stored afterwards.</summary>
    public class ValidateResult
    {
        public bool ValidatedOk { get; set; }
        public ConfigurationItem ResultItem { get; set; }
    }
}

namespace VideoOS.Platform
{
    /// <summary>Client of the configuration API of one management server. Cheap to make and safe across threads.</summary>
    public class ConfigApiClient
    {
        public enum ServerTypeEnum
        {
            OnPremise,
            Online
        }

        private static readonly Regex PathPattern = new Regex(@"^(?<kind>\w+)\[(?<id>[0-9a-fA-F-]{36})\](/(?<rest>.+))?$");

        public string ServerAddress { get; set; }
        /// <summary>
        /// Serverport and ServerType are never read here, as only ServerAddress picks the site; the
        /// SDK's client uses them to reach the server.
        /// </summary>
        public int Serverport { get; set; }
        public ServerTypeEnum ServerType { get; set; }

        /// <summary>Connects to the server: a site must answer at the address and be logged in.</summary>
        public void EstablishConnection()
        {
            var site = Store.Read(d => d.SiteByHost(ServerAddress));
            if (site == null) throw new SDK.Platform.ServerNotFoundMIPException(ServerAddress);
            if (Sessions.Find(site.Id)?.LoggedIn != true) throw new InvalidOperationException("Not logged in to " + ServerAddress);
        }

        public ConfigurationItem GetItem(string path) => GetItemByPath(path);

        /// <summary>The item at the path, or null when there is none.</summary>
        public ConfigurationItem GetItemByPath(string path) => Store.Read(d => Build(d, path));

        public ConfigurationItem[] GetChildItems(string path) => GetItemByPath(path)?.Children ?? new ConfigurationItem[0];

        public ValidateResult SetItem(ConfigurationItem item) => SaveConfigurationItem(item);

        /// <summary>Writes the item's properties to the store and hands back the item as stored.</summary>
        public ValidateResult SaveConfigurationItem(ConfigurationItem item)
        {
            var stored = Store.Write(d =>
            {
                Apply(d, item);
                return Build(d, item.Path);
            });
            // Always reports success because this stub does no validation, whereas the SDK's save
            // can come back with ValidatedOk false and error results.
            return new ValidateResult { ValidatedOk = true, ResultItem = stored };
        }

        #region Paths

        private static DeviceKind? DeviceKindOf(string kind)
        {
            var k = kind.ToLowerInvariant();
            if (k.StartsWith("camera")) return DeviceKind.Camera;
            if (k.StartsWith("microphone")) return DeviceKind.Microphone;
            if (k.StartsWith("speaker")) return DeviceKind.Speaker;
            if (k.StartsWith("metadata")) return DeviceKind.Metadata;
            if (k.StartsWith("event") || k.StartsWith("input")) return DeviceKind.Input;
            if (k.StartsWith("output")) return DeviceKind.Output;
            return null;
        }

        private static ConfigurationItem Build(StoreData d, string path)
        {
            var match = PathPattern.Match(path ?? "");
            if (!match.Success) return null;
            var kind = match.Groups["kind"].Value;
            var id = Guid.Parse(match.Groups["id"].Value);
            var rest = match.Groups["rest"].Value;
            var site = d.SiteOf(id);
            if (site == null) return null;

            if (kind == "Hardware" || kind == "HardwareDriverSettings")
            {
                var hardware = site.FindHardware(id);
                if (hardware == null) return null;
                var settings = Item("HardwareDriverSettings[" + id + "]", "HardwareDriverSettings", hardware.Name,
                    hardware.Settings.Select(p => Prop(p.Key, p.Value)));
                if (kind == "HardwareDriverSettings") return settings;
                var folder = Item("Hardware[" + id + "]/HardwareDriverSettingsFolder", "HardwareDriverSettingsFolder", "Settings", null, settings);
                if (rest == "HardwareDriverSettingsFolder") return folder;
                return Item("Hardware[" + id + "]", "Hardware", hardware.Name, new[]
                {
                    Prop("Name", hardware.Name), Prop("Enabled", hardware.Enabled.ToString()),
                    Prop("Address", hardware.Address), Prop("UserName", hardware.UserName)
                }, folder);
            }

            if (kind == "DeviceDriverSettings")
            {
                var device = site.FindDevice(id);
                if (device == null) return null;
                var groups = device.SettingGroups.Select((g, i) => Item("DeviceDriverSettings[" + id + "]/" + i, "DeviceDriverSettings",
                    g.DisplayName, g.Properties.Select(p => Prop(p.Key, p.Value)))).ToArray();
                if (rest.Length > 0)
                    return int.TryParse(rest, out var index) && index < groups.Length ? groups[index] : null;
                return Item("DeviceDriverSettings[" + id + "]", "DeviceDriverSettings", device.Name, null, groups);
            }

            var deviceKind = DeviceKindOf(kind);
            var found = site.FindDevice(id);
            if (deviceKind == null || found == null || found.Kind != deviceKind) return null;
            var driverSettings = Build(d, "DeviceDriverSettings[" + id + "]");
            var settingsFolder = Item(kind + "[" + id + "]/DeviceDriverSettingsFolder", "DeviceDriverSettingsFolder", "Settings", null, driverSettings);
            if (rest == "DeviceDriverSettingsFolder") return settingsFolder;
            return Item(kind + "[" + id + "]", found.Kind.ToString(), found.Name,
                new[] { Prop("Name", found.Name), Prop("Enabled", found.Enabled.ToString()) }, settingsFolder);
        }

        private static void Apply(StoreData d, ConfigurationItem item)
        {
            var match = PathPattern.Match(item.Path ?? "");
            var id = match.Success ? Guid.Parse(match.Groups["id"].Value) : Guid.Empty;
            var site = d.SiteOf(id);
            if (site == null) throw new ArgumentException("No item at " + item.Path);
            var kind = match.Groups["kind"].Value;
            var rest = match.Groups["rest"].Value;
            var values = (item.Properties ?? new Property[0]).ToDictionary(p => p.Key, p => p.Value);

            if (kind == "Hardware" && rest.Length == 0 || kind == "HardwareDriverSettings")
            {
                var hardware = site.FindHardware(id);
                if (kind == "HardwareDriverSettings")
                {
                    foreach (var pair in values) hardware.Settings[pair.Key] = pair.Value;
                }
                else
                {
                    if (values.TryGetValue("Name", out var name)) hardware.Name = name;
                    if (values.TryGetValue("Enabled", out var enabled)) hardware.Enabled = IsTrue(enabled);
                    if (values.TryGetValue("Address", out var address)) hardware.Address = ConfigurationItems.Hardware.NormalizeAddress(address);
                    if (values.TryGetValue("UserName", out var user)) hardware.UserName = user;
                }

                hardware.LastModified = DateTime.UtcNow;
                return;
            }

            var device = site.FindDevice(id);
            if (device == null) throw new ArgumentException("No item at " + item.Path);
            if (kind == "DeviceDriverSettings" && int.TryParse(rest, out var index) && index < device.SettingGroups.Count)
            {
                foreach (var pair in values)
                {
                    device.SettingGroups[index].Properties[pair.Key] = pair.Value;
                    SyncStream(device, pair.Key, pair.Value);
                }
            }
            else if (DeviceKindOf(kind) != null && rest.Length == 0)
            {
                if (values.TryGetValue("Name", out var name)) device.Name = name;
                if (values.TryGetValue("Enabled", out var enabled)) device.Enabled = IsTrue(enabled);
            }
            else
            {
                throw new ArgumentException("Item cannot be saved: " + item.Path);
            }

            site.HardwareOf(device).LastModified = DateTime.UtcNow;
        }

        /// <summary>A setting "streamId/Codec|FPS|Resolution|StreamingMode/typeId" also shows on the stream.</summary>
        private static void SyncStream(Device device, string key, string value)
        {
            var parts = key.Split('/');
            var stream = parts.Length == 3 ? device.Streams.FirstOrDefault(s => s.Hwid == parts[0]) : null;
            if (stream == null) return;
            switch (parts[1].ToLowerInvariant())
            {
                case "codec": stream.Codec = value; break;
                case "fps": stream.Fps = value; break;
                case "resolution": stream.Resolution = value; break;
                case "streamingmode": stream.StreamingMode = value; break;
            }
        }

        private static bool IsTrue(string value) =>
            bool.TryParse(value, out var b) ? b : string.Equals(value, "Yes", StringComparison.OrdinalIgnoreCase);

        private static Property Prop(string key, string value) => new Property { Key = key, Value = value };

        private static ConfigurationItem Item(string path, string type, string name, IEnumerable<Property> properties, params ConfigurationItem[] children) =>
            new ConfigurationItem
            {
                Path = path,
                ItemType = type,
                DisplayName = name,
                Properties = (properties ?? new Property[0]).ToArray(),
                Children = children.Where(c => c != null).ToArray()
            };

        #endregion
    }
}
