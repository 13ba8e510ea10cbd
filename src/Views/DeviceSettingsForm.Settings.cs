/*
 * Loads, bulk-edits, saves and exports device settings for the device settings form.
 * SetDataGridSource builds the rows (four per device stream, one address row per hardware) and
 * LoadSettings attaches the driver's options to the stream rows. Each tab's grid is bound on first
 * show to DeviceSettingRowModel wrappers kept in _views, and its filter and value boxes become the
 * selected controls the handlers act on. Every edit goes through SetValue or the cell handler into
 * MarkChanged, which keeps _settingsToReset and _dataDirtySettings in step; SaveSettings, run on a
 * BackgroundWorker, writes the dirty rows as one update per device stream plus IP address updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ClosedXML.Excel;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using Subro.Controls;
using TaltaVo.Models;
using TaltaVo.Models.Enum;

namespace ManagementToolbox.Views
{
    /// <summary>
    /// Loading, bulk editing, saving and export of the device settings: stream settings (codec,
    /// frame rate, resolution, streaming mode) per device stream, and the address per hardware.
    /// </summary>
    public partial class DeviceSettingsForm
    {
        #region Fields

        /// <summary>The stream settings the Data Streams tab edits, in column order.</summary>
        private static readonly SettingType[] StreamSettingTypes = { SettingType.Codec, SettingType.FPS, SettingType.RESOLUTION, SettingType.StreamingMode };

        /// <summary>
        /// Maps each built row to the device it came from; NewRow registers every row here, and the
        /// wrappers built in InitializeDataStreamsGrid and RefreshGrids look the device up by row.
        /// </summary>
        private readonly Dictionary<SettingRowModel, DeviceModel> _rowDevices = new Dictionary<SettingRowModel, DeviceModel>();
        /// <summary>
        /// Wrapper lists per grid, bound on the tab's first show; a grid's presence here marks its
        /// tab as built, which ShowTab, VisibleRows and Grid_CellValueChanged check.
        /// </summary>
        private readonly Dictionary<DataGridView, List<DeviceSettingRowModel>> _views = new Dictionary<DataGridView, List<DeviceSettingRowModel>>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads the settings of the devices' hardware, shows the dialog and returns the result of
        /// the settings applied (null when closed without applying).
        /// </summary>
        public static ResultModel ShowSettings(IWin32Window owner, Guid siteId, IHardwareSettingsDialogController controller, List<DeviceModel> devices)
        {
            // Hardware settings are requested before the form exists, each hardware id once even
            // when several devices share it.
            controller.Data.LoadHardwareSettings(siteId, devices.Select(d => d.HardwareId).Distinct().ToList());
            using (var form = new DeviceSettingsForm())
            {
                form.InitializeData(siteId, controller, devices);
                form.InitializeViews();
                // Result is handed back only when the dialog closes with OK, which the save
                // worker's completion sets; Close gives null. The form is disposed only after
                // Result is read.
                return form.ShowDialog(owner) == DialogResult.OK ? form.Result : null;
            }
        }

        /// <summary>Rows of the grid as shown now (after the setting filter).</summary>
        public List<DeviceSettingRowModel> VisibleRows(int tabIndex)
        {
            // Indexes 0 to 3 follow the tab order of Grids; a tab never shown yields an empty
            // list.
            var grid = Grids[tabIndex];
            return _views.ContainsKey(grid) ? Filtered(grid).ToList() : new List<DeviceSettingRowModel>();
        }

        /// <summary>
        /// Gives the rows a new value (or back their current one) and keeps the lists of changed
        /// rows, which enable Apply settings, in step.
        /// </summary>
        public void SetValue(IEnumerable<DeviceSettingRowModel> rows, string value)
        {
            // The rows are materialised first, so a lazy query passed in is evaluated a single
            // time.
            foreach (var row in rows.ToList())
            {
                row.Value = value;
                // MarkChanged reads the row's IsDirty flag as it stands after the new value,
                // adding the row to or dropping it from both changed lists.
                MarkChanged(row.Row);
            }

            // One refresh after all rows repaints the grids and rebuilds the original-settings
            // grid and the changed count.
            RefreshGrids();
        }

        /// <summary>
        /// Writes the changed settings: stream settings through the device manager, addresses
        /// through the hardware settings. Rows whose setting the driver does not offer fail.
        /// </summary>
        public ResultModel SaveSettings(BackgroundWorker worker)
        {
            _updateInProgress = true;
            // The dirty rows are copied before work starts, so the save works on a fixed set.
            var changed = _dataDirtySettings.ToList();
            var failed = new List<ResultEntryModel>();
            _dataUpdatedSettings = new List<SettingUpdateRowModel>();

            // Stream rows are grouped by device id and stream id, e.g. the Codec and FPS rows of
            // stream "s1" on device "d1" share the key "d1/s1" and become one update; address rows
            // (type Device) are left for the step below.
            foreach (var stream in changed.Where(r => r.SettingType != SettingType.Device).GroupBy(r => r.Id + "/" + r.StreamId))
            {
                // The update's descriptive fields and option list come from the group's first row;
                // every row of a group shares device and stream.
                var first = stream.First();
                var update = new SettingUpdateRowModel
                {
                    SiteId = _siteId, Id = first.Id, Name = first.Name, StreamName = first.StreamName, StreamId = first.StreamId,
                    RecordingServer = first.RecordingServer, ParentId = first.ParentId, Address = first.Address, Brand = first.Brand, Settings = first.Settings
                };
                foreach (var row in stream)
                {
                    // A row without SettingId has no matching option list on its stream, so it is
                    // reported as failed and adds nothing to the update.
                    if (string.IsNullOrEmpty(row.SettingId))
                    {
                        failed.Add(new ResultEntryModel { Id = row.Id, Name = row.Name, Address = row.Address, GroupingName = row.StreamName, ErrorText = $"The driver offers no {row.SettingType} setting." });
                        continue;
                    }

                    // Each setting type fills its own id and value pair on the shared update.
                    switch (row.SettingType)
                    {
                        case SettingType.Codec: update.CodecId = row.SettingId; update.CodecName = row.UpdatedValue; break;
                        case SettingType.FPS: update.FpsId = row.SettingId; update.Fps = row.UpdatedValue; break;
                        case SettingType.RESOLUTION: update.ResolutionId = row.SettingId; update.ResolutionValue = row.UpdatedValue; break;
                        case SettingType.StreamingMode: update.StreamingModeId = row.SettingId; update.StreamingModeName = row.UpdatedValue; break;
                    }
                }

                // An update carries a setting only if at least one of its rows had an id; e.g. a
                // stream whose Codec row failed but whose FPS row had an id is sent with FpsId
                // alone, while one whose rows all failed is not sent.
                if (update.CodecId != null || update.FpsId != null || update.ResolutionId != null || update.StreamingModeId != null)
                {
                    _dataUpdatedSettings.Add(update);
                }
            }

            // The worker is passed on so the device manager can report progress; the result it
            // returns is then extended by the address and failure counts.
            var result = _controller.DeviceSettings.SaveDeviceSettings(_siteId, _dataUpdatedSettings, worker);

            // Address rows become IP address updates, the current address as the old one and the
            // edited value as the new one.
            var addresses = changed.Where(r => r.SettingType == SettingType.Device).Select(r => new IpAddressRowModel
            {
                Id = r.Id, Name = r.Name, ServerId = r.ParentId, ServerName = r.RecordingServer, IpAddress = r.CurrentValue, UpdatedIpAddress = r.UpdatedValue, Dirty = true
            }).ToList();
            if (addresses.Any())
            {
                // Each address row is counted as both a record and a completed one.
                _controller.HardwreSettings.UpdateIPAddresses(_siteId, addresses);
                result.TotalRecords += addresses.Count;
                result.TotalComplete += addresses.Count;
            }

            // Failed rows are appended last and counted as records and as failures; e.g. 2 failed
            // rows add 2 to TotalFailed and 2 to TotalRecords.
            result.Results.AddRange(failed);
            result.TotalFailed += failed.Count;
            result.TotalRecords += failed.Count;
            _processedDeviceCount = result.TotalComplete;
            _updateInProgress = false;
            return result;
        }

        /// <summary>Writes every row of every tab, with current and new values, to an Excel file.</summary>
        public void ExportSettings(string filePath)
        {
            // The workbook is disposed once saved.
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Device Settings");
                var header = new[] { "Recording Server", "Device", "Stream", "Setting", "Current Value", "New Value", "Default Value", "Address" };
                // The header fills row 1; ClosedXML cells are 1-based.
                for (var i = 0; i < header.Length; i++) sheet.Cell(1, i + 1).Value = header[i];
                sheet.Range(1, 1, 1, header.Length).Style.Font.Bold = true;

                var row = 2;
                // Data starts at row 2; AllRows reads the row lists rather than the grids, so tabs
                // never shown and rows hidden by a filter are exported too.
                foreach (var setting in AllRows())
                {
                    // Address rows are labelled "Address", as in the setting filter.
                    var values = new object[] { setting.RecordingServer, setting.Name, setting.StreamName, setting.SettingType == SettingType.Device ? "Address" : setting.SettingType.ToString(),
                        setting.CurrentValue, setting.UpdatedValue, setting.DefaultValue, setting.Address };
                    for (var i = 0; i < values.Length; i++) sheet.Cell(row, i + 1).Value = values[i];
                    row++;
                }

                // Column widths are fitted after every cell is written.
                sheet.Columns().AdjustToContents();
                workbook.SaveAs(filePath);
            }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Builds the rows of the devices: one per stream and stream setting, and one per hardware
        /// for its address. Only data is touched, so this may run off the UI thread.
        /// </summary>
        private void SetDataGridSource(IEnumerable<DeviceModel> devices)
        {
            // Rebuilding drops the device entries of rows from any earlier build.
            _rowDevices.Clear();
            _dataStreamSettingRows = new List<SettingRowModel>();
            _hardwareSettingRows = new List<SettingRowModel>();
            _motionSettingRows = new List<SettingRowModel>();
            _recordingSettingRows = new List<SettingRowModel>();
            // _cameraSettingRows refers to the same list as the stream rows, so changes through
            // one show through the other.
            _cameraSettingRows = _dataStreamSettingRows;

            foreach (var device in devices)
            {
                // A device with no stream list gives no stream rows; each stream gives one row per
                // setting type, e.g. 2 streams give 8 rows.
                foreach (var stream in device.StreamsAvailable ?? new List<DeviceStreamModel>())
                {
                    foreach (var type in StreamSettingTypes)
                    {
                        _dataStreamSettingRows.Add(NewRow(device, device.DeviceId, type, stream, CurrentValue(device, stream, type)));
                    }
                }
            }

            // One address row per distinct hardware id, built from the first device of that
            // hardware, whose id it takes as its own.
            foreach (var hardware in devices.GroupBy(d => d.HardwareId).Select(g => g.First()))
            {
                // NewRow fills the device's name and hardware id; the hardware name and server id
                // replace them for the address row.
                var row = NewRow(hardware, hardware.HardwareId, SettingType.Device, null, hardware.Uri.GetIpAddressFromUri());
                row.Name = hardware.HardwareName;
                row.ParentId = hardware.ServerId;
                _hardwareSettingRows.Add(row);
            }
        }

        /// <summary>
        /// Finds for every stream row the options its hardware's driver offers; the setting's id
        /// and default come from them. Only data is touched, so this may run off the UI thread.
        /// </summary>
        private void LoadSettings()
        {
            // Each stream row finds its hardware by ParentId (the hardware id) and its stream by
            // name; no match gives an empty option list.
            var hardware = _controller.Data.Sites[_siteId].Hardware;
            foreach (var row in _dataStreamSettingRows)
            {
                var stream = hardware.FirstOrDefault(h => h.Id == row.ParentId)?.Streams?.FirstOrDefault(s => s.Name == row.StreamName);
                row.Settings = Options(stream, row.SettingType);
                // The setting id and default come from the first option, so an empty list leaves
                // both null and SaveSettings reports that row as failed.
                row.SettingId = row.Settings.FirstOrDefault()?.Name;
                row.DefaultValue = row.Settings.FirstOrDefault()?.DefaultValue;
            }

            // All stream options go to GetSettingOptions together; a null answer becomes an empty
            // list, and the other tabs get empty definition lists.
            _streamSettingDefinitions = _controller.DeviceSettings.GetSettingOptions(_dataStreamSettingRows.SelectMany(r => r.Settings)) ?? new List<SettingDefinition>();
            _hardwareSettingDefinitions = new List<SettingDefinition>();
            _motionSettingDefinitions = new List<SettingDefinition>();
            _recordingSettingDefinitions = new List<SettingDefinition>();
            // The camera definitions refer to the same list as the stream definitions.
            _cameraSettingDefinitions = _streamSettingDefinitions;
        }

        private SettingRowModel NewRow(DeviceModel device, string id, SettingType type, DeviceStreamModel stream, string currentValue)
        {
            var row = new SettingRowModel
            {
                Id = id, Name = device.Name, StreamName = stream?.Name, StreamId = stream?.Hwid, CurrentValue = currentValue, SettingType = type,
                ParentId = device.HardwareId, RecordingServer = device.ServerName, Address = device.Uri.GetIpAddressFromUri(), Brand = device.Brand,
                Selectable = true, Settings = new List<SettingDefinition>()
            };
            _rowDevices[row] = device;
            return row;
        }

        /// <summary>
        /// Resolution prefers ResolutionValue over Resolution, and the streaming mode falls back to
        /// the device's own; stream must not be null here.
        /// </summary>
        private static string CurrentValue(DeviceModel device, DeviceStreamModel stream, SettingType type)
        {
            switch (type)
            {
                case SettingType.Codec: return stream.Codec;
                case SettingType.FPS: return stream.Fps;
                case SettingType.RESOLUTION: return stream.ResolutionValue ?? stream.Resolution;
                default: return stream.StreamingMode ?? device.StreamingMode;
            }
        }

        /// <summary>
        /// A null stream gives an empty list for every type; any type but Codec, FPS and RESOLUTION
        /// takes the streaming mode options.
        /// </summary>
        private static List<SettingDefinition> Options(StreamDefinition stream, SettingType type)
        {
            switch (type)
            {
                case SettingType.Codec: return stream?.CodecTypeList ?? new List<SettingDefinition>();
                case SettingType.FPS: return stream?.FpsList ?? new List<SettingDefinition>();
                case SettingType.RESOLUTION: return stream?.ResolutionTypeList ?? new List<SettingDefinition>();
                default: return stream?.StreamingModeList ?? new List<SettingDefinition>();
            }
        }

        #endregion

        #region Views

        /// <summary>
        /// Built anew on each call, in the same order as the tabs so an index matches the tab's
        /// index.
        /// </summary>
        private CustomDataGridView[] Grids => new[] { dgDataStreams, dgHardwareSettings, dgMotionSettings, dgRecordingSettings };

        /// <summary>
        /// All four lists must exist, i.e. SetDataGridSource must have run; the order is streams,
        /// hardware, motion, recording.
        /// </summary>
        private IEnumerable<SettingRowModel> AllRows() =>
            _dataStreamSettingRows.Concat(_hardwareSettingRows).Concat(_motionSettingRows).Concat(_recordingSettingRows);

        /// <summary>
        /// Binds the grid to the rows (grouped by device stream, or by hardware), fills
        /// the setting filter with the settings present (type None: all) and remembers the tab's
        /// controls as the selected ones.
        /// </summary>
        private void InitializeDataStreamsGrid(CustomDataGridView grid, List<SettingRowModel> rows, Label title, ComboBox selectAll,
            ComboBox filter, List<SettingDefinition> definitions, SettingType type)
        {
            // Stops the filter and cell handlers reacting while the grid is bound and the boxes
            // filled.
            _ignoreChanges = true;
            // The grids fill their place in the window: one sizing itself to its rows would lay
            // the whole window out again for every row.
            grid.AutoSize = dgOriginalSettings.AutoSize = false;
            // The Setting column is inserted once, at position 3, so rebinding never adds a second
            // one.
            if (grid.Columns["Setting"] == null)
            {
                grid.Columns.Insert(3, new DataGridViewTextBoxColumn { DataPropertyName = "Setting", Name = "Setting", ReadOnly = true, Width = 110 });
            }

            // The group label is "name - server" for address rows and "name - stream" for stream
            // rows, e.g. "Cam 1 - Stream 1".
            _views[grid] = rows.Select(r => new DeviceSettingRowModel(r, _rowDevices[r],
                r.SettingType == SettingType.Device ? $"{r.Name} - {r.RecordingServer}" : $"{r.Name} - {r.StreamName}")).ToList();
            grid.DataSource = _views[grid];

            // Type None keeps every kind present in the rows, in order of first appearance.
            var kinds = rows.Select(r => r.SettingType).Distinct().Where(k => type == SettingType.None || k == type);
            // The first entry's empty key stands for all settings; the others carry the enum name
            // as key, e.g. "FPS", with "Address" shown for Device.
            filter.DataSource = new[] { new KeyValuePair<string, string>("", "All settings") }
                .Concat(kinds.Select(k => new KeyValuePair<string, string>(k.ToString(), k == SettingType.Device ? "Address" : k.ToString()))).ToList();
            filter.DisplayMember = filter.ValueMember = "Value";
            // The value box shows each pair's key and returns its value, matching the (display
            // text, setting value) pairs FillValueOptions builds.
            selectAll.DisplayMember = "Key";
            selectAll.ValueMember = "Value";
            title.Text = $"{rows.Count} settings of {rows.Select(r => r.Id).Distinct().Count()} items";

            // The tab's controls must be selected first, as FillValueOptions reads them.
            SelectTab(grid, title, selectAll, filter);
            FillValueOptions();
            _ignoreChanges = false;
        }

        private void GroupDataGridView(CustomDataGridView grid, List<SettingRowModel> rows, Label title)
        {
            // Groups the grid's rows on its Group column, i.e. by the label each wrapper carries.
            ApplyGrouping(grid, grid.Columns["Group"].Index);
            title.Text = $"{rows.Count} settings of {rows.Select(r => r.Id).Distinct().Count()} items";
        }

        private void SelectTab(CustomDataGridView grid, Label title, ComboBox selectAll, ComboBox filter)
        {
            _selectedStreamDataGrid = grid;
            _selectedGridTitle = title;
            _selectedSelectAllComboBox = selectAll;
            _selectedFilterComboBox = filter;
        }

        private SettingType? SelectedKind(ComboBox filter)
        {
            // A missing item or the empty key means all settings (null); any other key is parsed
            // back to its enum value.
            var key = filter.SelectedItem is KeyValuePair<string, string> pair ? pair.Key : null;
            return string.IsNullOrEmpty(key) ? (SettingType?)null : (SettingType)System.Enum.Parse(typeof(SettingType), key);
        }

        private IEnumerable<DeviceSettingRowModel> Filtered(DataGridView grid)
        {
            // The setting filter applies only to the grid of the open tab; other grids show all
            // their rows.
            var kind = grid == _selectedStreamDataGrid ? SelectedKind(_selectedFilterComboBox) : null;
            return _views[grid].Where(v => kind == null || v.SettingType == kind);
        }

        /// <summary>The values offered for the selected setting: its options, else the values the rows hold.</summary>
        private void FillValueOptions()
        {
            // With "All settings" chosen the type is None and no options are offered, so Apply
            // then takes typed text.
            _selectedSettingType = SelectedKind(_selectedFilterComboBox) ?? SettingType.None;
            var rows = Filtered(_selectedStreamDataGrid).ToList();
            // Options are the driver's values (shown by display name, else by value), then the
            // rows' original values; empty values are dropped and duplicates merged keeping the
            // first, e.g. options "H264", "H265" and an original "H264" give two entries.
            var options = _selectedSettingType == SettingType.None ? new List<KeyValuePair<string, string>>()
                : rows.SelectMany(r => r.Row.Settings).Where(d => d.SettingValue != null)
                    .Select(d => new KeyValuePair<string, string>(d.DisplayName ?? d.SettingValue, d.SettingValue))
                    .Concat(rows.Select(r => new KeyValuePair<string, string>(r.OriginalValue, r.OriginalValue)))
                    .Where(p => !string.IsNullOrEmpty(p.Value)).GroupBy(p => p.Value).Select(g => g.First()).ToList();
            _selectedSelectAllComboBox.DataSource = options;
            // Nothing is preselected, so a value must be picked or typed.
            _selectedSelectAllComboBox.SelectedIndex = -1;
        }

        private void RefreshGrids()
        {
            // Repaints every built grid to show the new values.
            foreach (var grid in _views.Keys) grid.Invalidate();
            // The original-settings grid is rebuilt from the rows to reset, labelled e.g. "Cam 1 -
            // Stream 1 - FPS" or "Hw 1 - Address".
            dgOriginalSettings.DataSource = _settingsToReset.Select(r => new DeviceSettingRowModel(r, _rowDevices[r],
                $"{r.Name} - {(r.SettingType == SettingType.Device ? "Address" : r.StreamName + " - " + r.SettingType)}", true)).ToList();
            // A grouper already held in the grid's Tag is pointed at the new Group column;
            // otherwise grouping is applied afresh.
            if (dgOriginalSettings.Tag is DataGridViewGrouper grouper) grouper.SetGroupOn(dgOriginalSettings.Columns["Group"]);
            else ApplyGrouping(dgOriginalSettings);
            lblSettingsCount.Text = $"{_settingsToReset.Count} settings changed";
        }

        /// <summary>
        /// Keeps a changed row in the rows to reset and the dirty rows (in that order, as the Save
        /// button follows the first), and takes an unchanged one out of both.
        /// </summary>
        private void MarkChanged(SettingRowModel row)
        {
            // The Contains checks keep each row at most once in either list.
            if (row.IsDirty)
            {
                if (!_settingsToReset.Contains(row)) _settingsToReset.Add(row);
                if (!_dataDirtySettings.Contains(row)) _dataDirtySettings.Add(row);
            }
            else
            {
                _settingsToReset.Remove(row);
                _dataDirtySettings.Remove(row);
            }
        }

        /// <summary>
        /// Only ticked rows the filter shows count; ticked rows hidden by the filter are left out.
        /// </summary>
        private IEnumerable<DeviceSettingRowModel> SelectedRows() => Filtered(_selectedStreamDataGrid).Where(r => r.Row.Selected);

        #endregion

        #region Event Handlers

        private void TabControlSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and any other index fall to the Data Streams tab.
            switch (tabControlSettings.SelectedIndex)
            {
                case 1: ShowTab(dgHardwareSettings, _hardwareSettingRows, lblHardwareTitle, cbHardwareSelectionAll, cbHardwareSelectionFilter, _hardwareSettingDefinitions); break;
                case 2: ShowTab(dgMotionSettings, _motionSettingRows, lblMotionHeader, cbMotionSelectionAll, cbMotionSelectionFilter, _motionSettingDefinitions); break;
                case 3: ShowTab(dgRecordingSettings, _recordingSettingRows, lblRecordingHeader, cbRecordingSelectionAll, cbRecordingSelectionFilter, _recordingSettingDefinitions); break;
                default: ShowTab(dgDataStreams, _dataStreamSettingRows, lblStreamTitle, cbDataStreamSelectionAll, ddbDataStreamSelectionFilter, _streamSettingDefinitions); break;
            }
        }

        /// <summary>Builds a tab's grid the first time it is shown.</summary>
        private void ShowTab(CustomDataGridView grid, List<SettingRowModel> rows, Label title, ComboBox selectAll, ComboBox filter, List<SettingDefinition> definitions)
        {
            // Before the rows are built there is nothing to show.
            if (rows == null) return;
            // A built tab is only reselected, keeping its binding, filter and ticks.
            if (_views.ContainsKey(grid))
            {
                SelectTab(grid, title, selectAll, filter);
                return;
            }

            InitializeDataStreamsGrid(grid, rows, title, selectAll, filter, definitions, SettingType.None);
            GroupDataGridView(grid, rows, title);
        }

        private void SelectionFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts only to the open tab's filter and not during setup.
            if (_ignoreChanges || _selectedStreamDataGrid == null || sender != _selectedFilterComboBox) return;
            // The grid is rebound to a new filtered list, and its grouping is pointed at the new
            // Group column.
            _selectedStreamDataGrid.DataSource = Filtered(_selectedStreamDataGrid).ToList();
            (_selectedStreamDataGrid.Tag as DataGridViewGrouper)?.SetGroupOn(_selectedStreamDataGrid.Columns["Group"]);
            FillValueOptions();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // A picked option gives its value; otherwise the typed text is used.
            var value = _selectedSelectAllComboBox.SelectedItem is KeyValuePair<string, string> pair ? pair.Value : _selectedSelectAllComboBox.Text;
            var rows = SelectedRows().ToList();
            // Rejects an empty value, no ticked rows, or ticked rows of mixed types, e.g. FPS and
            // Codec rows ticked under "All settings".
            if (string.IsNullOrWhiteSpace(value) || !rows.Any() || rows.Select(r => r.SettingType).Distinct().Count() > 1)
            {
                lblSettingsCount.Text = "Choose a setting, tick its rows and enter a value.";
                return;
            }

            SetValue(rows, value.Trim());
        }

        private void TsmiSetMaxFps_Click(object sender, EventArgs e)
        {
            // Only ticked FPS rows take the number, e.g. 30 gives "30".
            SetValue(SelectedRows().Where(r => r.SettingType == SettingType.FPS), nupdDataStreamSelectionMaxFPS.Value.ToString());
        }

        private void TsmiSetHardwareAddress_Click(object sender, EventArgs e)
        {
            var rows = SelectedRows().Where(r => r.SettingType == SettingType.Device).ToList();
            // Exactly one address row must be ticked and the text must parse as an IP address;
            // IPAddress.TryParse also accepts IPv6 forms.
            if (rows.Count != 1 || !IPAddress.TryParse(tbSetHardwareAddress.Text.Trim(), out _))
            {
                lblSettingsCount.Text = "Tick one hardware and enter its new IP address.";
                return;
            }

            SetValue(rows, tbSetHardwareAddress.Text.Trim());
        }

        private void TsmiResetSelected_Click(object sender, EventArgs e)
        {
            // Each ticked row goes back to its original value in a call of its own, so the grids
            // refresh once per row.
            foreach (var row in SelectedRows()) SetValue(new[] { row }, row.OriginalValue);
        }

        private void TsmiResetAll_Click(object sender, EventArgs e)
        {
            // Resets every row of the open grid, whatever the filter or ticks.
            foreach (var row in _views[_selectedStreamDataGrid]) SetValue(new[] { row }, row.OriginalValue);
        }

        private void BtnResetAll_Click(object sender, EventArgs e)
        {
            // A copy is walked because MarkChanged removes rows from _settingsToReset; rows of
            // every tab are reset.
            foreach (var row in _settingsToReset.ToList())
            {
                row.UpdatedValue = null;
                row.IsDirty = false;
                MarkChanged(row);
            }

            RefreshGrids();
        }

        private void LinkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => SelectRows(true);

        private void LinkSelectNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => SelectRows(false);

        private void SelectRows(bool selected)
        {
            // Only rows the filter shows are ticked or unticked; the grid is then repainted as
            // only the model changed.
            foreach (var row in Filtered(_selectedStreamDataGrid)) row.Row.Selected = selected;
            _selectedStreamDataGrid.Invalidate();
        }

        private void LinkExpandAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => (_selectedStreamDataGrid?.Tag as DataGridViewGrouper)?.ExpandAll();

        private void LinkCollapseAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) => (_selectedStreamDataGrid?.Tag as DataGridViewGrouper)?.CollapseAll();

        private void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = (DataGridView)sender;
            // A check box edit is committed at once, so CellValueChanged fires on the click rather
            // than on leaving the cell.
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header cells, changes during setup and grids that were never built.
            if (_ignoreChanges || e.RowIndex < 0 || !_views.ContainsKey((DataGridView)sender)) return;
            if (((DataGridView)sender).Rows[e.RowIndex].DataBoundItem is DeviceSettingRowModel row)
            {
                MarkChanged(row.Row);
                RefreshGrids();
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Save and Close are disabled while the worker runs; Close comes back when it ends,
            // Save only after an error.
            btnSave.Enabled = btnCancel.Enabled = false;
            Cursor = Cursors.WaitCursor;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            // SaveSettings runs on the worker thread, and any text it reports as progress is shown
            // in the count label.
            worker.DoWork += (s, args) => args.Result = SaveSettings(worker);
            worker.ProgressChanged += (s, args) => lblSettingsCount.Text = args.UserState as string;
            // On error the fault is logged and shown and Save is enabled again; on success Result
            // is set and the dialog closes with OK, which ShowSettings returns.
            worker.RunWorkerCompleted += (s, args) =>
            {
                Cursor = Cursors.Default;
                btnCancel.Enabled = true;
                if (args.Error != null)
                {
                    Logger.Error(args.Error);
                    lblSettingsCount.Text = args.Error.Message;
                    btnSave.Enabled = true;
                    return;
                }

                Result = (ResultModel)args.Result;
                DialogResult = DialogResult.OK;
                Close();
            };
            worker.RunWorkerAsync();
        }

        private void BtnExportSettings_Click(object sender, EventArgs e)
        {
            // The default file name carries the current time in the form yyyyMMdd_HHmmss.
            using (var dialog = new SaveFileDialog { Filter = "Excel files (*.xlsx)|*.xlsx", FileName = "DeviceSettings_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                // A failed export is logged and shown in a message box, and the form stays open.
                try
                {
                    ExportSettings(dialog.FileName);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
    }
}
