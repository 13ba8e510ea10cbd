// Stand-in for the maker's management service: turns the stand-in VMS content (SiteStore) into the
// models the service answers with.
using System;
using System.Collections.Generic;
using System.Linq;
using SiteStore;
using TaltaVo.Models;
using TaltaVo.Models.Enum;

namespace TaltaVoService
{
    /// <summary>Models of a site's servers, hardware, devices and groups, read from the stored content.</summary>
    internal static class SiteModels
    {
        #region Device groups

        /// <summary>Every group of the site, parents before children; top groups have an empty ParentId.</summary>
        public static List<DeviceGroupModel> Groups(Site site)
        {
            var result = new List<DeviceGroupModel>();
            foreach (DeviceGroup group in site.Groups)
            {
                AddGroup(site, group, null, result);
            }
            return result;
        }

        /// <summary>The group of that id with its members, or null.</summary>
        public static DeviceGroupModel Group(Site site, Guid id)
        {
            return Groups(site).FirstOrDefault(g => g.Id == id.ToString());
        }

        private static void AddGroup(Site site, DeviceGroup group, DeviceGroupModel parent, List<DeviceGroupModel> result)
        {
            var model = new DeviceGroupModel
            {
                Id = group.Id.ToString(),
                Name = group.Name,
                ParentId = parent?.Id ?? string.Empty,
                Path = (parent?.Path ?? string.Empty) + "\\" + group.Id,
                SiteId = site.Id,
                Level = parent == null ? 0 : parent.Level + 1,
                HasChildren = group.Members.Any() || group.Groups.Any(),
                Exists = true
            };
            foreach (Guid memberId in group.Members)
            {
                Device device = site.FindDevice(memberId);
                Hardware hardware = device == null ? null : site.HardwareOf(device);
                if (hardware == null)
                {
                    continue;
                }
                model.Members.Add(new DeviceMemberModel
                {
                    Id = device.Id.ToString(),
                    Name = device.Name,
                    SiteId = site.Id,
                    Enabled = device.Enabled && hardware.Enabled,
                    MacAddress = hardware.MacAddress,
                    Uri = hardware.Address,
                    Path = model.Path + "\\" + device.Id
                });
            }
            result.Add(model);
            foreach (DeviceGroup child in group.Groups)
            {
                AddGroup(site, child, model, result);
            }
        }

        #endregion

        #region Servers

        /// <summary>A recording server with its counts, disks and storages.</summary>
        public static ServerModel Server(Site site, RecordingServer server)
        {
            List<Device> devices = server.Hardware.SelectMany(h => h.Devices).ToList();
            List<Device> cameras = devices.Where(d => d.Kind == DeviceKind.Camera).ToList();
            return new ServerModel
            {
                Id = server.Id.ToString(),
                Name = server.Name,
                SiteId = site.Id,
                IpAddress = server.HostName,
                WebserviceUrl = server.WebServiceAddress,
                WebServiceOnline = server.Running,
                HardwareCount = server.Hardware.Count,
                HardwareEnabledCount = server.Hardware.Count(h => h.Enabled),
                HardwareDisabledCount = server.Hardware.Count(h => !h.Enabled),
                CameraCount = cameras.Count,
                CameraEnabledCount = cameras.Count(d => d.Enabled),
                CameraDisabledCount = cameras.Count(d => !d.Enabled),
                DeviceCount = devices.Count,
                DeviceEnabledCount = devices.Count(d => d.Enabled),
                DeviceDisabledCount = devices.Count(d => !d.Enabled),
                CameraNumber = cameras.Count,
                MicrophoneNumber = devices.Count(d => d.Kind == DeviceKind.Microphone),
                SpeakerNumber = devices.Count(d => d.Kind == DeviceKind.Speaker),
                InputNumber = devices.Count(d => d.Kind == DeviceKind.Input),
                OutputNumber = devices.Count(d => d.Kind == DeviceKind.Output),
                MetadataNumber = devices.Count(d => d.Kind == DeviceKind.Metadata),
                HardwareNumber = server.Hardware.Count,
                DeviceNumber = devices.Count,
                ServerDiskDetails = server.Storages.GroupBy(s => s.DriveName).Select(Disk).ToList(),
                ArchiveDiskDetails = server.Storages.Where(s => s.IsArchive).Select(s => new ArchiveDiskDetail { Path = s.Path }).ToList(),
                RecordingStorages = server.Storages.Select(s => s.Name).ToList()
            };
        }

        // One disk holding one or more storages.
        private static ServerDiskDetail Disk(IGrouping<string, Storage> storages)
        {
            Storage first = storages.First();
            double percentFree = first.TotalBytes == 0 ? 0 : 100.0 * first.FreeBytes / first.TotalBytes;
            return new ServerDiskDetail
            {
                DriveName = storages.Key,
                TotalDiskSize = first.TotalBytes,
                FreeDiskSize = first.FreeBytes,
                PercentFree = percentFree,
                PercentUsed = 100 - percentFree,
                IsArchive = storages.Any(s => s.IsArchive),
                IsLiveDisk = storages.Any(s => s.IsLive),
                RetentionHours = storages.Where(s => s.IsLive || s.IsArchive).Sum(s => s.RetentionHours)
            };
        }

