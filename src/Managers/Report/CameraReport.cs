/*
 * Builds the camera report workbook from the site data the provider already holds.
 * CreateCameraReport checks the site, BuildRows narrows the devices through FilterDevices and
 * StreamMatches and fills one model per device with optional password, snapshot, used space and
 * streams, and WriteRow then writes each model, or each of its streams, under the headers
 * GetHeaders picks. GetHeaders and WriteRow must add the optional columns in the same order, or
 * values land under the wrong header. Any failure is logged and returns null instead of a
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Passwords;
using ManagementToolbox.Managers.Recorder;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models.Report;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers;
using ManagementToolbox.Providers.Data;
using ManagementToolbox.Providers.Utils;
using TaltaVo.Models;
using TaltaVo.Models.Enum;

namespace ManagementToolbox.Managers.Report
{
    /// <summary>
    /// Builds the camera report: one worksheet with a row per device of the site (or per stream
    /// of a device when streams are included), filtered by the report options, from the site data
    /// the hardware listing loaded.
    /// </summary>
    public class CameraReport : ICameraReport, IBaseManager
    {
        #region Fields

        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private const string SheetName = "Cameras";
        private const string RetentionHeader = "Retention (hours)";
        // A snapshot is shown 160x90 pixels, in a column and row that fit it.
        private const int SnapshotWidth = 160;
        private const int SnapshotHeight = 90;
        private const double SnapshotColumnWidth = 23;
        private const double SnapshotRowHeight = 70;

        /// <summary>
        /// Supplies Sites keyed by site id, the disk details read by RecorderDisks and Retention,
        /// and the per-server storage statistics.
        /// </summary>
        private readonly IMilestoneDataProvider _data;
        private readonly IRecorderManager _recorder;
        private readonly IPasswordManager _passwords;
        private readonly IPrivoRio _settings;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the collaborators; nothing is read until CreateCameraReport runs.
        /// </summary>
        public CameraReport(IMilestoneDataProvider data, IRecorderManager recorder, IPasswordManager passwords, IPrivoRio settings)
        {
            _data = data;
            _recorder = recorder;
            _passwords = passwords;
            _settings = settings;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the report workbook, or null when the site is unknown or building it fails.
        /// </summary>
        public XLWorkbook CreateCameraReport(CameraReportOptions request)
        {
            // An unknown site and any exception both give null, so callers cannot tell them apart
            // except through the log.
            try
            {
                Logger.Info("Starting the creation of the camera report");
                if (request == null || !_data.Sites.ContainsKey(request.SiteId))
                {
                    Logger.Error("Camera report: unknown site");
                    return null;
                }

                var site = _data.Sites[request.SiteId];
                var rows = BuildRows(site, request);

                var workbook = new XLWorkbook();
                var sheet = workbook.Worksheets.Add(SheetName);
                var headers = GetHeaders(request);
                // Header cells are 1-based, so header 0 goes into column A of row 1.
                for (int column = 0; column < headers.Count; column++)
                {
                    sheet.Cell(1, column + 1).Value = headers[column];
                }

                // With streams included each matching stream gets its own row.
                int rowIndex = 2;
                // A device whose stream list is empty is still written once, with blank stream
                // columns.
                foreach (var row in rows)
                {
                    if (request.IncludeStreams && row.Streams.Any())
                    {
                        row.Streams.ForEach(stream => WriteRow(sheet, rowIndex++, row, stream, request));
                    }
                    else
                    {
                        WriteRow(sheet, rowIndex++, row, null, request);
                    }
                }

                var headerRow = sheet.Range(1, 1, 1, headers.Count);
                StyleHeaderRow(headerRow);
                // rowIndex is one past the last row written: three data rows leave it at 5, so the
                // filter covers rows 1 to 4. Max keeps the range on the header row when no rows
                // were written.
                sheet.Range(1, 1, Math.Max(1, rowIndex - 1), headers.Count).SetAutoFilter();
                sheet.Columns(1, headers.Count).AdjustToContents();
                if (request.IncludeSnapshot)
                {
                    // Set after AdjustToContents so the fixed width that fits a snapshot is not
                    // overwritten; the header is found by its text, which GetHeaders added because
                    // IncludeSnapshot is set.
                    sheet.Column(headers.IndexOf(ManagementToolbox.Properties.Resources.ExportSnapShot) + 1).Width = SnapshotColumnWidth;
                }

                // Counts written rows, so with streams included this is the number of streams, not
                // devices.
                Logger.Info($"Camera report done: {rowIndex - 2} rows");
                return workbook;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>Nothing is kept between reports.</summary>
        public void Reset()
        {
        }

        #endregion

        #region Rows

        /// <summary>
        /// One model per device that passes the filters. With streams included it holds the
        /// device's matching streams, and a device with none is left out when a codec or
        /// resolution is asked for.
        /// </summary>
        private List<CameraExportModel> BuildRows(SiteModel site, CameraReportOptions request)
        {
            // FilterDevices returns a deferred query; materialising it once keeps the filters from
            // running again for the server set and for the ordering.
            var devices = FilterDevices(site, request).ToList();

            // RecorderDisks and Retention read the servers' ServerDiskDetails later, so this call
            // is made only when one of those columns is asked for, and its failure doesn't stop
            // the report.
            if (request.IncludeRecorderStorage || request.IncludeSnapshotRetention)
            {
                try
                {
                    _data.GetLatestServerInfo(request.SiteId);
                }
                catch (Exception ex)
                {
                    // The disks already known are reported.
                    Logger.Error(ex);
                }
            }

            var usedSpace = new Dictionary<string, long>(StringComparer.InvariantCultureIgnoreCase);
            if (request.IncludeCameraStorage)
            {
                // Only servers that host at least one selected device are asked for storage
                // statistics.
                var serverIds = new HashSet<string>(devices.Select(d => d.ServerId), StringComparer.InvariantCultureIgnoreCase);
                foreach (var server in site.Servers.Where(s => serverIds.Contains(s.Id)))
                {
                    var statistics = _data.ProcessServerCameraStorage(server)?.DeviceStatistics;
                    if (statistics == null) continue;
                    foreach (var statistic in statistics.Where(s => s.Id != null))
                    {
                        // Keyed by statistic Id and matched to DeviceId below; a later statistic
                        // with the same Id overwrites an earlier one.
                        usedSpace[statistic.Id] = (long)statistic.UsedSpace;
                    }
                }
            }

            // Shared by every device of this report, so devices on the same hardware read its
            // password once.
            var passwords = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            var rows = new List<CameraExportModel>();
            // Natural order, so "Cam2" comes before "Cam10".
            var natural = Comparer<string>.Create(new AlphaNumericComparer().Compare);
            // Null names sort as empty strings, so such devices come first within their group.
            foreach (var device in devices.OrderBy(d => d.ServerName ?? string.Empty, natural)
                                          .ThenBy(d => d.HardwareName ?? string.Empty, natural)
                                          .ThenBy(d => d.Name ?? string.Empty, natural))
            {
                // OnlineStatus is empty when the video state is unknown, and "Down" for a disabled
                // device even if it provides video.
                var model = new CameraExportModel
                {
                    SiteName = site.Name,
                    RecordingServerName = device.ServerName,
                    Brand = device.Brand,
                    ModelName = device.ModelName,
                    FirmwareVersion = device.FirmwareVersion,
                    HardwareName = device.HardwareName,
                    DeviceName = device.Name,
                    DeviceType = device.DeviceType,
                    IpAddress = string.IsNullOrEmpty(device.Uri) ? string.Empty : device.Uri.GetIpAddressFromUri(),
                    MacAddress = device.MacAddress,
                    HttpsEnabled = device.HttpsEnabled,
                    HardwareEnabled = device.HardwareEnabled,
                    Enabled = device.Enabled,
                    StorageName = device.StorageName,
                    Username = device.Username,
                    OnlineStatus = device.ProvidingVideo == null ? string.Empty : (device.Enabled && device.ProvidingVideo.Value ? "Up" : "Down")
                };

                if (request.IncludePassword)
                {
                    model.Password = GetPassword(request.SiteId, device, passwords);
                }

                // Devices are handled one after another, so each snapshot blocks the loop until
                // the provider sets the event.
                if (request.IncludeSnapshot && device.DeviceType == NodeType.Camera)
                {
                    // The provider fills in the snapshot file of the row, or leaves it empty.
                    using (var workFinished = new AutoResetEvent(false))
                    {
                        new CameraSnapshotProvider(workFinished, model, device, _settings).GenerateSnapshot();
                        workFinished.WaitOne();
                    }
                }

                // Devices without a statistic keep UsedSpace at its default, which WriteRow shows
                // as a blank cell.
                if (request.IncludeCameraStorage && device.DeviceId != null && usedSpace.TryGetValue(device.DeviceId, out var used))
                {
                    model.UsedSpace = used;
                }

                if (request.IncludeStreams)
                {
                    model.Streams = (device.StreamsAvailable ?? new List<DeviceStreamModel>()).Where(s => StreamMatches(s, request)).ToList();
                    // Only codec and resolution count here: with just a stream name asked for, a
                    // device with no matching stream is still reported with blank stream columns.
                    bool streamFilterSet = !IsAny(request.Codec) || !IsAny(request.Resolution);
                    if (!model.Streams.Any() && streamFilterSet) continue;
                }

                rows.Add(model);
            }

            return rows;
        }

        /// <summary>
        /// Devices of the site chosen by servers or device groups, device types, hardware and
        /// device state, and date modified. Empty server, group or type lists mean all.
        /// </summary>
        private IEnumerable<DeviceModel> FilterDevices(SiteModel site, CameraReportOptions request)
        {
            IEnumerable<DeviceModel> devices = site.Devices ?? new List<DeviceModel>();

            // Server selection applies only to the recording-server report type; every other type
            // selects by device groups.
            if (request.Type == CameraReportOptions.ReportType.RecordingServers)
            {
                if (request.ServerList != null && request.ServerList.Any())
                {
                    var servers = new HashSet<string>(request.ServerList, StringComparer.InvariantCultureIgnoreCase);
                    devices = devices.Where(d => d.ServerId != null && servers.Contains(d.ServerId));
                }
            }
            else if (request.DeviceGroups != null && request.DeviceGroups.Any())
            {
                var members = GroupMemberIds(site, request.DeviceGroups);
                devices = devices.Where(d => d.DeviceId != null && members.Contains(d.DeviceId));
            }

            if (request.DeviceTypes != null && request.DeviceTypes.Any())
            {
                devices = devices.Where(d => request.DeviceTypes.Contains(d.DeviceType));
            }

            // Both the hardware and the device state must pass; Status.All lets either through.
            devices = devices.Where(d => StatusMatches(request.HardwareStatus, d.HardwareEnabled)
                                         && StatusMatches(request.DeviceStatus, d.Enabled));

            if (request.DateModifiedFrom > DateTime.MinValue)
            {
                // Compares from the start of the From day, ignoring its time of day.
                devices = devices.Where(d => d.LastModifiedDate >= request.DateModifiedFrom.Date);
            }

            if (request.DateModifiedTo > DateTime.MinValue)
            {
                // The whole To day is included: anything before midnight that starts the next day
                // passes.
                devices = devices.Where(d => d.LastModifiedDate < request.DateModifiedTo.Date.AddDays(1));
            }

            return devices;
        }

        /// <summary>
        /// Ids of the devices in the chosen groups and in every group beneath them.
        /// </summary>
        private static HashSet<string> GroupMemberIds(SiteModel site, IEnumerable<DeviceGroupModel> chosen)
        {
            // The chosen groups are added to the site's groups so their own members count even
            // when the site list lacks them; duplicate groups only add ids already in the set.
            var allGroups = (site.Groups ?? new List<DeviceGroupModel>()).Concat(chosen).ToList();
            var groupIds = new HashSet<string>(chosen.Select(g => g.Id), StringComparer.InvariantCultureIgnoreCase);
            bool added = true;
            // Adds one level of child groups per pass until a pass finds none: with chosen A, B
            // under A and C under B, pass one adds B, pass two adds C, pass three adds nothing.
            // Skipping ids already present also ends the loop when parent links form a cycle.
            while (added)
            {
                var children = allGroups.Where(g => g.ParentId != null && groupIds.Contains(g.ParentId) && !groupIds.Contains(g.Id)).ToList();
                children.ForEach(g => groupIds.Add(g.Id));
                added = children.Any();
            }

            var ids = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (var group in allGroups.Where(g => groupIds.Contains(g.Id) && g.Members != null))
            {
                group.Members.Where(m => m.Id != null).ToList().ForEach(m => ids.Add(m.Id));
            }

            return ids;
        }

        /// <summary>
        /// Enabled matches only enabled items, Disabled only disabled ones, All everything.
        /// </summary>
        private static bool StatusMatches(CameraReportOptions.Status status, bool enabled)
        {
            return status == CameraReportOptions.Status.All
                   || (status == CameraReportOptions.Status.Enabled && enabled)
                   || (status == CameraReportOptions.Status.Disabled && !enabled);
        }

        /// <summary>
        /// "Primary" is the default live stream, "Secondary" any other; "Any"/"All" match every
        /// stream; any other name must match. Codec must match unless "Any"; the resolution is
        /// compared by pixel count with the chosen operand.
        /// </summary>
        private static bool StreamMatches(DeviceStreamModel stream, CameraReportOptions request)
        {
            var name = request.StreamName;
            if (!IsAny(name))
            {
                // Primary and Secondary are chosen by the default-live-stream flag, not by the
                // stream's name.
                if (name.Equals("Primary", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!stream.DefaultLiveStream) return false;
                }
                else if (name.Equals("Secondary", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (stream.DefaultLiveStream) return false;
                }
                else if (!name.Equals(stream.Name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }

            if (!IsAny(request.Codec) && !request.Codec.Equals(stream.Codec, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (!IsAny(request.Resolution))
            {
                // E.g. asking for at least "1920x1080" wants 2073600 pixels, so a "1280x720"
                // stream with 921600 fails.
                long wanted = Pixels(request.Resolution);
                long actual = Pixels(stream.Resolution);
                // A resolution that can't be read fails the filter rather than passing it.
                if (wanted < 0 || actual < 0) return false;
                switch (request.ResolutionFilter)
                {
                    case CameraReportOptions.Operand.GreaterThanOrEqual:
                        return actual >= wanted;
                    case CameraReportOptions.Operand.LessThanOrEqual:
                        return actual <= wanted;
                    default:
                        return actual == wanted;
                }
            }

            return true;
        }

        /// <summary>Width times height of a "1920x1080" resolution; -1 when it has no such form.</summary>
        private static long Pixels(string resolution)
        {
            try
            {
                // Spaces are removed first, so "1920 x 1080" reads as "1920x1080".
                var compact = (resolution ?? string.Empty).Replace(" ", string.Empty);
                int x = CommonHelper.GetResolutionX(compact);
                int y = CommonHelper.GetResolutionY(compact);
                // Multiplied as long so large dimensions don't overflow int.
                return x < 0 || y < 0 ? -1 : (long)x * y;
            }
            catch (FormatException)
            {
                return -1;
            }
        }

        private static bool IsAny(string value)
        {
            // Null, empty and any value starting with "Any" or "All" in any case mean no filter.
            return string.IsNullOrEmpty(value)
                   || value.StartsWith("Any", StringComparison.InvariantCultureIgnoreCase)
                   || value.StartsWith("All", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// The hardware password read through the VMS, once per hardware; empty when it can't be
        /// read.
        /// </summary>
        private string GetPassword(Guid siteId, DeviceModel device, Dictionary<string, string> cache)
        {
            // Without a hardware id there is nothing to look up, and nothing is cached.
            if (device.HardwareId == null) return string.Empty;
            if (cache.TryGetValue(device.HardwareId, out var known)) return known;

            string password = string.Empty;
            try
            {
                var hardware = _recorder.GetHardware(siteId, device.ServerId, device.HardwareId).Value;
                if (hardware != null)
                {
                    password = _passwords.GetHardwarePassword(hardware) ?? string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // A failed read is cached as empty too, so it is not retried for the hardware's other
            // devices.
            cache[device.HardwareId] = password;
            return password;
        }

        #endregion

        #region Worksheet

        /// <summary>
        /// The fixed columns come first; each option appends its columns in the order WriteRow
        /// writes them.
        /// </summary>
        private static List<string> GetHeaders(CameraReportOptions request)
        {
            var headers = new List<string>
            {
                "Site Name", "Recording Server", "Hardware Name", "Brand", "Model", "Firmware", "IP Address",
                "MAC Address", "HTTPS", "Hardware Enabled", "Device Name", "Device Type", "Device Enabled", "Status"
            };
            if (request.IncludeStreams) headers.AddRange(new[] { "Stream", "Codec", "Resolution", "FPS", "Default Live Stream" });
            if (request.IncludePassword) headers.AddRange(new[] { "User Name", "Password" });
            if (request.IncludeRecorderStorage) headers.AddRange(new[] { "Storage", "Recorder Disks" });
            if (request.IncludeCameraStorage) headers.Add("Used Space");
            if (request.IncludeSnapshot) headers.Add(ManagementToolbox.Properties.Resources.ExportSnapShot);
            if (request.IncludeSnapshotRetention) headers.Add(RetentionHeader);
            return headers;
        }

        /// <summary>
        /// row is the 1-based worksheet row; stream is null when streams are not included or the
        /// device has none, leaving its stream cells blank.
        /// </summary>
        private void WriteRow(IXLWorksheet sheet, int row, CameraExportModel model, DeviceStreamModel stream, CameraReportOptions request)
        {
            int column = 1;
            sheet.Cell(row, column++).SetValue(model.SiteName);
            sheet.Cell(row, column++).SetValue(model.RecordingServerName);
            sheet.Cell(row, column++).SetValue(model.HardwareName);
            sheet.Cell(row, column++).SetValue(model.Brand);
            sheet.Cell(row, column++).SetValue(model.ModelName);
            sheet.Cell(row, column++).SetValue(model.FirmwareVersion);
            sheet.Cell(row, column++).SetValue(model.IpAddress);
            sheet.Cell(row, column++).SetValue(model.MacAddress);
            sheet.Cell(row, column++).Value = model.HttpsEnabled;
            sheet.Cell(row, column++).Value = model.HardwareEnabled;
            sheet.Cell(row, column++).SetValue(model.DeviceName);
            sheet.Cell(row, column++).SetValue(model.DeviceType.ToString());
            sheet.Cell(row, column++).Value = model.Enabled;
            var status = sheet.Cell(row, column++);
            status.SetValue(model.OnlineStatus);
            // Only "Down" is highlighted; "Up" and the empty unknown state keep the default
            // colour.
            if (model.OnlineStatus == "Down") status.Style.Font.FontColor = XLColor.Red;

            if (request.IncludeStreams)
            {
                sheet.Cell(row, column++).SetValue(stream?.Name);
                sheet.Cell(row, column++).SetValue(stream?.Codec);
                sheet.Cell(row, column++).SetValue(stream?.Resolution);
                sheet.Cell(row, column++).SetValue(stream?.Fps);
                sheet.Cell(row, column++).SetValue(stream == null ? string.Empty : stream.DefaultLiveStream.ToString());
            }

            if (request.IncludePassword)
            {
                sheet.Cell(row, column++).SetValue(model.Username);
                sheet.Cell(row, column++).SetValue(model.Password);
            }

            if (request.IncludeRecorderStorage)
            {
                sheet.Cell(row, column++).SetValue(model.StorageName);
                sheet.Cell(row, column++).SetValue(RecorderDisks(request.SiteId, model.RecordingServerName));
            }

            if (request.IncludeCameraStorage)
            {
                // Zero or negative used space shows as a blank cell rather than a size.
                sheet.Cell(row, column++).SetValue(model.UsedSpace > 0 ? model.UsedSpace.GetBytesReadable() : string.Empty);
            }

            if (request.IncludeSnapshot)
            {
                var cell = sheet.Cell(row, column++);
                // Non-camera rows leave the snapshot cell empty and keep their default row height.
                if (model.DeviceType == NodeType.Camera)
                {
                    // As the result report: the snapshot taken, else the no-video picture.
                    var picture = string.IsNullOrEmpty(model.Image)
                        ? sheet.AddPicture(ManagementToolbox.Properties.Resources.no_video_sm)
                        : sheet.AddPicture(model.Image);
                    // Anchored from the cell's top-left corner to an offset of 160 by 90 pixels;
                    // MoveAndSize keeps the picture with its cell when rows or columns are
                    // resized.
                    picture.MoveTo(cell, new Point(0, 0), cell, new Point(SnapshotWidth, SnapshotHeight))
                           .WithPlacement(XLPicturePlacement.MoveAndSize);
                    sheet.Row(row).Height = SnapshotRowHeight;
                }
            }

            if (request.IncludeSnapshotRetention)
            {
                // The last optional column, so column is not advanced.
                sheet.Cell(row, column).Value = Retention(request.SiteId, model.RecordingServerName);
            }
        }

        /// <summary>
        /// The recorder's disks as "C: 120 GB free of 500 GB", one per line.
        /// </summary>
        private string RecorderDisks(Guid siteId, string serverName)
        {
            // Called for every row, so the server is found again each time; matched by exact,
            // case-sensitive name, taking the first.
            var server = _data.Sites[siteId].Servers.FirstOrDefault(s => s.Name == serverName);
            if (server?.ServerDiskDetails == null) return string.Empty;
            return string.Join(Environment.NewLine, server.ServerDiskDetails.Select(d =>
                $"{d.DriveName} {d.FreeDiskSize.GetBytesReadable()} free of {d.TotalDiskSize.GetBytesReadable()}"));
        }

        /// <summary>
        /// Hours the live and archive storages of the recorder keep recordings, added up from its
        /// disks; 0 when its disks are not known.
        /// </summary>
        private int Retention(Guid siteId, string serverName)
        {
            // RetentionHours of all the server's disks are summed; an unknown server or missing
            // disk details give 0.
            var server = _data.Sites[siteId].Servers.FirstOrDefault(s => s.Name == serverName);
            return server?.ServerDiskDetails?.Sum(d => d.RetentionHours) ?? 0;
        }

        /// <summary>
        /// Styles the header row bold, centred, in white text on a filled background.
        /// </summary>
        private static void StyleHeaderRow(IXLRange headerRow)
        {
            headerRow.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            headerRow.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            headerRow.Style.Font.Bold = true;
            headerRow.Style.Font.FontColor = XLColor.White;
            headerRow.Style.Fill.BackgroundColor = XLColor.FromArgb(79, 129, 189);
        }

        #endregion
    }
}
