/*
 * Builds and filters the settings grid and applies chosen setting values to devices on the form.
 * ReloadGridData picks rows either by the selected stream or by the devices behind the checked
 * rows, narrows them further, then sorts and rebinds the grid. Selection state lives both on each
 * SettingRowModel.Selected and in _selectedRows, and rows folded inside collapsed GroupRow entries
 * are included by reading each group's _rows field. The four setting combo boxes route through
 * ExecuteSetting, which gets devices from FetchSelectedRowDeviceGroups, then rows from
 * ExtractDictionary, before running the setting.
 */
using TaltaVo.API.Client.Hardware;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers;
using ManagementToolbox.Extensions;
using ManagementToolbox.Models;
using ManagementToolbox.Properties;
using Subro.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using IdleManager = ManagementToolbox.Core.Global.IdleManager;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Views
{
    public partial class DeviceSettingsForm : Form
    {
        #region Ui Events

        /// <summary>
        /// Rebuilds the grid contents for the current stream choice and setting type, then updates
        /// the status label and per-row setting values.
        /// </summary>
        private void ReloadGridData()
        {
            DeviceStreamModel streamData = GetSelectedStreamData();
            SettingDefinition definition = GetActiveDefinition();

            // 加载设定项
            IEnumerable<SettingRowModel> settingRows;

            // With a stream chosen, rows come from _originalData by tag; otherwise they come from
            // the rows currently bound to the grid for the devices of the checked rows.
            if (streamData != null)
            {
                // The comparison is case-sensitive, so only the exact name "All" selects every row
                // carrying any input tag.
                bool isAllStreams = streamData.Name.Equals("All");
                settingRows = isAllStreams
                    ? _originalData.Where(row => row.Tags.Intersect(StreamHelper.InputTags).Any())
                    : _originalData.Where(row => row.Tags.Contains(streamData.Name));
            }
            else
            {
                IEnumerable<HardwareModel> deviceIds = FetchSelectedRowDeviceGroups(_type);
                Dictionary<HardwareModel, List<SettingRowModel>> devices = ExtractDictionary(deviceIds, _type, false);
                // ExtractDictionary adds one key per device even when its list is empty, so this
                // return only happens when no checked row of this type maps to a known device,
                // leaving the grid as it was.
                if (!devices.Values.Any())
                {
                    return;
                }

                settingRows = devices.SelectMany(pair => pair.Value);
            }

            // 流（街道）的设置需要根据设置项的类型动态调整
            bool isStreamType = false;

            // A null definition counts as a stream type, which is always the case for Record2
            // because GetActiveDefinition has no branch for it.
            string flagName = definition != null ? definition.DisplayName : string.Empty;
            if (definition == null || (flagName.Equals("街道") || flagName.Equals("输入流") || flagName.Equals("输出流")))
            {
                isStreamType = true;
            }

            // streamData is dereferenced here, so for any type other than Record2 this filter only
            // runs when a stream is selected.
            if (_type != SettingType.Record2 && streamData != null)
            {
                // Hwid holds comma-separated IDs, so "12,15" becomes ["12","15"] and a row with
                // DeviceId 15 is kept because the match is made on its string form.
                List<string> hwids = streamData.Hwid.Split(',').ToList();
                if (isStreamType)
                {
                    settingRows = settingRows.Where(row => row.Tags.Intersect(StreamHelper.InputTags).Any());
                }
                else
                {
                    settingRows = settingRows.Where(row => row.DeviceId.HasValue && hwids.Contains(row.DeviceId.Value.ToString()));
                }
            }

            // Materialising here runs the deferred Where chains once, so the count and the grid
            // see the same rows.
            var finalData = settingRows.ToList();

            // 更新计数
            int matchedCount = finalData.Count();
            int totalRows = _originalData.Count;
            string plural = totalRows == 1 ? "" : "s";
            // The plural follows the total, not the match: 3 of 10 gives "3 of 10 settings
            // available", while 1 of 1 gives "1 setting".
            _statusLabel.Text = matchedCount < totalRows ? $"{matchedCount} of {totalRows} setting{plural} available" : $"{totalRows} setting{plural}";

            // 更新网格数据源
            _grid.SuspendLayout();
            // Rows are ordered by Category, then by DisplayName using ordinal comparison, so
            // uppercase names sort before lowercase ones.
            _grid.DataSource = new List<SettingRowModel>(finalData.ToList().OrderBy(r => r.Category).ThenBy(r => r.DisplayName, StringComparer.Ordinal).ToList());

            // Called after the new DataSource is set so that it works on the freshly bound rows.
            DisplaySelectedSettingValueInGrid(_grid, 1);

            _grid.Refresh();
            _grid.ResumeLayout();
        }

        /// <summary>
        /// Only Record, MotionDetection and Location have a combo box here; any other type yields
        /// null.
        /// </summary>
        private SettingDefinition GetActiveDefinition()
        {
            switch (_type)
            {
                case SettingType.Record:
                    return _recordComboBox.SelectedItem as SettingDefinition;
                case SettingType.MotionDetection:
                    return _motionDetectionComboBox.SelectedItem as SettingDefinition;
                case SettingType.Location:
                    return _locationComboBox.SelectedItem as SettingDefinition;
                default:
                    return null;
            }
        }

        private DeviceStreamModel GetSelectedStreamData()
        {
            return _selectStreamComboBox.SelectedItem as DeviceStreamModel;
        }

        /// <summary>
        /// Resets the stream filter and shows every row that has an input tag, unsorted, in a
        /// BindingList.
        /// </summary>
        private void StreamComboBox_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // With nothing selected there is no filter to clear, so only the wait cursor is
            // undone.
            if (_selectStreamComboBox.SelectedIndex == -1)
            {
                Cursor = Cursors.Default;
                return;
            }

            // The flag stays set across the index reset and the rebind, so handlers that check
            // _pauseStreamEventHandler can tell this reset apart from a user's choice.
            _pauseStreamEventHandler = true;

            // Clear any input filter
            _selectStreamComboBox.SelectedIndex = -1;

            var streamSettingRows = _originalData.Where(x => x.Tags.Intersect(StreamHelper.InputTags).Any()).ToList();
            _grid.SuspendLayout();

            _grid.DataSource = new BindingList<SettingRowModel>(streamSettingRows);

            #region 重新刷新数据源

            int matchedCount = streamSettingRows.Count;
            int totalRows = _originalData.Count;
            string plural = totalRows == 1 ? "" : "s";
            _statusLabel.Text = matchedCount < totalRows ? $"{matchedCount} of {totalRows} setting{plural} available" : $"{totalRows} setting{plural}";

            DisplaySelectedSettingValueInGrid(_grid, 1);

            _grid.Refresh();
            _grid.ResumeLayout();

            #endregion 重新刷新数据源

            _pauseStreamEventHandler = false;

            // Blocks the calling thread for half a second before the wait cursor is removed.
            Task.Delay(500).Wait();

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// ClearSelectedRows runs first so that SelectHelper refills _selectedRows from an empty
        /// start; the suspend flag covers both calls.
        /// </summary>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            _suspendSelectionEventHandler = true;

            ClearSelectedRows();
            SelectHelper(true);

            _suspendSelectionEventHandler = false;
        }

        private void UnselectAllButton_Click(object sender, EventArgs e)
        {
            _suspendSelectionEventHandler = true;

            ClearSelectedRows();
            SelectHelper(false);

            _suspendSelectionEventHandler = false;
        }

        /// <summary>
        /// The grouper is kept in the grid's Tag; without one, expand and collapse do nothing.
        /// </summary>
        private void ExpandAll_Click(object sender, EventArgs e)
        {
            var grouper = _grid.Tag as DataGridViewGrouper;

            if (grouper != null)
            {
                grouper.ExpandAll();
            }
        }

        private void CollapseAll_Click(object sender, EventArgs e)
        {
            var grouper = _grid.Tag as DataGridViewGrouper;

            if (grouper != null)
            {
                grouper.CollapseAll();
            }
        }

        /// <summary>
        /// Sets Selected on every setting row, including rows inside collapsed groups, and adds
        /// them to _selectedRows only when selecting.
        /// </summary>
        private void SelectHelper(bool isSelect)
        {
            foreach (DataGridViewRow row in _grid.Rows)
            {
                var group = row.DataBoundItem as GroupRow;

                // Collapsed groups keep their members out of _grid.Rows, so they are reached
                // through the group's _rows field.
                if (group != null && group.Collapsed)
                {
                    // get all hidden rows
                    var hiddenRows = PropertyHelper.GetPrivateFieldValue<List<object>>(group, "_rows");

                    foreach (var r in hiddenRows)
                    {
                        var rowModel = r as SettingRowModel;
                        if (rowModel != null)
                        {
                            rowModel.Selected = isSelect;
                            if (isSelect)
                            {
                                _selectedRows.Add(rowModel);
                            }
                        }
                    }
                }

                var hiddenRow = row.DataBoundItem as SettingRowModel;
                if (hiddenRow != null)
                {
                    hiddenRow.Selected = isSelect;
                    if (isSelect)
                    {
                        _selectedRows.Add(hiddenRow);
                    }
                }
            }
            // Refresh redraws the checkboxes, since the models change without going through the
            // grid.
            _grid.Refresh();
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            var row = _grid.Rows[e.RowIndex];

            // Only the checkbox column at index 0 on a data row toggles selection; header rows and
            // group rows are ignored.
            if (row.DataBoundItem is GroupRow || e.ColumnIndex > 0)
            {
                return;
            }

            var data = row.DataBoundItem as SettingRowModel;
            if (data == null)
            {
                return;
            }

            var cell = row.Cells[0] as DataGridViewCheckBoxCell;
            if (cell != null)
            {
                // The new state is the inverse of the value the cell showed before the click; for
                // example, a cell showing "False" makes Selected true.
                data.Selected = !bool.Parse(cell.Value.ToString());
            }

            UpdateSelectedRowsHelper(data, data.Selected);
        }

        private void RecordComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedSetting = _recordComboBox.SelectedItem as SettingDefinition;

            ExecuteSetting(selectedSetting);
        }

        private void Record2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedSetting = _record2ComboBox.SelectedItem as SettingDefinition;

            ExecuteSetting(selectedSetting, true);
        }

        private void MotionDetectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedSetting = _motionDetectionComboBox.SelectedItem as SettingDefinition;

            ExecuteSetting(selectedSetting);
        }

        private void LocationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedSetting = _locationComboBox.SelectedItem as SettingDefinition;

            ExecuteSetting(selectedSetting);
        }

        /// <summary>
        /// Runs the chosen setting on the checked rows of the current type; a result dialog is
        /// shown only when allowExecute is set, which only the Record2 box does.
        /// </summary>
        private void ExecuteSetting(SettingDefinition selectedSetting, bool allowExecute = false)
        {
            IEnumerable<HardwareModel> deviceIds = FetchSelectedRowDeviceGroups(_type);

            // Dictionary: deviceId -> List<SettingRowModel>  设备ID对应的所有选定行的列表
            Dictionary<HardwareModel, List<SettingRowModel>> devices = ExtractDictionary(deviceIds, _type);

            // 执行选择结果
            ResultModel results = ExecuteSettingByDeviceIdsAsync(selectedSetting, devices, _type);

            if (allowExecute)
            {
                // The dialog appears whenever Results has any entry, and its count comes from
                // TotalFailed.
                if (results.Results.Any())
                {
                    string selectKey;
                    if (_type == SettingType.Record2)
                    {
                        // For RecordPassword, the text in recordPwdTextBox is shown as the key
                        // instead of the setting's display name.
                        if (selectedSetting.Name.Equals("RecordPassword"))
                        {
                            selectKey = recordPwdTextBox.Text;
                        }
                        else
                        {
                            selectKey = selectedSetting.DisplayName;
                        }
                    }
                    else
                    {
                        selectKey = selectedSetting.DisplayName;
                    }

                    string plural = results.TotalFailed == 1 ? "" : "s";
                    var result = Notification.ShowDialog(this, "执行错误", $"{results.TotalFailed} entry{plural} failed to set Value for selected setting '{selectKey}'.", Enum.NotificationType.MessageInformation);
                }
            }
        }

        /// <summary>
        /// Both queries are deferred, so _selectedRows is read when the caller enumerates the
        /// result, not when this method returns.
        /// </summary>
        private IEnumerable<HardwareModel> FetchSelectedRowDeviceGroups(SettingType type)
        {
            // Only selected rows whose Tag equals the type's enum name count, and each device ID
            // is listed once.
            var deviceIds = _selectedRows
                                .Where(r => r.Tag == type.ToString())
                                .Select(r => r.DeviceIds)
                                .Distinct();

            return _devices.Where(d => deviceIds.Contains(d.Id));
        }

        /// <summary>
        /// Maps each device to its grid rows of the given type; with onlyChecked false every bound
        /// row qualifies, otherwise only rows with Selected set.
        /// </summary>
        private Dictionary<HardwareModel, List<SettingRowModel>> ExtractDictionary(
            IEnumerable<HardwareModel> deviceIds, SettingType type, bool onlyChecked = true)
        {
            var result = new Dictionary<HardwareModel, List<SettingRowModel>>();

            foreach (var deviceId in deviceIds)
            {
                var rowDataModels = new List<SettingRowModel>();

                // get rows from viewable area
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    var group = row.DataBoundItem as GroupRow;
                    if (group != null && group.Collapsed)
                    {
                        // get all hidden rows
                        var hiddenRows = PropertyHelper.GetPrivateFieldValue<List<object>>(group, "_rows");

                        foreach (var r in hiddenRows)
                        {
                            var rd = r as SettingRowModel;
                            if (rd != null)
                            {
                                if (!onlyChecked)
                                {
                                    rowDataModels.Add(rd);
                                }
                                else
                                {
                                    if (rd.Selected)
                                    {
                                        rowDataModels.Add(rd);
                                    }
                                }
                            }
                        }
                    }

                    var data = row.DataBoundItem as SettingRowModel;
                    if (data != null)
                    {
                        if (!onlyChecked)
                        {
                            rowDataModels.Add(data);
                        }
                        else
                        {
                            if (data.Selected)
                            {
                                rowDataModels.Add(data);
                            }
                        }
                    }
                }

                // 跟据设备ID过滤.
                var filterRows = rowDataModels.Where(r => r.DeviceIds == deviceId.Id && r.Tag == type.ToString());

                // Add throws on a repeated key, so deviceIds must not list the same HardwareModel
                // twice.
                result.Add(deviceId, filterRows.ToList());
            }

            return result;
        }

        #endregion Ui Events
    }
}