        #endregion

        #region Hardware and devices

        /// <summary>A device with its hardware, server and state.</summary>
        public static DeviceModel Device(Site site, RecordingServer server, Hardware hardware, Device device)
        {
            return new DeviceModel
            {
                SiteId = site.Id,
                ServerId = server.Id.ToString(),
                ServerName = server.Name,
                HardwareId = hardware.Id.ToString(),
                HardwareName = hardware.Name,
                HardwareEnabled = hardware.Enabled,
                DeviceId = device.Id.ToString(),
                Name = device.Name,
                Enabled = device.Enabled,
                DeviceType = NodeTypeOf(device.Kind),
                Type = device.Kind.ToString().ToUpperInvariant(),
                InputType = InputTypeOf(device.Kind),
                Brand = hardware.Brand,
                ModelName = hardware.Model,
                DetectedModelName = hardware.Model,
                DriverName = hardware.DriverName,
                ProductId = hardware.ProductId,
                FirmwareVersion = hardware.Firmware,
                StorageName = server.Storages.FirstOrDefault(s => s.IsLive)?.Name,
                MacAddress = hardware.MacAddress,
                Uri = hardware.Address,
                HttpsEnabled = hardware.Https,
                HttpsEnabledValue = hardware.Https ? "yes" : "no",
                ProvidingVideo = device.Kind == DeviceKind.Camera ? device.Responding : (bool?)null,
                LastModifiedDate = hardware.LastModified,
                SerialNumber = hardware.SerialNumber,
                Username = hardware.UserName,
                StreamingMode = device.Streams.FirstOrDefault()?.StreamingMode,
                StreamsAvailable = device.Streams.Select(Stream).ToList(),
                StreamsActive = device.Streams.Where(s => s.Enabled).Select(Stream).ToList()
            };
        }

        /// <summary>A hardware with the streams of its devices (one per stream name, the devices' stream ids joined).</summary>
        public static HardwareModel HardwareWithStreams(RecordingServer server, Hardware hardware)
        {
            return new HardwareModel
            {
                Id = hardware.Id.ToString(),
                Name = hardware.Name,
                ServerId = server.Id.ToString(),
                ServerName = server.Name,
                Enabled = hardware.Enabled,
                DeviceType = NodeType.Hardware,
                Username = hardware.UserName,
                SerialNumber = hardware.SerialNumber,
                Streams = hardware.Devices.SelectMany(d => d.Streams).GroupBy(s => s.Name).Select(g => new StreamDefinition
                {
                    Name = g.Key,
                    CodecTypeList = Options(hardware, g.Key, SettingType.Codec),
                    FpsList = Options(hardware, g.Key, SettingType.FPS),
                    ResolutionTypeList = Options(hardware, g.Key, SettingType.RESOLUTION),
                    StreamingModeList = Options(hardware, g.Key, SettingType.StreamingMode)
                }).ToList()
            };
        }

        /// <summary>
        /// The driver settings of that kind stored for the stream on the hardware's devices (keys
        /// "streamId/kind/typeId"), as options named by their type id, the stream supporting them.
        /// </summary>
        private static List<SettingDefinition> Options(Hardware hardware, string streamName, SettingType type)
        {
            return hardware.Devices.SelectMany(d => d.SettingGroups.SelectMany(g => g.Properties)
                    .Select(p => new { Key = p.Key.Split('/'), p.Value })
                    .Where(p => p.Key.Length == 3 && string.Equals(p.Key[1], type.ToString(), StringComparison.OrdinalIgnoreCase)
                        && d.Streams.Any(s => s.Name == streamName && s.Hwid == p.Key[0])))
                .GroupBy(p => p.Key[2] + "/" + p.Value).Select(g => g.First())
                .Select(p => new SettingDefinition
                {
                    Name = p.Key[2], DisplayName = p.Value, SettingValue = p.Value, SettingType = type, StreamName = streamName,
                    SupportedStreams = new List<string> { streamName }
                }).ToList();
        }

        private static DeviceStreamModel Stream(SiteStore.Stream stream)
        {
            return new DeviceStreamModel
            {
                Name = stream.Name,
                Hwid = stream.Hwid,
                Codec = stream.Codec,
                Fps = stream.Fps,
                Resolution = stream.Resolution,
                Enabled = stream.Enabled,
                DefaultLiveStream = stream.DefaultLive
            };
        }

        private static NodeType NodeTypeOf(DeviceKind kind)
        {
            switch (kind)
            {
                case DeviceKind.Camera: return NodeType.Camera;
                case DeviceKind.Microphone: return NodeType.Microphone;
                case DeviceKind.Speaker: return NodeType.Speaker;
                case DeviceKind.Metadata: return NodeType.Metadata;
                case DeviceKind.Input: return NodeType.InputEvent;
                default: return NodeType.Output;
            }
        }

        // The configuration folder the device sits in, e.g. "CameraDevices".
        private static string InputTypeOf(DeviceKind kind)
        {
            return (kind == DeviceKind.Input ? "Event" : kind.ToString()) + "Devices";
        }

        #endregion
    }
}
