/*
 * Builds an Excel workbook with a Hardware sheet and a Servers sheet from the sites held by the
 * data provider. CreateReport creates a fresh workbook, and WorkOnGlobalReport queues
 * GenerateExcel on a thread-pool thread, then blocks the caller on a ManualResetEvent until that
 * work signals. GenerateExcel writes the header rows and walks every site, adding one row per
 * camera and per server, including those of connected managed sites. It then adds filters, widths
 * and alignment. A failure inside one site is logged and the loop moves on. A failure outside the
 * loop clears _excel, so CreateReport returns null.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TaltaVo.API.Client;
using TaltaVo.Models;
using ClosedXML.Excel;
using log4net;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Data;

#endregion

namespace ManagementToolbox.Managers.Report {
    public class GlobalReport : IGlobalReport, IBaseManager {
        /// <summary>
        /// Created fresh on each run, and set either at the end of GenerateExcel or by the pool
        /// thread's failure handler; the caller waits on it.
        /// </summary>
        private ManualResetEvent _doneEvent;
        /// <summary>
        /// Shared by the calling thread and the pool thread; replaced on every CreateReport call
        /// and set to null if generation fails outside the per-site loop.
        /// </summary>
        private XLWorkbook _excel;

        private readonly IMilestoneDataProvider _data;

        protected readonly ILog Logger = LogManager.GetLogger("GlobalReport");

        public GlobalReport(IMilestoneDataProvider data) {
            _data = data;
        }

        /// <summary>
        /// Returns the filled workbook, or null when any exception reaches this method or the pool
        /// thread's handler.
        /// </summary>
        public XLWorkbook CreateReport() {
            try {
                Logger.Info("Starting the creation of the Global Report");
                _excel = new XLWorkbook();

                WorkOnGlobalReport();
                Logger.Info("Global Report Done");
                return _excel;
            } catch (Exception ex) {
                Logger.Error(ex);
                _doneEvent?.Set();
                return null;
            }
        }

        /// <summary>
        /// Nothing to clear, because CreateReport builds a new workbook and WorkOnGlobalReport a
        /// new event on every call.
        /// </summary>
        public void Reset() {
        }

        private void WorkOnGlobalReport() {
            _doneEvent = new ManualResetEvent(false);
            // A failure on the pool thread ends the report with no workbook and releases the wait.
            var queued = ThreadPool.QueueUserWorkItem(state => {
                try {
                    GenerateExcel(state);
                } catch (Exception ex) {
                    Logger.Error(ex);
                    _excel = null;
                    _doneEvent.Set();
                }
            }, 1);
            // Waits with no timeout, so CreateReport returns _excel only after GenerateExcel has
            // finished or failed.
            var signaled = _doneEvent.WaitOne();
        }

        private void GenerateExcel(object state) {
            // Row 1 holds the headers, so data rows start at 2.
            var wsHardware = AddWorksheet(_excel, GetHardwareHeaders(), "Hardware");
            var wsServer = AddWorksheet(_excel, GetServerHeaders(), "Servers");

            // The counters carry across sites: if the first site fills rows 2 to 4, the next site
            // starts at row 5.
            var hardwareRow = 2;
            var serverRow = 2;
            foreach (var keyvaluepair in _data.Sites) {
                try {
                    var site = keyvaluepair.Value;

                    // Responding and non-responding cameras are merged here; the activity status
                    // comes from the device model, not from which list held the id.
                    var allHardwares = new List<Guid>();
                    allHardwares.AddRange(site.CamerasRespondingList);
                    allHardwares.AddRange(site.CamerasNotRespondingList);

                    foreach (var hardware in allHardwares) {
                        var hard = hardware;
                        // Guid.Parse throws on a malformed DeviceId, which ends this site's
                        // remaining rows through the catch below.
                        var deviceModel = site.Devices.FirstOrDefault(d => Guid.Parse(d.DeviceId).Equals(hard));
                        // A camera no longer among the site's devices has no row.
                        if (deviceModel == null) continue;
                        AddHardwareInfo(wsHardware, site.Name, deviceModel, hardwareRow++);
                    }

                    // Only connected managed sites contribute, and their camera rows take their
                    // site name from the live state.
                    foreach (var ms in site.ManagedSites.Where(m => m.Value.Connected)
                        .Select(keyvaluepair1 => keyvaluepair1.Value)) {
                        foreach (var msCamera in ms.CurrentLiveState.Cameras) {
                            AddManagedSiteCamInfo(wsHardware, msCamera, hardwareRow++);
                        }
                    }

                    // The Connection Status text depends only on which list the server id came
                    // from.
                    foreach (var serverId in site.ServersRespondingList) {
                        var serId = serverId;
                        var server = site.Servers.FirstOrDefault(s => Guid.Parse(s.Id).Equals(serId));
                        AddServerInfo(wsServer, site.Name, server, "Connected", serverRow++);
                    }

                    foreach (var serverId in site.ServersNotRespondingList) {
                        var serId = serverId;
                        var server = site.Servers.FirstOrDefault(s => Guid.Parse(s.Id).Equals(serId));
                        AddServerInfo(wsServer, site.Name, server, "Not Connected", serverRow++);
                    }

                    // Recording servers of all connected managed sites are flattened into one
                    // sequence and written after this site's own servers.
                    foreach (var msServer in site.ManagedSites.Where(m => m.Value.Connected)
                                                           .Select(keyvaluepair1 => keyvaluepair1.Value)
                                                           .SelectMany(ms => ms.CurrentLiveState.RecordingServers)) {
                        AddManagedSiteServerInfo(wsServer, msServer, serverRow++);
                    }
                } catch (Exception ex) {
                    Logger.Error(ex);
                }
            }

            // Runs after all rows exist, so each filter spans the header and every data row.
            var filteredHardware = wsHardware.RangeUsed().SetAutoFilter();
            var filteredServers = wsServer.RangeUsed().SetAutoFilter();

            // Fits widths to the content; AlignRows then widens each column by 5.
            var tableHardware = wsHardware.ColumnsUsed().AdjustToContents();
            var tableServers = wsServer.ColumnsUsed().AdjustToContents();


            AlignRows(wsHardware);
            AlignRows(wsServer);

            // Releases the caller blocked in WorkOnGlobalReport.
            _doneEvent?.Set();
        }

        /// <summary>
        /// Fills columns A to J of one hardware row; the column letter is a char advanced after
        /// each write.
        /// </summary>
        private void AddHardwareInfo(IXLWorksheet wb, string siteName, DeviceModel deviceModel, int row) {
            lock (wb) {
                var uriSplit = deviceModel.Uri.Split(new[] {"://"}, StringSplitOptions.None)[1];
                var uri = uriSplit.Substring(0, uriSplit.Length - 1);
                var col = 'A';

                wb.Cell($"{col++}{row}").Value = siteName;
                wb.Cell($"{col++}{row}").Value = deviceModel.ServerName;
                wb.Cell($"{col++}{row}").Value = deviceModel.Brand;
                wb.Cell($"{col++}{row}").Value = deviceModel.ModelName;
                wb.Cell($"{col++}{row}").Value = deviceModel.HardwareName;
                wb.Cell($"{col++}{row}").Value = deviceModel.Name;
                wb.Cell($"{col++}{row}").Value = uri;
                wb.Cell($"{col++}{row}").Value = deviceModel.MacAddress;
                wb.Cell($"{col++}{row}").Value = deviceModel.Enabled;
                // Activity Status
                var activityStatus = string.Empty;
                if (deviceModel.ProvidingVideo != null) {
                    activityStatus = deviceModel.Enabled && deviceModel.ProvidingVideo.Value
                        ? "Up"
                        : "Down";
                }

                // col is not advanced here, so the status lands in column J, under Activity
                // Status.
                var cell = wb.Cell($"{col}{row}");
                if (activityStatus.Equals("Down")) cell.Style.Font.FontColor = XLColor.Red;
                cell.Value = activityStatus;
            }
        }

        /// <summary>
        /// Same column layout as AddHardwareInfo; the Activity Enabled column is always written as
        /// true for managed-site cameras.
        /// </summary>
        private void AddManagedSiteCamInfo(IXLWorksheet wb, CameraState camera, int row) {
            lock (wb) {
                var col = 'A';
                wb.Cell($"{col++}{row}").Value = camera.SiteName;
                wb.Cell($"{col++}{row}").Value = camera.ServerName;
                wb.Cell($"{col++}{row}").Value = camera.HardwareBrand;
                wb.Cell($"{col++}{row}").Value = camera.HardwareModel;
                wb.Cell($"{col++}{row}").Value = camera.HardwareName;
                wb.Cell($"{col++}{row}").Value = camera.CameraName;
                wb.Cell($"{col++}{row}").Value = camera.HardwareIpAddress;
                wb.Cell($"{col++}{row}").Value = camera.HardwareMacAddress;
                wb.Cell($"{col++}{row}").Value = true;
                // Only EntityState.Running counts as "Up"; any other state is "Down" in red.
                var activityStatus = camera.State == EntityState.Running
                    ? "Up"
                    : "Down";
                var cell = wb.Cell($"{col}{row}");
                if (activityStatus.Equals("Down")) cell.Style.Font.FontColor = XLColor.Red;
                cell.Value = activityStatus;
            }
        }

        /// <summary>
        /// Writes columns A to D; the caller passes the status text, which turns red when it equals
        /// "Not Connected".
        /// </summary>
        private void AddServerInfo(IXLWorksheet wb, string siteName, ServerModel server, string status, int row) {
            lock (wb) {
                var col = 'A';

                wb.Cell($"{col++}{row}").Value = siteName;
                wb.Cell($"{col++}{row}").Value = server.Name;
                wb.Cell($"{col++}{row}").Value = server.IpAddress;
                var cell = wb.Cell($"{col}{row}");
                if (status.Equals("Not Connected")) cell.Style.Font.FontColor = XLColor.Red;
                cell.Value = status;
            }
        }

        /// <summary>
        /// The Connection Status is derived from the recording server's live state rather than
        /// passed in.
        /// </summary>
        private void AddManagedSiteServerInfo(IXLWorksheet wb, RecordingServerState server, int row) {
            lock (wb) {
                var col = 'A';

                wb.Cell($"{col++}{row}").Value = server.SiteName;
                wb.Cell($"{col++}{row}").Value = server.ServerName;
                wb.Cell($"{col++}{row}").Value = server.ServerIpAddress;
                var cell = wb.Cell($"{col}{row}");
                if (server.State == EntityState.Stopped) cell.Style.Font.FontColor = XLColor.Red;
                cell.Value = server.State == EntityState.Running ? "Connected" : "Not Connected";
            }
        }

        #region Reports Columns

        /// <summary>
        /// Writes one header per list entry from column A along row 1, with lastColumn trailing the
        /// incremented letter, e.g. four headers style A1:D1.
        /// </summary>
        private IXLWorksheet AddWorksheet(XLWorkbook wb, List<string> cells, string sheetName) {
            var ws = wb.Worksheets.Add(sheetName);
            var column = 'A';
            var lastColumn = 'A';
            foreach (var str in cells) {
                lastColumn = column;
                ws.Cell($"{column++}1").Value = str;
            }

            var headerRow = ws.Range($"A1:{lastColumn}1");
            StyleHeaderRow(headerRow);
            return ws;
        }

        /// <summary>
        /// The order must match the cells written by AddHardwareInfo and AddManagedSiteCamInfo,
        /// which fill A to J in this sequence.
        /// </summary>
        private List<string> GetHardwareHeaders() {
            return new List<string> {
                "Site Name",
                "Server Name",
                "Brand",
                "Model",
                "Hardware Name",
                "Hardware Device Name",
                "URI",
                "MAC Address",
                "Activity Enabled",
                "Activity Status"
            };
        }

        /// <summary>
        /// The order matches the four columns written by AddServerInfo and
        /// AddManagedSiteServerInfo.
        /// </summary>
        private List<string> GetServerHeaders() {
            return new List<string> {
                "Site Name",
                "Server Name",
                "Ip Address",
                "Connection Status"
            };
        }

        private void StyleHeaderRow(IXLRange headerRow) {
            headerRow.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            headerRow.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            headerRow.Style.Alignment.WrapText = true;
            headerRow.Style.Font.Bold = true;
            headerRow.Style.Font.FontColor = XLColor.White;
            headerRow.Style.Fill.BackgroundColor = XLColor.FromArgb(79, 129, 189);
        }

        #endregion

        private void AlignRows(IXLWorksheet wb) {
            // Rows are written contiguously from row 1, so the count of used rows equals the last
            // row number; e.g. a header plus 6 data rows gives A1:J7 on the hardware sheet.
            var lastColumn = wb.LastColumnUsed().RangeAddress.LastAddress.ColumnLetter;
            var rowsUsedCount = wb.RowsUsed().Count();
            var rangeAlignment = wb.Range($"A1:{lastColumn}{rowsUsedCount}");
            rangeAlignment.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            rangeAlignment.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
            rangeAlignment.Style.Alignment.WrapText = true;

            // Adds padding on top of the width that AdjustToContents set earlier.
            foreach (var column in wb.ColumnsUsed()) column.Width += 5;
        }
    }
}
