/*
 * Validates an Excel sheet that pairs device MAC addresses with new IP addresses, and builds a
 * template workbook in the same two-column layout. ValidateImport calls ValidateFile, which resets
 * the per-run fields and finds both columns by their row-1 headers. It then runs the MAC column
 * pass before the IP column pass, because the IP pass reads the row-to-MAC pairs the MAC pass
 * leaves in _invalids. Problems are collected as entries on a shared ResultModel, and accepted
 * MAC/IP pairs end up in its Values. GetSampleTemplate stores the workbook and sheet in fields
 * that AddModelRow and StyleImportFile then write to, so those helpers only work after it has set
 * them.
 */
using TaltaVo.Models;
using ClosedXML.Excel;
using log4net;
using ManagementToolbox.Helpers;
using ManagementToolbox.Managers.Settings;
using ManagementToolbox.Models;
using ManagementToolbox.Models.Site;
using ManagementToolbox.Providers.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace ManagementToolbox.Managers.Import
{
    public class ImportFileManager : IImportFileManager
    {
        private XLWorkbook _importFile;
        private IXLWorksheet _sheet;
        private ResultModel _results;
        /// <summary>
        /// _totalRecords counts nonblank cells under the MAC header and _counter counts nonblank
        /// cells under the IP header; both are zeroed at the start of each validation.
        /// </summary>
        private int _totalRecords = 0, _counter = 0;

        /// <summary>
        /// Filled by ValidateColumnOne and looked up by row number in ValidateColumnTwo.
        /// </summary>
        private List<KeyValuePair<int, string>> _invalids;
        /// <summary>
        /// Accepted pairs of normalized MAC (separators removed) and the IP text as typed; copied
        /// to the result's Values only when a run reaches the end of ValidateFile.
        /// </summary>
        private List<KeyValuePair<string, string>> _values;

        protected readonly ILog Logger = LogManager.GetLogger("ImportFileManager");

        private readonly IMilestoneDataProvider _data;
        private readonly IPrivoRio _settings;
        /// <summary>
        /// The two header texts are used both to write the template's header row and to find the
        /// columns when validating, so a template produced here has headers the validator
        /// recognizes.
        /// </summary>
        private readonly string _macAddressColumnName = "MAC Address";
        private readonly string _newIpAddressColumnName = "New IP Address";

        public ImportFileManager(IMilestoneDataProvider data, IPrivoRio settings)
        {
            _data = data;
            _settings = settings;
        }

        /// <summary>
        /// Does nothing; ValidateFile reinitializes every per-run field itself.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Any exception from validation, including those ValidateFile logs and rethrows, is logged
        /// here and turns into a null return, so callers must check for null.
        /// </summary>
        public ResultModel ValidateImport(Guid siteId, string filePath)
        {
            ResultModel results = null;
            try
            {
                results = ValidateFile(siteId, filePath);
            }
            catch(Exception e)
            {
                Logger.Error(e);
            }

            return results;
        }

        public XLWorkbook GetSampleTemplate(List<DeviceModel> deviceModels)
        {
            var workbook = new XLWorkbook();
            _sheet = AddSheetAndStyleHeader(workbook);
            _importFile = workbook;

            // Keeps the first device for each MacAddress string; the grouping compares strings
            // exactly, so the same MAC written in different case or with different separators
            // gives separate rows.
            var distinctDeviceModels = deviceModels.GroupBy(x => x.MacAddress).Select(x => x.First()).ToList();

            // Row 1 holds the header written by AddSheetAndStyleHeader, so data starts at row 2.
            var row = 2;

            foreach (var dm in distinctDeviceModels)
            {
                AddModelRow(dm, row);
                row++;
            }

            StyleImportFile();

            return _importFile;
        }

        private ResultModel ValidateFile(Guid siteId, string filePath)
        {
            _invalids = new List<KeyValuePair<int, string>>();
            _values = new List<KeyValuePair<string, string>>();

            _results = new ResultModel(siteId, _data.Sites[siteId].Name, _settings);
            _totalRecords = 0;
            _counter = 0;

            _results.GroupRows = false;
            _results.ShowIpAddress = false;
            _results.ColumnName = "Milestone Device Settings Importer";

            // Both catch blocks log at fatal level and rethrow, so exceptions end up in
            // ValidateImport.
            try
            {
                var workbook = new XLWorkbook(filePath);
                // Only the first worksheet is read; headers are matched in row 1 after trimming
                // and ignoring case, so the two columns may sit in any position.
                var sheet = workbook.Worksheet(1);
                var columns = sheet.ColumnsUsed();

                var macAddressColumn = columns.FirstOrDefault(x => x.Cell(1).Value.ToString().Trim().Equals(_macAddressColumnName, StringComparison.InvariantCultureIgnoreCase));
                var ipAddressColumn = columns.FirstOrDefault(x => x.Cell(1).Value.ToString().Trim().Equals(_newIpAddressColumnName, StringComparison.InvariantCultureIgnoreCase));
                
                // Each missing header adds its own entry and failure, so a file lacking both
                // reports two failures before returning.
                if (macAddressColumn == null)
                {
                    AddResultItem("File Extract", "File does not appear to be a Boring validatable import file.");
                    _results.TotalFailed++;
                }
                    

                if (ipAddressColumn == null)
                {
                    AddResultItem("File Extract", "File does not appear to be a Boring validatable import file.");
                    _results.TotalFailed++;
                }

                if (ipAddressColumn == null || macAddressColumn == null)
                    return _results;

                // The MAC pass must run first because it fills the row-to-MAC pairs that the IP
                // pass looks up; its return value is not used.
                ValidateColumnOne(macAddressColumn);

                // When no IP was paired with a recorded MAC, the method returns here before
                // TotalRecords and Values are assigned.
                if (!ValidateColumnTwo(ipAddressColumn))
                    return _results;
            }
            catch (IOException e)
            {
                Logger.Fatal(e);
                throw;
            }
            catch(Exception e)
            {
                Logger.Fatal(e);
                throw;
            }

            // Example: 5 filled MAC cells and 4 filled IP cells give TotalRecords 5.
            _results.TotalRecords = Math.Max(_totalRecords, _counter);
            _results.Values = _values;

            return _results;
        }

        private bool ValidateColumnOne(IXLColumn column)
        {
            // Colons, dashes and spaces are stripped before matching, so only dots can remain as
            // separators; for example, '00:1A:2B:3C:4D:5E' becomes '001A2B3C4D5E' and matches as
            // six hex pairs.
            var macRegex = new Regex(@"^([0-9A-Fa-f]{2}[\.:-]?){5}([0-9A-Fa-f]{2})$");
            // Cells(true) yields used cells only, and Skip(1) drops the first of them, which is
            // the header cell in row 1.
            var cells = column.Cells(true).Skip(1).ToList();

            foreach (var c in cells)
            {
                bool isValid = true;
                var v = c.Value.ToString();
                int row = c.Address.RowNumber;

                // Blank cells are neither counted nor reported.
                if (!string.IsNullOrEmpty(v))
                {
                    _totalRecords++;

                    var val = v.Replace(":", "").Replace("-", "").Replace(" ", "");

                    if (!macRegex.IsMatch(val))
                    {
                        AddResultItem("MAC Address Validate", $"MAC Address'{v}' at row {row} does not appear to be valid!");
                        _results.TotalFailed++;

                        isValid = false;
                    }

                    if (isValid)
                    {
                        // Only format-valid MACs are looked up, so a malformed MAC counts as
                        // failed, while a well-formed but unknown one counts as invalid.
                        if (!IsDeviceFound(val))
                        {
                            AddResultItem("MAC Address Validate", $"MAC Address '{v}' at row {row} was not found in this site import file!");
                            _results.TotalInvalid++;
                        }
                        else
                        {
                            // This records MACs that passed format validation and exist as a
                            // device, keyed by their sheet row. ValidateColumnTwo matches against
                            // these.
                            _invalids.Add(new KeyValuePair<int, string>(row, val));
                        }
                    }
                }
            }

            return _invalids.Any();
        }

        private bool ValidateColumnTwo(IXLColumn column)
        {
            var cells = column.Cells(true).Skip(1).ToList();

            foreach (var c in cells)
            {
                bool isValid = true;
                var v = c.Value.ToString();
                int row = c.Address.RowNumber;

                if (!string.IsNullOrEmpty(v))
                {
                    _counter++;

                    // IPAddress.TryParse accepts IPv6 as well as IPv4 text; the stored value is
                    // the original cell text, not the parsed address.
                    if (!IPAddress.TryParse(v, out IPAddress ip))
                    {
                        AddResultItem("IP Address Validate", $"IP Address '{v}' at row {row} does not appear to be a valid ip address!");
                        _results.TotalFailed++;

                        isValid = false;
                    }

                    // The MAC and IP columns are paired by sheet row, so an empty cell in one
                    // column leaves the other rows' pairs as written.
                    if (isValid)
                    {
                        var match = _invalids.FirstOrDefault(x => x.Key.Equals(row));

                        // When no MAC was recorded at this row, FirstOrDefault returns a
                        // default pair whose Value is null. That IP is then skipped without being
                        // counted as failed.
                        if (match.Value != null)
                        {
                            var key = match.Value;
                            // The key is the normalized MAC from the MAC pass, so the same device
                            // listed on several rows produces several pairs.
                            _values.Add(new KeyValuePair<string, string>(key, v));
                            _results.TotalComplete++;
                        }
                    }
                }
            }

            return _values.Any();
        }

        private bool IsDeviceFound(string mac)
        {
            // Searches the devices of every site in the provider, not just the site being
            // validated.
            var sites = _data.Sites.Select(x => x.Value);

            // Device MACs lose only colons and dashes before a case-insensitive comparison, so a
            // sheet value that still holds dots matches only a device MAC with dots in the same
            // places.
            return sites.Any(site => site.Devices.Any(dev => dev.MacAddress.Replace(":", "").Replace("-", "").Equals(mac, StringComparison.InvariantCultureIgnoreCase)));
        }

        /// <summary>
        /// Each call appends one entry named after the validation step, with its message; the
        /// caller updates the counters separately.
        /// </summary>
        private void AddResultItem(string key, string value)
        {
            _results.Results.Add(new ResultEntryModel()
            {
                Name = key,
                ErrorText = value
            });
        }

        private void AddModelRow(DeviceModel dev, int row)
        {
            lock (_sheet)
            {
                // Column A gets the MAC as stored on the device and column B the address
                // CommonHelper extracts from the device URI, matching the header order.
                _sheet.Cell($"A{row}").Value = dev.MacAddress;
                _sheet.Cell($"B{row}").Value = CommonHelper.GetIpAddressFromUri(dev.Uri);
            }
        }

        private IXLWorksheet AddSheetAndStyleHeader(XLWorkbook workbook)
        {
            var sheet = workbook.Worksheets.Add("PrivoRio Template");

            sheet.Cell("A1").Value = _macAddressColumnName;
            sheet.Cell("B1").Value = _newIpAddressColumnName;

            // With only A1 and B1 filled, the first and last used columns are A and B, so the
            // styled range works out to A1:B1.
            var firstColumn = sheet.FirstColumnUsed();
            var lastColumn = sheet.LastColumnUsed();
            var startAddress = firstColumn.RangeAddress.FirstAddress;
            var topLeftRange = $"{string.Format("{0}{1}", startAddress.ColumnLetter, 1)}";

            var endAddress = lastColumn.RangeAddress.FirstAddress;
            var bottomRightRange = $"{string.Format("{0}{1}", endAddress.ColumnLetter, 1)}";
            var range = sheet.Range(topLeftRange + ":" + bottomRightRange);

            range.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
            range.Style.Alignment.WrapText = true;
            range.Style.Font.Bold = true;
            range.Style.Font.FontColor = XLColor.White;
            range.Style.Fill.BackgroundColor = XLColor.FromArgb(79, 129, 189);

            return sheet;
        }

        private void StyleImportFile()
        {
            // The count includes the header row and equals the last row because template rows are
            // written without gaps; with a header and three devices the count is 4 and the styled
            // range is A2:B4.
            var rows = _sheet.RowsUsed().Count();
            var lastColumn = _sheet.LastColumnUsed().RangeAddress.LastAddress.ColumnLetter;
            var range = _sheet.Range($"A2:{lastColumn}{rows}");
            range.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            range.Style.Alignment.Vertical = XLAlignmentVerticalValues.Top;
            range.Style.Alignment.WrapText = true;

            AutofitColumn("A");
            AutofitColumn("B");
        }

        /// <summary>
        /// Adds 10 to the column's current width rather than measuring its contents.
        /// </summary>
        private void AutofitColumn(string column)
        {
            _sheet.Column(column).Width += 10;
        }
    }
}
