/*
 * Collects camera report filter settings from the screen into one CameraReportOptions object.
 * Those settings are scope (recording servers or device groups), device types, hardware and device
 * status, a modified-date range, stream, codec and resolution filters, and include options. The
 * export then generates the report on a BackgroundWorker and saves the returned XLWorkbook as an
 * .xlsx file. The constructor only sets option defaults. Initialize(siteId, controller) must run
 * before the dropdowns are usable, because the loaders read the controller's site data.
 * BuildSearchConditionFromUI copies control state into the shared _device field on the UI thread,
 * and that same object is handed to the worker. Reset, ReloadData and ResetSettings return
 * controls and options to their starting state.
 */
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using ClosedXML.Excel;
using log4net;
using ManagementToolbox.Controllers.Report;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Report;
using ManagementToolbox.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.App
{
    public partial class CameraReport : UserControl
    {
        /// <summary>
        /// The single options object that defaults, date handlers and BuildSearchConditionFromUI
        /// all write to. ResetSettings replaces it, while Reset only clears some of its lists.
        /// </summary>
        private CameraReportOptions _device;
        /// <summary>
        /// Set true only after Initialize(siteId, controller) finishes all loading, and set false
        /// again by Reset.
        /// </summary>
        private bool _formLoaded;
        /// <summary>
        /// The device groups chosen in DeviceGroupDialog. It is passed into the dialog when it
        /// opens, replaced on OK, and copied by reference into the options on export.
        /// </summary>
        private List<DeviceGroupModel> _deviceGroups;
        protected static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Placeholder texts: ServersAll labels the device group textbox when the dialog returns no
        /// groups, and DeviceGroupsAll is the placeholder passed for the recorder dropdown.
        /// </summary>
        private const string ServersAll = "All Recording Servers";
        private const string DeviceGroupsAll = "All Device Groups";
        private const string DeviceTypesAll = "All Device Types";
        /// <summary>
        /// Supplies site data (Data.Sites), the node set for the device group dialog, and the
        /// Report service that builds the workbook.
        /// </summary>
        private ICameraReportController _cameraReportController;

        /// <summary>
        /// Site ID
        /// </summary>
        private Guid _siteId;
        /// <summary>
        /// Indicate that the control has loaded.
        /// </summary>
        public bool HasLoaded;

        /// <summary>
        /// Container for designer-created components; Dispose releases it together with the
        /// control.
        /// </summary>
        private IContainer components;
        private Button button1;
        private RadioButton radioButtonHardwareDisabled;
        private RadioButton radioButtonHardwareEnabled;
        private RadioButton radioButtonHardwareAll;
        private Label label1;
        private Label label2;
        private DateTimePicker dateTimePickerCreateTo;
        private Label label3;
        private DateTimePicker dateTimePickerCreateFrom;
        private Label label4;
        private CheckBox checkBoxOption5;
        private Label lblOption5;
        private CheckBox checkBoxOption3;
        private Label lblOption3;
        private Panel panelOption3;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button buttonExportToExcel;
        private Label label8;
        private Label label9;
        private FolderBrowserDialog folderBrowserDialog;
        private CheckBox checkBoxOption6;
        private Label lblOption6;
        private RadioButton radioButtonDeviceDisabled;
        private RadioButton radioButtonDeviceEnabled;
        private RadioButton radioButtonDeviceAll;
        private Label label10;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private RadioButton radioButtonRecordingServers;
        private RadioButton radioButtonDeviceGroups;
        private Label label11;
        private Label label12;
        private Label label13;
        private RadButtonTextBox txtSelectedDeviceGroupNames;
        private RadButtonElement buttonDeviceGroup;
        private SaveFileDialog saveFileDialog;
        private RadCheckedDropDownList comboxBoxRecorderToDisplay;
        private RadPanel radPanel1;
        private RadPanel panelDeviceSelection;
        private RadPanel panelOption2Container;
        private RadPanel radPanel2;
        private RadPanel radPanel3;
        private RadPanel radPanel4;
        private TableLayoutPanel mainTableLayout;
        private RadPanel radPanel5;
        private CheckBox checkBoxOption9;
        private Label lblOption9;
        private CheckBox checkBoxOption7;
        private RadDropDownList comboBoxResolutionRelationship;
        private RadDropDownList dropDownListResolution;
        private RadDropDownList dropDownListCodec;
        private RadDropDownList dropDownListStreamName;
        private Panel panel4;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private CheckBox checkBoxOption8;
        private Label lblOption8;
        private Label label14;
        private RadCheckedDropDownList dropDownListDeviceType;

        /// <summary>
        /// InitializeComponent builds the child controls, and the parameterless Initialize creates
        /// default options. The dropdowns stay empty until Initialize(siteId, controller) is
        /// called.
        /// </summary>
        public CameraReport()
        {
            InitializeComponent();
            Initialize();

            // Instantiate
            _deviceGroups = new List<DeviceGroupModel>();
        }

        /// <summary>
        /// Initialise the control.
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="cameraReportController"></param>
        public void Initialize(Guid siteId, ICameraReportController cameraReportController)
        {
            // Set initial variables
            _siteId = siteId;
            // The controller must be stored before the loaders below run, because
            // DropDownListRecorder and SetDropdownListStreamValues both read
            // _cameraReportController.Data.Sites[_siteId].
            _cameraReportController = cameraReportController;

            // Readonly (auto complete textbox)
            ((RadTextBoxControlElement)comboxBoxRecorderToDisplay.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox).IsReadOnly = true;
            ((RadTextBoxControlElement)dropDownListDeviceType.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox).IsReadOnly = true;

            // Set up controls
            DropDownListRecorder();
            DropDownListDeviceType();
            // Resets status radios and include checkboxes, and fills the resolution list from the
            // site's device streams.
            panelFilterStreamName();

            // The flags are set last, so an exception in any loader above leaves both of them
            // false.
            _formLoaded = true;
            HasLoaded = true;
        }

        /// <summary>
        /// Reload user control.
        /// </summary>
        public void ReloadData()
        {
            // Reset first detaches data sources and clears the selections held in _device;
            // Initialize then rebinds every list from the current controller data for the same
            // site.
            Reset();
            Initialize(_siteId, _cameraReportController);
        }

        /// <summary>
        /// Reset all settings.
        /// </summary>
        public void Reset()
        {
            // Initial variables
            _formLoaded = false;

            // Clear data
            comboxBoxRecorderToDisplay.DataSource = null;
            dropDownListCodec.DataSource = null;
            dropDownListResolution.DataSource = null;
            // Returns the scope to recording servers, matching the options Type set at the end of
            // this method.
            radioButtonRecordingServers.Checked = true;
            comboxBoxRecorderToDisplay.Text = DeviceGroupsAll;
            txtSelectedDeviceGroupNames.Text = "All Recording Servers";
            dropDownListDeviceType.DataSource = null;
            dropDownListDeviceType.Text = "All Device Types";

            // Initialise device groups
            _deviceGroups = new List<DeviceGroupModel>();
            // The existing _device is kept and only its lists and Type are cleared, so status,
            // codec and date values stay until the next BuildSearchConditionFromUI overwrites
            // them.
            _device.DeviceGroups = new List<DeviceGroupModel>();
            _device.ServerList = new List<string>();
            _device.Type = CameraReportOptions.ReportType.RecordingServers;
        }

        /// <summary>
        /// Instantiate an instance of class Device.
        /// </summary>
        void Initialize()
        {
            // Instantiate
            _device = new CameraReportOptions();

            // Set Device
            _device.SiteId = _siteId;
            // These defaults mirror the initial screen state: the primary stream, "Any" codec and
            // resolution, all statuses, and streams included, which matches checkBoxOption3 being
            // checked. BuildSearchConditionFromUI overwrites each of them before an export.
            _device.StreamName = "Primary";
            _device.Codec = "Any";
            _device.Resolution = "Any";
            _device.HardwareStatus = CameraReportOptions.Status.All;
            _device.DeviceStatus = CameraReportOptions.Status.All;
            _device.IncludeStreams = true;
        }

        /// <summary>
        /// Initiate recorder dropdown list.
        /// </summary>
        void DropDownListRecorder()
        {
            // Style
            ((RadElement)comboxBoxRecorderToDisplay.CheckedDropDownListElement.AutoCompleteEditableAreaElement).Padding = new Padding(3, 2, 3, 2);
            comboxBoxRecorderToDisplay.DropDownListElement.ItemHeight = 24;
            comboxBoxRecorderToDisplay.DropDownStyle = RadDropDownStyle.DropDownList;

            // Set values
            comboxBoxRecorderToDisplay.ValueMember = "Id";
            comboxBoxRecorderToDisplay.DisplayMember = "Name";
            // ValueMember and DisplayMember are set before binding, so each item's Value is the
            // server Id. BuildSearchConditionFromUI later turns those Ids into the ServerList
            // strings.
            comboxBoxRecorderToDisplay.DataSource = DropdownLists.ServerList(_cameraReportController.Data.Sites[_siteId].Servers);
            // Passes the prompt text and the DeviceGroupsAll placeholder to the project's
            // multiple-selection extension.
            comboxBoxRecorderToDisplay.AddMultipleSelectionElement("Select multiple rows...", DeviceGroupsAll);
        }

        /// <summary>
        /// Initiate device type dropdown list.
        /// </summary>
        void DropDownListDeviceType()
        {
            // Style
            ((RadElement)dropDownListDeviceType.CheckedDropDownListElement.AutoCompleteEditableAreaElement).Padding = new Padding(3, 2, 3, 2);
            dropDownListDeviceType.DropDownListElement.ItemHeight = 25;
            dropDownListDeviceType.DropDownStyle = RadDropDownStyle.DropDownList;

            // Set values
            dropDownListDeviceType.DataSource = DropdownLists.DeviceTypeList();
            dropDownListDeviceType.AddMultipleSelectionElement("Select multiple rows...", "All Device Types");
        }

        /// <summary>
        /// Reset all settings.
        /// </summary>
        void ResetSettings()
        {
            // Options
            Initialize();
            // Initialize() swaps in a fresh options object, which drops the date range, server
            // list and device groups. panelFilterStreamName then puts the filter controls back to
            // their defaults.
            panelFilterStreamName();

            // Filtering
            dateTimePickerCreateFrom.Format = DateTimePickerFormat.Custom;
            // A custom format of a single space makes the picker show blank text. The date
            // handlers switch it back to Short once the user picks a value, and the option is
            // paired with DateTime.MinValue here.
            dateTimePickerCreateFrom.CustomFormat = " ";
            _device.DateModifiedFrom = DateTime.MinValue;
            dateTimePickerCreateTo.Format = DateTimePickerFormat.Custom;
            dateTimePickerCreateTo.CustomFormat = " ";
            _device.DateModifiedTo = DateTime.MinValue;

            // Server list
            comboxBoxRecorderToDisplay.CheckedItems.Clear();
            // The text is set after clearing the checked items, so the placeholder is what remains
            // shown.
            comboxBoxRecorderToDisplay.Text = DeviceGroupsAll;
            txtSelectedDeviceGroupNames.Text = "All Recording Servers";
            _deviceGroups = new List<DeviceGroupModel>();

            // Device fltering
            dropDownListDeviceType.CheckedItems.Clear();
            // Same clear-then-set order as the server list, leaving the device type placeholder
            // visible.
            dropDownListDeviceType.Text = DeviceTypesAll;
        }

        /// <summary>
        /// Panel filter stream name.
        /// </summary>
        void panelFilterStreamName()
        {
            // Set default
            radioButtonHardwareAll.Checked = true;
            radioButtonDeviceAll.Checked = true;
            checkBoxOption5.Checked = false;
            // Streams are included by default, and panelOption3 is enabled to match.
            // checkBoxOption3_CheckedChanged keeps the two in step afterwards.
            checkBoxOption3.Checked = true;
            checkBoxOption6.Checked = false;
            checkBoxOption8.Checked = false;
            panelOption3.Enabled = true;

            // Filter
            dropDownListStreamName.SelectedIndex = 0;
            // Index 0 selects the first entry of each list as the default.
            dropDownListCodec.SelectedIndex = 0;

            // Set resolution and codec list
            SetDropdownListStreamValues();
        }

        /// <summary>
        /// Set dropdown list for resolution and codec.
        /// </summary>
        private void SetDropdownListStreamValues()
        {
            // Only DisplayName of this definition is used, as the leading "Any" entry of the
            // resolution list.
            SettingDefinition streamAll = new SettingDefinition()
            {
                Name = "Any",
                DisplayName = "Any"
            };
            // Gathers every non-empty resolution from every stream of every device in the site,
            // with duplicates removed.
            List<string> resolutionSource = _cameraReportController.Data.Sites[_siteId].Devices.SelectMany(x => x.StreamsAvailable.Where(stream => !string.IsNullOrEmpty(stream.Resolution)).Select(stream => stream.Resolution)).Distinct().ToList();
            resolutionSource.Sort(new AlphaNumericComparer().Compare);
            // Sorting with the project's AlphaNumericComparer and then reversing leaves the list
            // in the opposite of that comparer's order.
            resolutionSource.Reverse();
            // "Any" is inserted after sorting, so it always stays first. SelectedIndex 0 then
            // matches the "Any" default held in the options.
            resolutionSource.Insert(0, streamAll.DisplayName);
            dropDownListResolution.DataSource = resolutionSource;
            dropDownListResolution.SelectedIndex = 0;

            // Resolution relationship
            comboBoxResolutionRelationship.SelectedIndex = 0;
        }

        void radioButtonReportSelection_CheckedChanged(object sender, EventArgs e)
        {
            // Layout is suspended so both visibility changes apply in a single pass. Exactly one
            // panel shows: device selection for group scope, and the option 2 container for server
            // scope.
            this.mainTableLayout.SuspendLayout();
            this.panelDeviceSelection.Visible = !this.radioButtonRecordingServers.Checked;
            this.panelOption2Container.Visible = this.radioButtonRecordingServers.Checked;
            this.mainTableLayout.ResumeLayout();
        }
        private void dateTimePickerCreateFrom_ValueChanged(object sender, EventArgs e)
        {
            // Picking a date replaces the blank custom format with the short date format and
            // stores the value as the lower bound.
            dateTimePickerCreateFrom.Format = DateTimePickerFormat.Short;
            _device.DateModifiedFrom = dateTimePickerCreateFrom.Value;
        }

        private void dateTimePickerCreateTo_ValueChanged(object sender, EventArgs e)
        {
            // Same as the From picker, but it stores the upper bound of the modified-date range.
            dateTimePickerCreateTo.Format = DateTimePickerFormat.Short;
            _device.DateModifiedTo = dateTimePickerCreateTo.Value;
        }

        void checkBoxOption3_CheckedChanged(object sender, EventArgs e)
        {
            // The stream filter panel is only editable while streams are included, which is the
            // same checkbox that sets IncludeStreams.
            panelOption3.Enabled = checkBoxOption3.Checked;
        }

        void checkBoxOption5_CheckedChanged(object sender, EventArgs e)
        {

        }

        void checkBoxOption8_CheckedChanged(object sender, EventArgs e)
        {
            // The label's visibility follows whether snapshot retention is included.
            lblOption8.Visible = checkBoxOption8.Checked;
        }

        private void buttonExportToExcel_Click(object sender, EventArgs e)
        {
            Logger.InfoFormat("Export Excel file at {0}", System.DateTime.Now);

            // Set worker
            var worker = new BackgroundWorker();
            // The options are read from the controls here, on the UI thread, before the worker
            // starts. The worker itself only receives the finished object.
            var device = BuildSearchConditionFromUI();

            try
            {
                Cursor = Cursors.WaitCursor;

                // DoWork runs off the UI thread and stores the workbook, or null, in args.Result
                // for the completion handler.
                worker.DoWork += (_, args) => args.Result = _cameraReportController.Report.CreateCameraReport(device);

                // Created on the UI thread, the worker raises this handler back on that thread, so
                // dialogs and the cursor can be touched here.
                worker.RunWorkerCompleted += (_, args) =>
                {
                    // Hide loading dialog
                    LoadingHelper.HideLoadingDialog(this, true);
                    Cursor = Cursors.Default;

                    // Excel
                    if (args.Result == null)
                    {
                        Extensions.Notification.ShowDialog(this, "", "Unable to export report. Please try again.");
                        return;
                    }
                    var workbook = args.Result as XLWorkbook;
                    if (workbook != null)
                    {
                        string siteName = _cameraReportController.Data.Sites[_siteId].Name;
                        // The name has the format "Camera (site) " plus a timestamp. "h" is
                        // 12-hour without a leading zero and "tt" adds AM or PM, so 3:07 PM ends
                        // in "307PM".
                        string filename = $"Camera ({siteName}) {DateTime.Now:yyyyMMddhmmtt}";
                        saveFileDialog.CreatePrompt = false;
                        saveFileDialog.AddExtension = true;
                        saveFileDialog.DefaultExt = ".xlsx";
                        saveFileDialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                        saveFileDialog.CheckFileExists = false;
                        saveFileDialog.FileName = filename;
                        // Only OK saves; cancelling discards the generated workbook.
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // Falls back to an empty string if the dialog returns a null file
                            // name.
                            var fileName = saveFileDialog.FileName ?? "";
                            try
                            {
                                workbook.SaveAs(fileName);
                                string title = "Camera report has been generated";
                                string linkText = "You can locate the report at: <a>" + fileName + "</a>";
                                Extensions.Notification.ShowAlert(this, title, linkText, fileName, NotificationType.MessageSuccess, NotificationPosition.BottomRight);
                            }
                            catch (OutOfMemoryException exception)
                            {
                                Logger.Error(exception);
                                Extensions.Notification.ShowDialog(this, "Error", "Error General noti", NotificationType.MessageError);
                            }
                            catch (Exception exception)
                            {
                                Logger.Error(exception);
                                Extensions.Notification.ShowDialog(this, Notification.Title_Error_Message_Confirmation, Notification.Content_Error_Message_Confirmation, NotificationType.MessageError);
                            }
                        }
                    }
                };

                // Run task asyn
                worker.RunWorkerAsync();

                // Show loading dialog
                LoadingHelper.ShowLoadingDialog(this, null, $"Export in progress...", false);
            }
            catch (Exception exception)
            {
                // Covers failures while wiring or starting the worker: it logs, hides the loading
                // dialog and restores the cursor before reporting the error.
                Logger.Fatal(exception);
                LoadingHelper.HideLoadingDialog(this, true);
                Cursor = Cursors.Default;
                worker.CancelAsync();
                DialogResult result = Extensions.Notification.ShowDialog(this, Notification.Title_Error_Message_Confirmation, Notification.Content_Error_Message_Confirmation, NotificationType.MessageError);
            }
        }

        /// <summary>
        /// Get filter configuration.
        /// </summary>
        CameraReportOptions BuildSearchConditionFromUI()
        {
            // Default config
            _device.SiteId = _siteId;
            _device.Type = radioButtonRecordingServers.Checked ? CameraReportOptions.ReportType.RecordingServers : CameraReportOptions.ReportType.DeviceGroups;
            // With nothing checked, this gives an empty list. Each checked item is unwrapped twice
            // to reach its NodeType value.
            _device.DeviceTypes = dropDownListDeviceType.CheckedItems.Select(item => (NodeType)((RadListDataItem)item.Value).Value).ToList();
            _device.ServerList = new List<string>();
            // The checked server Ids are stored as strings; with no servers checked, the list
            // stays empty.
            _device.ServerList.AddRange(comboxBoxRecorderToDisplay.CheckedItems.Select(item => item.Value.ToString()));
            _device.DeviceGroups = new List<DeviceGroupModel>();
            // The new list on the previous line is replaced at once, so the options and
            // _deviceGroups end up referring to the same list.
            _device.DeviceGroups = _deviceGroups;

            // Hardware status
            if (radioButtonHardwareEnabled.Checked)
            {
                _device.HardwareStatus = CameraReportOptions.Status.Enabled;
            }
            else if (radioButtonHardwareDisabled.Checked)
            {
                _device.HardwareStatus = CameraReportOptions.Status.Disabled;
            }
            else if (radioButtonHardwareAll.Checked)
            {
                _device.HardwareStatus = CameraReportOptions.Status.All;
            }

            // Device status
            if (radioButtonDeviceEnabled.Checked)
            {
                _device.DeviceStatus = CameraReportOptions.Status.Enabled;
            }
            else if (radioButtonDeviceDisabled.Checked)
            {
                _device.DeviceStatus = CameraReportOptions.Status.Disabled;
            }
            else if (radioButtonDeviceAll.Checked)
            {
                _device.DeviceStatus = CameraReportOptions.Status.All;
            }

            // Other fields
            _device.IncludePassword = checkBoxOption5.Checked;
            _device.IncludeSnapshot = checkBoxOption6.Checked;
            _device.IncludeSnapshotRetention = checkBoxOption8.Checked;
            _device.IncludeRecorderStorage = checkBoxOption7.Checked;
            _device.IncludeCameraStorage = checkBoxOption9.Checked;
            // Stream inclusion follows checkBoxOption3, the same box that enables or disables the
            // stream filter panel.
            _device.IncludeStreams = checkBoxOption3.Checked;

            // Filter stream name
            _device.StreamName = dropDownListStreamName.SelectedItem.ToString();
            _device.Codec = dropDownListCodec.SelectedItem.ToString();
            _device.Resolution = dropDownListResolution.SelectedItem.ToString();
            // Indexes 0, 1 and 2 map to Equal, GreaterThanOrEqual and LessThanOrEqual. Any other
            // index keeps the previous ResolutionFilter.
            switch (comboBoxResolutionRelationship.SelectedIndex)
            {
                case 0:
                    _device.ResolutionFilter = CameraReportOptions.Operand.Equal;
                    break;
                case 1:
                    _device.ResolutionFilter = CameraReportOptions.Operand.GreaterThanOrEqual;
                    break;
                case 2:
                    _device.ResolutionFilter = CameraReportOptions.Operand.LessThanOrEqual;
                    break;
                default:
                    break;
            }

            return _device;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Restores every filter and option to its default, including clearing the date range
            // and selections.
            ResetSettings();
        }

        private void buttonDeviceGroup_Click(object sender, EventArgs e)
        {
            DeviceGroupDialog dlg = new DeviceGroupDialog();
            // The current selection is passed in so the dialog opens with it. Cancelling leaves
            // both the list and the textbox unchanged.
            dlg.Initialize(_siteId, _cameraReportController.Data, _cameraReportController.Nodes, _deviceGroups);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _deviceGroups = dlg.SelectedDeviceGroups.ToList();
                // An empty OK result falls back to the ServersAll text.
                if (!_deviceGroups.Any())
                {
                    txtSelectedDeviceGroupNames.Text = ServersAll;
                    return;
                }
                int count = _deviceGroups.Count;
                // For example, three groups show "3 device groups selected", and one group shows
                // "1 device group selected".
                string plural = count == 1 ? "" : "s";
                txtSelectedDeviceGroupNames.Text = string.Format("{0} device group{1} selected", count, plural);
            }
        }

        private void comboxBoxRecorderToDisplay_CheckedListDataItemChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            // Each check change refreshes the displayed text, using DeviceGroupsAll as the
            // placeholder.
            comboxBoxRecorderToDisplay.AdjustControlText(DeviceGroupsAll);
        }

        private void dropDownListDeviceType_CheckedListDataItemChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            dropDownListDeviceType.AdjustControlText(DeviceTypesAll);
        }

        private void ReportCriteriaForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key as handled and suppressing it means no key press reaches whichever
            // control this handler is wired to.
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        private void dropDownListDeviceType_TextBlockFormatting(object sender, TextBlockFormattingEventArgs e)
        {
            // Only token blocks are formatted, and each one is left-aligned within the dropdown.
            if (e.TextBlock is TokenizedTextBlockElement textBlock)
            {
                textBlock.FormatTextBlock();
                textBlock.TextAlignment = ContentAlignment.MiddleLeft;
            }
        }

        private void dropDownListDeviceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every typed character works with the read-only textbox set in Initialize,
            // so device types can only be chosen by checking items.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then defers to the base
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
