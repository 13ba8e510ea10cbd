/*
 * Builds a Windows Forms dialog that shows device settings in tabbed grids, where each row has a
 * selection checkbox and rows can be grouped under styled header rows. The constructor creates the
 * two observable collections, hooks the Save button's enabled state to one of them and adds fixed
 * column layouts to the designer-created grids. Callers then pass the devices, site id and
 * controller to InitializeData, which binds and loads the data. InitializeViews then builds and
 * groups the data-streams grid from the rows and definitions held in fields, and sets up the combo
 * box bindings and tooltips. The _ignoreChanges flag is set in InitializeData and cleared only
 * when InitializeViews finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Models;
using log4net;
using Subro.Controls;

namespace ManagementToolbox.Views
{
    public partial class DeviceSettingsForm : Form
    {
        /// <summary>
        /// The logger is named after the declaring type, which is resolved once when the class is
        /// first used.
        /// </summary>
        protected static readonly ILog Logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Matches any single character that is not a lowercase x, a digit or a dot; for "1.2x-3"
        /// only the '-' matches.
        /// </summary>
        private const string InvalidCharactersPattern = @"[^x0-9.]";

        private IEnumerable<DeviceModel> _data;
        private List<SettingRowModel> _cameraSettingRows;
        private List<SettingRowModel> _dataStreamSettingRows;
        private List<SettingRowModel> _recordingSettingRows;
        private List<SettingRowModel> _hardwareSettingRows;
        private List<SettingRowModel> _motionSettingRows;
        private List<HardwareModel> _connectedHardware;
        /// <summary>
        /// Observable so that the constructor's CollectionChanged handler can re-evaluate the Save
        /// button whenever rows are added or removed.
        /// </summary>
        private ObservableCollection<SettingRowModel> _dataDirtySettings;
        private ObservableCollection<SettingRowModel> _settingsToReset;
        private List<SettingDefinition> _streamSettingDefinitions;
        private List<SettingDefinition> _cameraSettingDefinitions;
        private List<SettingDefinition> _recordingSettingDefinitions;
        private List<SettingDefinition> _hardwareSettingDefinitions;
        private List<SettingDefinition> _motionSettingDefinitions;
        private List<DeviceStreamModel> _dataStreamSelection;
        private List<SettingUpdateRowModel> _dataUpdatedSettings;
        /// <summary>
        /// The per-tab fields prefixed with _selected hold the grid, title label and combo boxes of
        /// the tab currently in use, so shared handlers can act on one tab at a time.
        /// </summary>
        private SettingType _selectedSettingType;
        private CustomDataGridView _selectedStreamDataGrid;
        private Label _selectedGridTitle;
        private ComboBox _selectedSelectAllComboBox;
        private ComboBox _selectedFilterComboBox;
        /// <summary>
        /// Held true from InitializeData until the end of InitializeViews, so that setup work is
        /// bracketed by the flag.
        /// </summary>
        private bool _ignoreChanges;
        private bool _updateInProgress;
        /// <summary>
        /// Starts at zero in the constructor; it counts devices as they are handled.
        /// </summary>
        private int _processedDeviceCount;
        private Guid _siteId;
        private IHardwareSettingsDialogController _controller;
        /// <summary>
        /// Public field that callers can read after the dialog closes.
        /// </summary>
        public ResultModel Result;

        private IContainer components;
        private Panel panelMain;
        private Panel panelContent;
        private TabControl tabControlSettings;
        private TabPage tabPageDataStreams;
        private TabPage tabPageHardwareSettings;
        private TabPage tabPageMotionSettings;
        private TabPage tabPageRecordingSettings;
        private Panel panelButtons;
        private Button btnSave;
        private Button btnCancel;
        private Button btnResetAll;
        private CustomDataGridView dgDataStreams;
        private ComboBox cbDataStreamSelectionAll;
        private Label lblDataStreamSelectionAll;
        private ComboBox ddbDataStreamSelectionFilter;
        private Label lblDataStreamSelectionFilter;
        private Label lblHardwareTitle;
        private ComboBox cbHardwareSelectionAll;
        private Label lblHardwareSelectionAll;
        private CustomDataGridView dgHardwareSettings;
        private ComboBox cbHardwareSelectionFilter;
        private Label lblHardwareSelectionFilter;
        private ComboBox cbMotionSelectionAll;
        private Label lblMotionSelectionAll;
        private CustomDataGridView dgMotionSettings;
        private ComboBox cbMotionSelectionFilter;
        private Label lblMotionSelectionFilter;
        private ComboBox cbRecordingSelectionAll;
        private Label lblRecordingSelectionAll;
        private CustomDataGridView dgRecordingSettings;
        private DropDownButton ddbDataStreamsSetValue;
        private ContextMenuStrip cmsSetValue;
        private ToolStripMenuItem tsmiSetHardwareAddress;
        private ToolStripMenuItem tsmiSetMaxFps;
        private TextBox tbSetHardwareAddress;
        private DropDownButton ddbHardwareSetValue;
        private DropDownButton ddbMotionSetValue;
        private DropDownButton ddbRecordingSetValue;
        private Button btnDataStreamsApply;
        private Button btnHardwareApply;
        private Button btnMotionApply;
        private Button btnRecordingApply;
        private DropDownButton ddbDataStreamsReset;
        private ContextMenuStrip cmsReset;
        private ToolStripMenuItem tsmiResetSelected;
        private ToolStripMenuItem tsmiResetAll;
        private DropDownButton ddbHardwareReset;
        private DropDownButton ddbMotionReset;
        private DropDownButton ddbRecordingReset;
        private ToolTip toolTipSetValue;
        private ToolTip toolTipReset;
        private ToolTip toolTipInfo;
        private FlowLayoutPanel flowLayoutPanelFilters;
        private ComboBox cbRecordingSelectionFilter;
        private Label lblStreamTitle;
        private Panel panelHeader;
        private Panel panelDataStreamsHeader;
        private Label lblDataStreamsHeader;
        private Panel panelHardwareHeader;
        private Label lblHardwareHeader;
        private Panel panelMotionHeader;
        private Label lblMotionHeader;
        private Panel panelRecordingHeader;
        private Label lblRecordingHeader;
        private CustomDataGridView dgOriginalSettings;
        private Label lblOriginalSettings;
        private Panel panelLinks;
        private LinkLabel linkSelectAll;
        private LinkLabel linkSelectNone;
        private LinkLabel linkExpandAll;
        private LinkLabel linkCollapseAll;
        private FlowLayoutPanel flowLayoutPanelValues;
        private NumericUpDown nupdDataStreamSelectionMaxFPS;
        private NumericUpDown nupdDataStreamSelectionMaxPolledFps;
        private Panel panelStatus;
        private Label lblSettingsCount;
        private Label lblSettingsTitle;

        public DeviceSettingsForm()
        {
            // Must run first, because the lines below use btnSave and the grids that it creates.
            InitializeComponent();
            _dataDirtySettings = new ObservableCollection<SettingRowModel>();
            _settingsToReset = new ObservableCollection<SettingRowModel>();
            // Save is re-evaluated each time the collection changes; with an empty collection at
            // startup the button keeps its designer state until the first change.
            _dataDirtySettings.CollectionChanged +=
                (sender, args) =>
                {
                    var dirtyCount = _settingsToReset.Count;
                    btnSave.Enabled = dirtyCount > 0;
                };
            _connectedHardware = new List<HardwareModel>();
            _processedDeviceCount = 0;
            // Runs after InitializeComponent so that the columns are added to grids that already
            // exist, and only once, because each call appends another full set of columns.
            InitializeStyling();
        }

        public void InitializeData(
            Guid siteId,
            IHardwareSettingsDialogController controller,
            IEnumerable<DeviceModel> devices)
        {
            // A null device list is rejected before any field is changed, so the form is never
            // left half initialised.
            _data = devices ?? throw new ArgumentNullException();
            _siteId = siteId;
            _controller = controller;
            // Set before binding and loading so that grid events raised while the data source
            // changes find the flag already on; InitializeViews turns it off again.
            _ignoreChanges = true;

            SetDataGridSource(_data);
            LoadSettings();
        }

        /// <summary>
        /// Reads _dataStreamSettingRows and _streamSettingDefinitions, so those fields must be
        /// filled, normally through InitializeData, before this is called.
        /// </summary>
        public void InitializeViews()
        {
            _ignoreChanges = true;
            // The wait cursor covers grid building and grouping, which can take a while for many
            // rows; the default cursor comes back once the setup steps below have run.
            Cursor = Cursors.WaitCursor;
            // Only the data-streams grid is built here, with SettingType.None as its setting type.
            InitializeDataStreamsGrid(dgDataStreams, _dataStreamSettingRows, lblStreamTitle, cbDataStreamSelectionAll, ddbDataStreamSelectionFilter, 
                _streamSettingDefinitions, SettingType.None);

            GroupDataGridView(dgDataStreams, _dataStreamSettingRows, lblStreamTitle);

            // Chained assignment gives all four filter combo boxes the same member name, so each
            // shows and returns the Value property of its items.
            ddbDataStreamSelectionFilter.DisplayMember =
            cbRecordingSelectionFilter.DisplayMember =
            cbHardwareSelectionFilter.DisplayMember =
            cbMotionSelectionFilter.DisplayMember = "Value";

            ddbDataStreamSelectionFilter.ValueMember =
            cbRecordingSelectionFilter.ValueMember =
            cbHardwareSelectionFilter.ValueMember =
            cbMotionSelectionFilter.ValueMember = "Value";

            // The select-all combo boxes get only a ValueMember, so the text they display comes
            // from the items themselves.
            cbDataStreamSelectionAll.ValueMember =
            cbHardwareSelectionAll.ValueMember =
            cbMotionSelectionAll.ValueMember =
            cbRecordingSelectionAll.ValueMember = "Value";

            InitializeToolTips();
            Cursor = Cursors.Default;
            // Cleared last, after every grid and combo box has been set up.
            _ignoreChanges = false;
        }

        /// <summary>
        /// Gives the four tab grids the editable layout with a checkbox column and the
        /// original-settings grid its separate layout, then attaches one shared error handler to
        /// all five grids.
        /// </summary>
        private void InitializeStyling()
        {
            ApplyDefaultSetting(dgDataStreams);
            ApplyDefaultSetting(dgHardwareSettings);
            ApplyDefaultSetting(dgMotionSettings);
            ApplyDefaultSetting(dgRecordingSettings);
            ApplyDataGridRowOddEvenBackcolor(dgOriginalSettings);

            dgDataStreams.DataError += DataGrid_DataError;
            dgHardwareSettings.DataError += DataGrid_DataError;
            dgMotionSettings.DataError += DataGrid_DataError;
            dgRecordingSettings.DataError += DataGrid_DataError;
            dgOriginalSettings.DataError += DataGrid_DataError;
        }

        /// <summary>
        /// Having any DataError handler attached stops DataGridView from showing its own error
        /// dialog, so a bad cell value is only logged and the user is not interrupted.
        /// </summary>
        private void DataGrid_DataError(
            object sender,
            DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e);
        }

        /// <summary>
        /// The four set-value buttons share one text and the four reset buttons share another, so
        /// every tab has the same hints.
        /// </summary>
        private void InitializeToolTips()
        {
            var setValueToolTip = "Set value for the selected rows";
            var resetToolTip = "Reset the selected rows to their original value";

            toolTipSetValue.SetToolTip(ddbDataStreamsSetValue, setValueToolTip);
            toolTipSetValue.SetToolTip(ddbHardwareSetValue, setValueToolTip);
            toolTipSetValue.SetToolTip(ddbMotionSetValue, setValueToolTip);
            toolTipSetValue.SetToolTip(ddbRecordingSetValue, setValueToolTip);
            toolTipReset.SetToolTip(ddbHardwareReset, resetToolTip);
            toolTipReset.SetToolTip(ddbMotionReset, resetToolTip);
            toolTipReset.SetToolTip(ddbRecordingReset, resetToolTip);
            toolTipReset.SetToolTip(ddbDataStreamsReset, resetToolTip);
        }

        /// <summary>
        /// Column order matters because widths and grouping use indexes: 0 checkbox, 1 Id, 2 Group,
        /// 3 Value, 4 OriginalValue, 5 Firmware, 6 Address.
        /// </summary>
        private void ApplyDefaultSetting(CustomDataGridView dataGridView)
        {
            // Turning off auto generation limits the grid to the columns added below, even when
            // the bound objects have more properties.
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AutoSize = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.AllowUserToResizeRows = false;

            // The checkbox maps the strings "True" and "False", so the bound SelectedDataStream
            // value is compared as text rather than as a bool.
            dataGridView.Columns.Add(new DataGridViewCheckBoxColumn
            {
                DataPropertyName = "SelectedDataStream",
                Name = "",
                TrueValue = "True",
                FalseValue = "False",
                Resizable = DataGridViewTriState.False
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Id",
                Name = "Id",
                Visible = false
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Group",
                Name = "Group",
                Visible = false
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Value",
                Name = "Value"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "OriginalValue",
                Name = "OriginalValue"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "FirmwareVersion",
                Name = "Firmware"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "HardwareAddress",
                Name = "Address"
            });

            // Fill mode stretches the columns across the whole grid width, so the widths below are
            // set on top of that stretching.
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridView.Columns[0].Width = 60;
            dataGridView.Columns[3].Width = 400;
            dataGridView.Columns[4].Width = 100;
            dataGridView.Columns[5].Width = 120;
        }

        /// <summary>
        /// Uses a different column order from the editable grids, with no checkbox: 0 Id, 1 Group,
        /// 2 Value, 3 CardDriver, 4 ModelName, 5 Firmware, 6 Default.
        /// </summary>
        private void ApplyDataGridRowOddEvenBackcolor(CustomDataGridView dataGridView)
        {
            dataGridView.AutoGenerateColumns = false;
            dataGridView.AutoSize = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.AllowUserToResizeRows = false;

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Id",
                Name = "Id",
                Visible = false
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Group",
                Name = "Group",
                Visible = false
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Value",
                Name = "Value"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "CardDriver",
                Name = "CardDriver"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "ModelName",
                Name = "ModelName"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Firmware",
                Name = "Firmware"
            });

            dataGridView.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = "DefaultValue",
                Name = "Default"
            });

            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridView.Columns[0].Width = 60;
            dataGridView.Columns[2].Width = 400;
            dataGridView.Columns[3].Width = 90;
            dataGridView.Columns[4].Width = 90;
            dataGridView.Columns[5].Width = 90;
        }

        /// <summary>
        /// Each call creates a new grouper for the grid and keeps it in the grid's Tag, so later
        /// code can get it back from the grid itself.
        /// </summary>
        private void ApplyGrouping(
            DataGridView dataGridView,
            int columnIndex = 1)
        {
            var grouper = new DataGridViewGrouper(dataGridView);
            grouper.Options.ShowGroupName = false;
            grouper.Options.SelectRowsOnDoubleClick = false;
            // No group sort order keeps the groups in the order of the bound rows.
            grouper.Options.GroupSortOrder = System.Windows.Forms.SortOrder.None;
            grouper.Options.ShowCount = false;
            // Groups are made from the values of the chosen column, and StartCollapsed false shows
            // every group expanded.
            grouper.SetGroupOn(dataGridView.Columns[columnIndex]);
            grouper.Options.StartCollapsed = false;
            grouper.DisplayGroup += Grouper_DisplayGroup;
            dataGridView.Tag = grouper;
            // The group column is hidden because its value already decides which header a row
            // falls under.
            dataGridView.Columns[columnIndex].Visible = false;
            // Refresh redraws the grid so the group headers appear straight away.
            dataGridView.Refresh();
        }

        /// <summary>
        /// Styles every group header row the same way: white background, black text and a bold 8.25
        /// point font.
        /// </summary>
        private void Grouper_DisplayGroup(
            object sender,
            GroupDisplayEventArgs e)
        {
            e.BackColor = Color.White;
            e.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            e.ForeColor = Color.Black;
        }
    }
}
