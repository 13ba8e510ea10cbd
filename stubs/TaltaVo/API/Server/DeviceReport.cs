// Stand-in for the maker's library TaltaVo: the device report a scheduled run makes, built with ClosedXML
// from a site of the stand-in VMS content (SiteStore).
using System;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;
using SiteStore;
using TaltaVo.API.Client;
using TaltaVo.Models.Enum;

namespace TaltaVo.API.Server
{
    /// <summary>Builds the workbook of a device report.</summary>
    internal static class DeviceReport
    {
        /// <summary>A sheet of the devices the options select and, when asked, a sheet of recorder storage.</summary>
        internal static XLWorkbook Build(Site site, DeviceReportSubscription subscription, DateTime runUtc)
        {
            var options = subscription.RunOptions ?? new DeviceReportOptions();
            var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("Devices");
            var headers = new List<string> { "Site", "Recording Server", "Hardware", "Hardware Enabled", "Address", "MAC Address", "Brand", "Model", "Firmware", "Device", "Device Type", "Device Enabled" };
            if (options.IncludeCameraStorage) headers.Add("Used Space (bytes)");
            if (options.IncludeActualRetention) headers.Add("Retention (hours)");
            if (options.IncludeCameraStreams) headers.AddRange(new[] { "Stream", "Codec", "Resolution", "FPS" });
            Header(sheet, headers);

            var row = 2;
            foreach (var server in site.RecordingServers)
            {
                var retention = server.Storages.Where(s => s.IsLive || s.IsArchive).Sum(s => s.RetentionHours);
                foreach (var hardware in server.Hardware.Where(h => Keep(options.HardwareStatus, h.Enabled)))
                {
                    foreach (var device in hardware.Devices.Where(d => Keep(options.DeviceStatus, d.Enabled) && Selected(site, options, server, hardware, d)))
                    {
                        var streams = options.IncludeCameraStreams && device.Kind == DeviceKind.Camera
                            ? device.Streams.Where(s => StreamFits(options, s)).ToList()
                            : null;
                        if (streams != null && streams.Count == 0 && StreamFiltered(options)) continue;
                        foreach (var stream in streams != null && streams.Count > 0 ? streams : new List<SiteStore.Stream> { null })
                        {
                            var values = new List<object> { site.Name, server.Name, hardware.Name, hardware.Enabled, hardware.Address, hardware.MacAddress, hardware.Brand, hardware.Model, hardware.Firmware, device.Name, device.Kind.ToString(), device.Enabled };
                            if (options.IncludeCameraStorage) values.Add(device.UsedSpace);
                            if (options.IncludeActualRetention) values.Add(retention);
                            if (options.IncludeCameraStreams) values.AddRange(new object[] { stream?.Name, stream?.Codec, stream?.Resolution, stream?.Fps });
                            for (var column = 0; column < values.Count; column++) sheet.Cell(row, column + 1).Value = values[column];
                            row++;
                        }
                    }
                }
            }

            sheet.Columns().AdjustToContents();

            if (options.IncludeRecorderStorage)
            {
                var storage = workbook.Worksheets.Add("Recorder Storage");
                Header(storage, new List<string> { "Recording Server", "Storage", "Drive", "Path", "Total (bytes)", "Free (bytes)", "Kind", "Retention (hours)" });
                row = 2;
                foreach (var server in site.RecordingServers.Where(s => Selected(site, options, s, null, null)))
                {
                    foreach (var s in server.Storages)
                    {
                        var values = new object[] { server.Name, s.Name, s.DriveName, s.Path, s.TotalBytes, s.FreeBytes, s.IsArchive ? "Archive" : "Live", s.RetentionHours };
                        for (var column = 0; column < values.Length; column++) storage.Cell(row, column + 1).Value = values[column];
                        row++;
                    }
                }

                storage.Columns().AdjustToContents();
            }

            workbook.Properties.Title = subscription.Name;
            workbook.Properties.Created = runUtc;
            return workbook;
        }

        private static void Header(IXLWorksheet sheet, List<string> headers)
        {
            for (var column = 0; column < headers.Count; column++) sheet.Cell(1, column + 1).Value = headers[column];
            sheet.Row(1).Style.Font.Bold = true;
        }

        /// <summary>Whether an enabled/disabled item passes the status filter.</summary>
        private static bool Keep(StatusFilter filter, bool enabled) =>
            filter == StatusFilter.HideEnabled ? !enabled : filter != StatusFilter.HideDisabled || enabled;

        /// <summary>
        /// Whether the report's sources take in the device (or, with no device, the server): none or an empty list
        /// takes in everything; Devices names recording servers, hardware or devices; DeviceGroups names groups
        /// whose members (subgroups included) are taken in. Device kinds filter devices by name.
        /// </summary>
        private static bool Selected(Site site, DeviceReportOptions options, RecordingServer server, Hardware hardware, Device device)
        {
            if (device != null && options.DeviceTypes != null
                && !options.DeviceTypes.Any(t => string.Equals(t, device.Kind.ToString(), StringComparison.OrdinalIgnoreCase)))
                return false;
            var ids = options.SourceIds;
            if (ids == null || ids.Count == 0) return true;
            if (options.Source == SourceType.DeviceGroups)
            {
                var members = ids.Select(site.FindGroup).Where(g => g != null).SelectMany(g => g.SelfAndDescendants()).SelectMany(g => g.Members);
                return device == null
                    ? server.Hardware.SelectMany(h => h.Devices).Any(d => members.Contains(d.Id))
                    : members.Contains(device.Id);
            }

            return ids.Contains(server.Id) || (hardware != null && ids.Contains(hardware.Id)) || (device != null && ids.Contains(device.Id))
                || (device == null && server.Hardware.Any(h => ids.Contains(h.Id) || h.Devices.Any(d => ids.Contains(d.Id))));
        }

        private static bool StreamFiltered(DeviceReportOptions options) =>
            options.StreamName != null || options.StreamCodec != null || options.StreamResolution != null;

        /// <summary>Whether a stream passes the name, codec and resolution filters.</summary>
        private static bool StreamFits(DeviceReportOptions options, SiteStore.Stream stream)
        {
            if (options.StreamName != null && !string.Equals(options.StreamName, stream.Name, StringComparison.OrdinalIgnoreCase)) return false;
            if (options.StreamCodec != null && !string.Equals(options.StreamCodec, stream.Codec, StringComparison.OrdinalIgnoreCase)) return false;
            var filter = options.StreamResolution;
            if (filter == null) return true;
            var parts = (stream.Resolution ?? "").ToLowerInvariant().Split('x');
            if (parts.Length != 2 || !int.TryParse(parts[0].Trim(), out var width) || !int.TryParse(parts[1].Trim(), out var height)) return false;
            switch (filter.Operator)
            {
                case CompareOperator.GreaterThanOrEqual:
                    return width >= filter.HorizontalPixels && height >= filter.VerticalPixels;
                case CompareOperator.LessThanOrEqual:
                    return width <= filter.HorizontalPixels && height <= filter.VerticalPixels;
                default:
                    return width == filter.HorizontalPixels && height == filter.VerticalPixels;
            }
        }
    }
}
