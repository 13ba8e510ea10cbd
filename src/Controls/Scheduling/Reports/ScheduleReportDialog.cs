/*
 * Collects the settings for a recurring device report and saves them through the controller's
 * scheduler. The constructor fills the lists that need no controller, and Initialize must run
 * before the dialog is shown, because it fills the server, device type and resolution lists from
 * the site data. The edit overload then copies an existing subscription into the controls while
 * _isPopulating is set, so the toggle and checked-list handlers stand aside. The weekly and
 * monthly toggle buttons act as single-choice groups by tracking the checked one in _weekIndex and
 * _monthWeekIndex. Save validates the input, builds the options on the UI thread and sends them to
 * Create or Update on a BackgroundWorker; the completion handler closes the dialog with OK or
 * shows an error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using TaltaVo.API.Client;
using TaltaVo.Models;
using TaltaVo.Models.Enum;
using log4net;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models.Telerik;
using ManagementToolbox.Views;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ManagementToolbox.Controls.Scheduling.Reports
{
    public partial class ScheduleReportDialog : Form
    {
        /// <summary>
        /// The values are attached to the Repeat list items, but the code reads that list by index
        /// only, so the order Daily, Weekly, Monthly must stay in step with indexes 0, 1 and 2 in
        /// SetUIValueGeneral and scheduleTypePicker_SelectedValueChanged.
        /// </summary>
        public enum RecurrenceType
        {
            Daily,
            Weekly,
            Monthly
        }

        protected static readonly ILog Logger = LogManager.GetLogger(typeof(ScheduleReportDialog));

        private const string Title_NewReport = "Schedule a New Report";
        private const string Title_EditReport = "Edit Schedule Report";
        private const string ALL_SERVER_LBL = "All Recording Servers";
        private const string ALL_GROUP_LBL = "All Device Groups";
        private const string ALL_DEVICE_TYPE_LBL = "All Device Types";
        private const string ALL_RESOLUTION_LBL = "All Resolutions";

        /// <summary>
        /// Groups chosen in the group dialog or loaded for editing; an empty list shows the
        /// all-groups label, and each Id is parsed with Guid.Parse on save.
        /// </summary>
        private List<DeviceGroupModel> _deviceGroups;
        /// <summary>
        /// Set by the Repeat list handler; it decides which validation rules run and how RunPattern
        /// is built.
        /// </summary>
        private TaltaVo.API.Client.ScheduleType _jobType;
        /// <summary>
        /// DayOfWeek number (Sunday = 0) of the checked weekly button, or -1 when none is checked,
        /// which validation rejects for a weekly report.
        /// </summary>
        private int _weekIndex;
        /// <summary>
        /// Tag of the checked monthly button ("1", "31" or "day"), or empty when none is checked.
        /// </summary>
        private string _monthWeekIndex;

        private IScheduleReportDialogController _controller;
        private Guid _siteId;
        /// <summary>
        /// Stays Guid.Empty for a new report; the edit overload sets it, which makes the worker
        /// call Update instead of Create.
        /// </summary>
        private Guid _subscriptionId;
        /// <summary>
        /// While true, the toggle, end-date and checked-list handlers return at once; it is set
        /// while loading a subscription and while the reset methods uncheck a button, so that
        /// unchecking does not re-enter the handler.
        /// </summary>
        private bool _isPopulating;

        private const string SAVING_MESSAGE = "Saving Scheduled Report...Please wait";

        /// <summary>
        /// Filled only after a successful save, for the caller to read.
        /// </summary>
        public string ReportName;

        /// <summary>
        /// Applied to Size, which in WinForms is the outer size of the form with border and
        /// caption.
        /// </summary>
        private Size _dialogSize = new Size(960, 715);

        /// <summary>
        /// Order matters: the controls must exist before the lists are filled, and
        /// PrepareUIControlProperties runs last so its starting values (no week day, no month
        /// choice, Daily, new-report title) replace anything the list setup set through handlers.
        /// </summary>
        public ScheduleReportDialog()
        {
            InitializeComponent();

            Size = _dialogSize;
            PopulateMyControls();
            PrepareUIControlProperties();
        }


        /// <summary>
        /// Call before showing for a new report; the fields are set first because PrepareMyControls
        /// reads _controller.Data.Sites[_siteId].
        /// </summary>
        public void Initialize(Guid siteId, IScheduleReportDialogController controller)
        {
            _controller = controller;
            _siteId = siteId;
            PrepareMyControls();
        }

        /// <summary>
        /// Edit path: the lists are filled before the values are loaded so the Select methods can
        /// find their items, and the title set here stays because PrepareUIControlProperties
        /// already ran in the constructor.
        /// </summary>
        public void Initialize(Guid siteId, IScheduleReportDialogController controller, Guid subscriptionId, DeviceReportSubscription reportOptions)
        {
            _controller = controller;
            _siteId = siteId;
            _subscriptionId = subscriptionId;
            lblHeaderTitle.Text = Title_EditReport;

            PrepareMyControls();
            // Setting the Repeat list index below is not guarded by this flag, so _jobType and the
            // weekly or monthly panel still follow the loaded value.
            _isPopulating = true;

            SetUIValueGeneral(reportOptions);
            SetUIValueSourceFilter(reportOptions);

            _isPopulating = false;
        }

        private void PrepareUIControlProperties()
        {
            // With the text parts read-only and the key handlers swallowing input, the checked
            // lists can only be changed through their drop-downs.
            rddl_MultiSelect_Camera.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.IsReadOnly = true;
            rddl_MultiSelect_DeviceType.CheckedDropDownListElement.AutoCompleteEditableAreaElement.AutoCompleteTextBox.IsReadOnly = true;
            dtpDate_FirstRunOn.DateTimePickerElement.Calendar.HeaderNavigationMode = HeaderNavigationMode.Horizontal;

            // -1 and an empty string mean no day chosen, so a weekly or monthly save is refused
            // until a button is toggled.
            _deviceGroups = new List<DeviceGroupModel>();
            _jobType = TaltaVo.API.Client.ScheduleType.Daily;
            _weekIndex = -1;
            _monthWeekIndex = string.Empty;

            lblHeaderTitle.Text = Title_NewReport;
        }

        /// <summary>
        /// Any RunType other than the three handled ones throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetUIValueGeneral(DeviceReportSubscription options)
        {
            txtReportName.Text = options.Name;

            switch (options.RunType)
            {
                case TaltaVo.API.Client.ScheduleType.Daily:
                    cboScheduleTypePicker.SelectedIndex = 0;
                    break;

                case TaltaVo.API.Client.ScheduleType.Weekly:
                    cboScheduleTypePicker.SelectedIndex = 1;
                    // RunPattern holds the day name written by GetReportSettings, for example
                    // "Wednesday".
                    SelectWeeklyIndex(options.RunPattern);
                    break;

                case TaltaVo.API.Client.ScheduleType.Monthly:
                    cboScheduleTypePicker.SelectedIndex = 2;
                    SelectMonthlyIndex(options.RunPattern);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // This fires dtpDate_FirstRunOn_ValueChanged, which moves the end picker's MinDate to
            // the start.
            dtpDate_FirstRunOn.Value = options.StartsOn;

            // Only the year numbers are compared: a start in March of year Y and an end in January
            // of year Y+5 give 5 and are shown as no end date, matching EndsOn, which stores five
            // years from today when the box is checked.
            if ((options.EndsOn.Year - options.StartsOn.Year) >= 5)
            {
                AssignEndDateNoLimit();
                // The checked-change handler returns during loading, so the picker is set up by
                // AssignEndDateNoLimit above.
                chkEndOccurrence.Checked = true;
            }
            else
            {
                // The handler would normally enable the picker, but it is skipped while loading,
                // so Enabled is set here.
                dtpDate_NoEndDate.Value = options.EndsOn;
                dtpDate_NoEndDate.Enabled = true;
                chkEndOccurrence.Checked = false;
            }

            SelectTimeOfDay(options.RunTime);
            cboTimeZone.SelectedValue = options.RunTimeZone;

            txtEmailTo.Text = options.EmailTo;
        }

        private void SetUIValueSourceFilter(DeviceReportSubscription options)
        {
            // A Source other than these two leaves the designer default, the server radio,
            // checked.
            if (options.RunOptions.Source == SourceType.Devices)
            {
                SelectDevices(options.RunOptions.SourceIds);
            }
            else if (options.RunOptions.Source == SourceType.DeviceGroups)
            {
                SelectDeviceGroup(options.RunOptions.SourceIds);
            }

            // A status outside the three cases keeps the Show all choice that PrepareMyControls
            // made.
            switch (options.RunOptions.HardwareStatus)
            {
                case StatusFilter.Show:
                    rbtnHard_ShowAll.Checked = true;
                    break;
                case StatusFilter.HideEnabled:
                    rbtnHard_HideEnabled.Checked = true;
                    break;
                case StatusFilter.HideDisabled:
                    rbtn_Hard_HideDisabled.Checked = true;
                    break;
            }

            switch (options.RunOptions.DeviceStatus)
            {
                case StatusFilter.Show:
                    rbtnDev_ShowAll.Checked = true;
                    break;
                case StatusFilter.HideEnabled:
                    rbtnDev_HideEnabled.Checked = true;
                    break;
                case StatusFilter.HideDisabled:
                    rbtnDev_HideDisabled.Checked = true;
                    break;
            }

            SelectDeviceTypes(options.RunOptions.DeviceTypes);

            chkIncludeCameraSnapshots.Checked = options.RunOptions.IncludeCameraSnapshots;
            chkActualRetention.Checked = options.RunOptions.IncludeActualRetention;
            chkIncludeRecoderStorage.Checked = options.RunOptions.IncludeRecorderStorage;
            chkIncludeCameraStorage.Checked = options.RunOptions.IncludeCameraStorage;

            SelectCameraStreams(options.RunOptions);
        }

        /// <summary>
        /// Checking the radio fires rbtnSchedulerOnceADay_Toggled, which shows the server panel. An
        /// empty or null list returns with nothing checked.
        /// </summary>
        private void SelectDevices(ICollection<Guid> deviceGuids)
        {
            rbtnAll_SelectCameras.Checked = true;

            if (deviceGuids == null || deviceGuids.Any() == false)
            {
                return;
            }

            // Each id is matched to an item value by a case-insensitive string comparison; ids
            // with no item are skipped.
            foreach (var guid in deviceGuids)
            {
                var item = rddl_MultiSelect_Camera.Items.FirstOrDefault(o => o.Value.ToString()
                    .Equals(guid.ToString(), StringComparison.InvariantCultureIgnoreCase));

                if (item is RadCheckedListDataItem check)
                {
                    check.Checked = true;
                }
            }

            // The checked-change handler is skipped during loading, so the control text is
            // refreshed once here after all checks.
            rddl_MultiSelect_Camera.AdjustControlText(TaltaVo.Resources.Constants.Common.ALL_LABEL);
        }

        private void SelectDeviceGroup(ICollection<Guid> deviceGroups)
        {
            rbtnAll_SelectGroup.Checked = true;

            if (deviceGroups == null || deviceGroups.Any() == false)
            {
                return;
            }

            foreach (var guid in deviceGroups)
            {
                // Groups the controller cannot find are dropped, so the count shown may be lower
                // than the number of saved ids.
                var deviceGroupModel = _controller.Data.GetDeviceGroup(_siteId, guid.ToString());

                if (deviceGroupModel != null)
                {
                    _deviceGroups.Add(deviceGroupModel);
                }
            }

            if (_deviceGroups.Any() == false)
            {
                txtSelectGroup.Text = ALL_GROUP_LBL;
                return;
            }

            // Example: three groups found give "3", the plural label and "selected"; one group
            // uses the singular label.
            int count = _deviceGroups.Count;
            string deviceGroupsLbl = count == 1 ? TaltaVo.Resources.Constants.Common.DEVICE_GROUP : TaltaVo.Resources.Constants.Common.DEVICE_GROUPS_LOWER;
            txtSelectGroup.Text = $"{count} {deviceGroupsLbl} selected";
        }

        private void SelectDeviceTypes(ICollection<string> deviceType)
        {
            if (deviceType == null || deviceType.Any() == false)
            {
                rddl_MultiSelect_DeviceType.AdjustControlText(ALL_DEVICE_TYPE_LBL);
            }
            else
            {
                foreach (var type in deviceType)
                {
                    // Each item's Value is a RadListDataItem holding a NodeType, and the saved
                    // type strings are that enum's names, compared without regard to case.
                    var findItem = rddl_MultiSelect_DeviceType.Items.FirstOrDefault(o =>
                        ((NodeType)((RadListDataItem)o.Value).Value).ToString().Equals(type, StringComparison.InvariantCultureIgnoreCase));

                    if (findItem is RadCheckedListDataItem check)
                    {
                        check.Checked = true;
                    }
                }
            }

            // Runs after both branches because the checked-change handler is skipped during
            // loading.
            rddl_MultiSelect_DeviceType.AdjustControlText(ALL_DEVICE_TYPE_LBL);
        }

        private void SelectCameraStreams(DeviceReportOptions streams)
        {
            chkIncludeCameraStreams.Checked = streams.IncludeCameraStreams;

            // With streams excluded, the stream lists keep the "All" choices made by
            // PrepareMyControls.
            if (chkIncludeCameraStreams.Checked == false)
            {
                return;
            }

            // Matched by exact text; when nothing matches, the index is below zero and falls back
            // to 0, "All".
            var cameraListItem = rddl_CameraName.Items.FirstOrDefault(o => o.Text
                .Equals(streams.StreamName));

            rddl_CameraName.SelectedItem = cameraListItem;

            if (rddl_CameraName.SelectedIndex < 0)
            {
                rddl_CameraName.SelectedIndex = 0;
            }

            var codecListItem = rddl_CameraCodec.Items.FirstOrDefault(o => o.Text
                .Equals(streams.StreamCodec));

            rddl_CameraCodec.SelectedItem = codecListItem;

            if (rddl_CameraCodec.SelectedIndex < 0)
            {
                rddl_CameraCodec.SelectedIndex = 0;
            }

            // Without a resolution filter the operator list keeps index 0 from
            // PopulateComboIncludeCameraStreams.
            if (streams.StreamResolution == null)
            {
                rddl_CameraResolution.SelectedValue = "All";
                return;
            }

            // Example: 1920 and 1080 give "1920 x 1080", which must equal one of the device
            // resolution strings in the list to be selected.
            var res = $"{streams.StreamResolution.HorizontalPixels} x {streams.StreamResolution.VerticalPixels}";
            var resolutionItem = rddl_CameraResolution.Items.FirstOrDefault(o =>
                o.Text.Equals(res, StringComparison.InvariantCultureIgnoreCase));

            rddl_CameraResolution.SelectedItem = resolutionItem;

            // Inverse of GetResolutionOperator: 0 is Exact, 1 is at least, 2 is at most; any other
            // operator leaves the current choice.
            switch (streams.StreamResolution.Operator)
            {
                default:
                    return;
                case CompareOperator.Exact:
                    rddl_CameraResolutionOperator.SelectedIndex = 0;
                    return;
                case CompareOperator.GreaterThanOrEqual:
                    rddl_CameraResolutionOperator.SelectedIndex = 1;
                    return;
                case CompareOperator.LessThanOrEqual:
                    rddl_CameraResolutionOperator.SelectedIndex = 2;
                    return;
            }
        }

        /// <summary>
        /// Sets the button and _weekIndex together, because the toggle handler that would set the
        /// index is skipped during loading.
        /// </summary>
        private void SelectWeeklyIndex(string index)
        {
            // Lower-casing lets "Wednesday", as written by Enum.GetName on save, match
            // "wednesday"; a name outside the seven days leaves _weekIndex at -1.
            var cleanPattern = index.ToLower();

            switch (cleanPattern)
            {
                case "sunday":
                    btnWeekly_Sunday.IsChecked = true;
                    _weekIndex = 0;
                    break;
                case "monday":
                    btnWeekly_Monday.IsChecked = true;
                    _weekIndex = 1;
                    break;
                case "tuesday":
                    btnWeekly_Tuesday.IsChecked = true;
                    _weekIndex = 2;
                    break;
                case "wednesday":
                    btnWeekly_Wednesday.IsChecked = true;
                    _weekIndex = 3;
                    break;
                case "thursday":
                    btnWeekly_Thursday.IsChecked = true;
                    _weekIndex = 4;
                    break;
                case "friday":
                    btnWeekly_Friday.IsChecked = true;
                    _weekIndex = 5;
                    break;
                case "saturday":
                    btnWeekly_Saturday.IsChecked = true;
                    _weekIndex = 6;
                    break;
            }
        }

        /// <summary>
        /// "first" or "1" and "last" or "31" stand for the first and last buttons. Any other number
        /// is a day of the day-of-month list, which starts at day 2. A pattern that is none of these
        /// leaves nothing selected.
        /// </summary>
        private void SelectMonthlyIndex(string index)
        {
            // Example: "5" parses to 5, falls to the default case and selects index 3; "last"
            // becomes 31 and checks the Last button. _monthWeekIndex is set here because the
            // toggle handler is skipped during loading.
            bool parsed = int.TryParse(index, out var weekInterval);
            if (!parsed) weekInterval = "first".Equals(index, StringComparison.InvariantCultureIgnoreCase) ? 1 : "last".Equals(index, StringComparison.InvariantCultureIgnoreCase) ? 31 : 0;

            switch (weekInterval)
            {
                case 1:
                    _monthWeekIndex = "1";
                    btnWeeklyDaysOfMonth_1.IsChecked = true;
                    break;
                case 31:
                    _monthWeekIndex = "31";
                    btnWeeklyDaysOfMonth_Last.IsChecked = true;
                    break;
                default:
                    btnWeeklyPerWeek.IsChecked = true;
                    _monthWeekIndex = "day";
                    cboWeeklyDaysOfMonth.SelectedIndex = weekInterval - 2;
                    break;
            }
        }

        /// <summary>
        /// Turns a 24-hour time into the time list entry plus the AM/PM list: 0:30 gives "12:30"
        /// AM, 9:05 gives "09:05" AM, 12:15 gives "12:15" PM and 13:45 gives "01:45" PM. Seconds
        /// are dropped.
        /// </summary>
        private void SelectTimeOfDay(TimeSpan currentTime)
        {
            string currHour, currMin;

            currHour = currentTime.Hours.ToString();
            currMin = currentTime.Minutes.ToString("00");

            // AM by default; only hours 12 to 23 switch to PM.
            cboHourOfDay.SelectedIndex = 0;

            if (currentTime.Hours >= 12)
            {
                cboHourOfDay.SelectedIndex = 1;
                int displayHour = currentTime.Hours - 12;
                currHour = displayHour == 0 ? "12" : displayHour.ToString("00");
            }
            else if (currentTime.Hours <= 12 && currentTime.Hours != 0)
            {
                currHour = currentTime.Hours.ToString("00");
            }
            else if (currentTime.Hours <= 12 && currentTime.Hours == 0)
            {
                currHour = (currentTime.Hours + 12).ToString();
            }

            // The AM or PM text in the matched entry does not matter, because GetTimeSpan takes AM
            // or PM from cboHourOfDay and not from the entry.
            var value = currHour + ":" + currMin;

            // The list values read "h:mm tt" (for example "1:30 AM"), so "01:30" is matched without its leading zero.
            cboTimeOfDay.SelectedItem = cboTimeOfDay.Items.FirstOrDefault(i => i.Value.ToString().StartsWith(value.TrimStart('0') + " "));

            // If the time is not in the list (the list is built from DropdownLists.TimeOfDay(30)), the
            // selection falls back to the first entry.
            if (cboTimeOfDay.SelectedItem == null)
            {
                cboTimeOfDay.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the lists that need no controller or site. Each assignment to the first-run date
        /// fires its ValueChanged handler, which keeps the end picker's MinDate at the first run.
        /// </summary>
        private void PopulateMyControls()
        {
            dtpDate_FirstRunOn.Value = DateTime.Now;
            dtpDate_FirstRunOn.MinDate = DateTime.Now;

            cboHourOfDay.SelectedIndex = 0;

            // Matches the designer, where the no-end-date box starts checked.
            AssignEndDateNoLimit();

            PopulateDayPattern();
            PopulateTimezones();
            PopulateDayOfMonthDropdown();
            PopulateTimeOfDay();
        }

        private void PopulateDayPattern()
        {
            var mappings = new List<RadListDataItem>();

            mappings.Add(CommonHelper.GetMenuItem("Daily", RecurrenceType.Daily));
            mappings.Add(CommonHelper.GetMenuItem("Weekly", RecurrenceType.Weekly));
            mappings.Add(CommonHelper.GetMenuItem("Monthly", RecurrenceType.Monthly));

            cboScheduleTypePicker.DataSource = mappings;
            // Setting the index fires scheduleTypePicker_SelectedValueChanged, which sets _jobType
            // to Daily and hides both pattern panels.
            cboScheduleTypePicker.SelectedIndex = 0;
        }

        private void PopulateTimezones()
        {
            // The item values are time zone ids. Comparing offsets at two points half a year apart
            // tells apart zones that share a standard offset but differ in daylight saving. First
            // throws if no zone matches.
            var timeZones = DropdownLists.TimezoneList();
            // When the local time zone id is missing from the list (Mono lists no "Etc/..." zones),
            // the first zone with the local offsets now and in half a year is chosen.
            var mapping = timeZones.FirstOrDefault(x => x.Value.ToString().Equals(TimeZoneInfo.Local.Id))
                ?? timeZones.First(x => TimeZoneInfo.FindSystemTimeZoneById(x.Value.ToString()) is TimeZoneInfo zone
                                        && zone.GetUtcOffset(DateTime.UtcNow) == TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow)
                                        && zone.GetUtcOffset(DateTime.UtcNow.AddMonths(6)) == TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow.AddMonths(6)));

            cboTimeZone.DisplayMember = "Text";
            cboTimeZone.ValueMember = "Value";
            cboTimeZone.DataSource = timeZones;
            // IndexOf finds the chosen item because it is the same object taken from this list.
            cboTimeZone.SelectedIndex = timeZones.IndexOf(mapping);
        }

        /// <summary>
        /// ParseMonthlyRunPattern saves this list's selected Value for the "day" choice.
        /// </summary>
        private void PopulateDayOfMonthDropdown()
        {
            var data = DropdownLists.DaysOfMonth();

            cboWeeklyDaysOfMonth.DisplayMember = "Text";
            cboWeeklyDaysOfMonth.ValueMember = "Value";
            cboWeeklyDaysOfMonth.DataSource = data;
            cboWeeklyDaysOfMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// SelectTimeOfDay and GetTimeSpan both read this list's values as "h:mm tt" text.
        /// </summary>
        private void PopulateTimeOfDay()
        {
            var data = DropdownLists.TimeOfDay(30);

            cboTimeOfDay.DisplayMember = "Text";
            cboTimeOfDay.ValueMember = "Value";
            cboTimeOfDay.DataSource = data;
            cboTimeOfDay.SelectedIndex = 0;
        }

        /// <summary>
        /// Needs _controller and _siteId, so it runs from Initialize and not from the constructor.
        /// </summary>
        private void PopulateMultiSelectServers()
        {
            rddl_MultiSelect_Camera.CheckedDropDownListElement.AutoCompleteEditableAreaElement.Padding = new Padding(3, 2, 3, 2);
            rddl_MultiSelect_Camera.DropDownListElement.ItemHeight = 24;
            rddl_MultiSelect_Camera.DropDownStyle = RadDropDownStyle.DropDownList;
            // Item values are the server Ids, which SelectDevices matches and GetReportSettings
            // parses with Guid.Parse.
            rddl_MultiSelect_Camera.ValueMember = "Id";
            rddl_MultiSelect_Camera.DisplayMember = "Name";
            rddl_MultiSelect_Camera.DataSource = DropdownLists.ServerList(_controller.Data.Sites[_siteId].Servers);
            rddl_MultiSelect_Camera.AddMultipleSelectionElement("Select Recording Server", TaltaVo.Resources.Constants.Common.ALL_LABEL);
        }

        private void PopulateMultiSelectDeviceType()
        {
            rddl_MultiSelect_DeviceType.CheckedDropDownListElement.AutoCompleteEditableAreaElement.Padding = new Padding(3, 2, 3, 2);
            rddl_MultiSelect_DeviceType.DropDownListElement.ItemHeight = 25;
            rddl_MultiSelect_DeviceType.DropDownStyle = RadDropDownStyle.DropDownList;
            // No ValueMember is set; the casts in SelectDeviceTypes and GetReportSettings expect
            // each item's Value to be a RadListDataItem holding a NodeType.
            rddl_MultiSelect_DeviceType.DisplayMember = "Description";
            rddl_MultiSelect_DeviceType.DataSource = DropdownLists.DeviceTypeList();
            rddl_MultiSelect_DeviceType.AddMultipleSelectionElement("Select Device Type", ALL_DEVICE_TYPE_LBL);
        }

        /// <summary>
        /// Wired to both the side button and the text box. Cancelling the group dialog leaves the
        /// current selection unchanged.
        /// </summary>
        private void btnGroupSelection_Click(object sender, EventArgs e)
        {
            var groupsDialog = new DeviceGroupDialog();
            // The current groups are passed in so the dialog opens with them selected.
            groupsDialog.Initialize(_siteId, _controller.Data, _controller.Nodes, _deviceGroups);

            if (groupsDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // On OK the list is replaced by a copy of the dialog's selection; an empty selection
            // shows the all-groups label and saves an empty id list.
            _deviceGroups = groupsDialog.SelectedDeviceGroups.ToList();

            if (_deviceGroups.Any() == false)
            {
                txtSelectGroup.Text = ALL_GROUP_LBL;
                return;
            }

            var count = _deviceGroups.Count;
            var deviceGroupsLbl = count == 1 ? TaltaVo.Resources.Constants.Common.DEVICE_GROUP : TaltaVo.Resources.Constants.Common.DEVICE_GROUPS_LOWER;
            txtSelectGroup.Text = $"{count} {deviceGroupsLbl} selected";
        }

        /// <summary>
        /// Runs on every check or uncheck despite its name; during loading SelectDevices refreshes
        /// the text once instead.
        /// </summary>
        private void rddl_MultiSelect_Camera_CheckedItemRemovedFromCheckedDropDownList(object sender, RadCheckedListDataItemEventArgs e)
        {
            if (_isPopulating)
            {
                return;
            }

            rddl_MultiSelect_Camera.AdjustControlText(TaltaVo.Resources.Constants.Common.ALL_LABEL);
        }

        private void rddl_MultiSelect_DeviceType_CheckedItemRemovedFromCheckedDropDownList(object sender, RadCheckedListDataItemEventArgs e)
        {
            if (_isPopulating)
            {
                return;
            }

            rddl_MultiSelect_DeviceType.AdjustControlText(ALL_DEVICE_TYPE_LBL);
        }

        /// <summary>
        /// Every key is swallowed, so the server list cannot be edited from the keyboard.
        /// </summary>
        private void rddl_ModSelect_Camera_KeyDown(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
            e.Handled = true;
        }

        /// <summary>
        /// Shared by both checked lists; each token is formatted and aligned middle-left.
        /// </summary>
        private void TextBlockFormatting_HandlerMS(object sender, TextBlockFormattingEventArgs e)
        {
            if (e.TextBlock is TokenizedTextBlockElement textBlock)
            {
                textBlock.FormatTextBlock();
                textBlock.TextAlignment = ContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// The device type list blocks typed characters through KeyPress, whereas the server list
        /// blocks keys through KeyDown.
        /// </summary>
        private void cameraREDDL_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Defaults for a new report; the edit overload overwrites them afterwards.
        /// </summary>
        private void PrepareMyControls()
        {
            PopulateMultiSelectServers();
            PopulateMultiSelectDeviceType();
            PopulateComboIncludeCameraStreams();

            rbtnHard_ShowAll.Checked = true;
            rbtnDev_ShowAll.Checked = true;
            // Checked fires cameraResolutionToggleCheckedChanged only when the value changes, so
            // the panel is also enabled directly below.
            chkIncludeCameraStreams.Checked = true;
            chkIncludeCameraSnapshots.Checked = false;
            chkActualRetention.Checked = false;
            pnlCameraStreams.Enabled = true;
            rddl_CameraName.SelectedIndex = 0;
            rddl_CameraCodec.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers the distinct non-empty resolution strings of all devices in the site, with "All"
        /// first; GetReportSettings treats index 0 as no resolution filter.
        /// </summary>
        private void PopulateComboIncludeCameraStreams()
        {
            var defaultMapping = new SettingDefinition { Name = "All", DisplayName = "All" };
            var codec = _controller.Data.Sites[_siteId].Devices.SelectMany(o => o.StreamsAvailable
                        .Where(c => !string.IsNullOrEmpty(c.Resolution)).Select(p => p.Resolution)).Distinct().ToList();

            // Sorting with AlphaNumericComparer and then reversing leaves the list in descending
            // order by that comparer.
            codec.Sort(new AlphaNumericComparer().Compare);
            codec.Reverse();
            codec.Insert(0, defaultMapping.DisplayName);

            rddl_CameraResolution.DisplayMember = "DisplayName";
            rddl_CameraResolution.ValueMember = "Name";
            rddl_CameraResolution.DataSource = codec;
            rddl_CameraResolution.SelectedIndex = 0;

            rddl_CameraResolutionOperator.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired to both source radios, so it runs twice per switch; it reads only the server
        /// radio, so both runs give the same result.
        /// </summary>
        private void rbtnSchedulerOnceADay_Toggled(object sender, EventArgs e)
        {
            pnlSelectGroup.Visible = (rbtnAll_SelectCameras.Checked) == false;
            pnlSelectServers.Visible = (rbtnAll_SelectCameras.Checked);
        }

        /// <summary>
        /// When streams are excluded GetReportSettings also skips the stream filters, so the
        /// disabled values are not saved.
        /// </summary>
        private void cameraResolutionToggleCheckedChanged(object sender, EventArgs e)
        {
            pnlCameraStreams.Enabled = chkIncludeCameraStreams.Checked;
        }

        /// <summary>
        /// Not guarded by _isPopulating, so loading a subscription also sets _jobType here. The
        /// weekly and monthly panels share one location, so at most one is shown; switching does
        /// not clear a chosen day.
        /// </summary>
        private void scheduleTypePicker_SelectedValueChanged(object sender, PositionChangedEventArgs e)
        {
            pnlGeneralSchedule.SuspendLayout();

            pnlWeekly.Visible = false;
            pnlMonthly.Visible = false;

            switch (cboScheduleTypePicker.SelectedIndex)
            {
                case 0:
                    _jobType = TaltaVo.API.Client.ScheduleType.Daily;
                    break;
                case 1:
                    pnlWeekly.Visible = true;
                    _jobType = TaltaVo.API.Client.ScheduleType.Weekly;
                    break;
                case 2:
                    pnlMonthly.Visible = true;
                    _jobType = TaltaVo.API.Client.ScheduleType.Monthly;
                    break;
            }

            pnlGeneralSchedule.ResumeLayout();
        }

        /// <summary>
        /// Makes the seven day buttons a single choice. Example: with Monday checked (1), checking
        /// Friday first unchecks Monday through ResetWeekIndex, then reads Friday's Tag "5".
        /// Unchecking Friday leaves -1.
        /// </summary>
        private void patternRadToggleButton_OnToggleStateChanged(object sender, EventArgs e)
        {
            if (_isPopulating)
            {
                return;
            }

            // Runs before the sender is checked so the previously checked button is always
            // cleared.
            ResetWeekIndex();

            if (!(sender is RadToggleButton radToggleButton))
                return;

            if (radToggleButton.IsChecked)
            {
                // Tags are the strings "0" to "6" set in the designer loop; a Tag that failed to
                // parse would leave 0.
                int.TryParse(radToggleButton.Tag.ToString(), out _weekIndex);
                return;
            }

            _weekIndex = -1;
        }

        /// <summary>
        /// Unchecks the button recorded in _weekIndex with the flag raised, so that button's own
        /// toggle event returns at once.
        /// </summary>
        private void ResetWeekIndex()
        {
            if (_weekIndex < 0)
            {
                return;
            }

            // Only reached when _isPopulating is false, so clearing it at the end restores the
            // earlier state.
            _isPopulating = true;

            switch (_weekIndex)
            {
                case 0:
                    btnWeekly_Sunday.IsChecked = false;
                    break;
                case 1:
                    btnWeekly_Monday.IsChecked = false;
                    break;
                case 2:
                    btnWeekly_Tuesday.IsChecked = false;
                    break;
                case 3:
                    btnWeekly_Wednesday.IsChecked = false;
                    break;
                case 4:
                    btnWeekly_Thursday.IsChecked = false;
                    break;
                case 5:
                    btnWeekly_Friday.IsChecked = false;
                    break;
                case 6:
                    btnWeekly_Saturday.IsChecked = false;
                    break;
            }

            _weekIndex = -1;
            _isPopulating = false;
        }

        /// <summary>
        /// Single choice for First, Last and Day, done the same way as the weekly buttons.
        /// </summary>
        private void WeeklyDaysOfMonthRadToggleButton_OnToggleStateChanged(object sender, EventArgs e)
        {
            if (_isPopulating)
            {
                return;
            }

            ResetMonthWeekIndex();

            if (!(sender is RadToggleButton radToggleButton))
                return;

            // Unchecking the current button leaves an empty value, which validation rejects for a
            // monthly report.
            _monthWeekIndex = radToggleButton.IsChecked ? radToggleButton.Tag.ToString() : string.Empty;

            // Only the Day choice enables the day list, and it restarts at its first entry;
            // ResetMonthWeekIndex disables the list again on the next change.
            if (_monthWeekIndex.Equals("day"))
            {
                cboWeeklyDaysOfMonth.Enabled = true;
                cboWeeklyDaysOfMonth.BackColor = Color.Transparent;
                cboWeeklyDaysOfMonth.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Disables and greys the day list before unchecking the recorded button with the flag
        /// raised.
        /// </summary>
        private void ResetMonthWeekIndex()
        {
            if (string.IsNullOrEmpty(_monthWeekIndex))
            {
                return;
            }

            _isPopulating = true;

            cboWeeklyDaysOfMonth.Enabled = false;
            cboWeeklyDaysOfMonth.BackColor = Color.WhiteSmoke;

            switch (_monthWeekIndex)
            {
                case "1":
                    btnWeeklyDaysOfMonth_1.IsChecked = false;
                    break;
                case "31":
                    btnWeeklyDaysOfMonth_Last.IsChecked = false;
                    break;
                case "day":
                    btnWeeklyPerWeek.IsChecked = false;
                    break;
            }

            _monthWeekIndex = string.Empty;

            _isPopulating = false;
        }

        /// <summary>
        /// The end date may never fall before the first run, so its MinDate follows every change.
        /// </summary>
        private void dtpDate_FirstRunOn_ValueChanged(object sender, EventArgs e)
        {
            dtpDate_NoEndDate.MinDate = dtpDate_FirstRunOn.Value;

            // With no end date the picker is disabled and empty, so only its MinDate is moved.
            if (chkEndOccurrence.Checked)
            {
                return;
            }

            if (dtpDate_NoEndDate.Value < dtpDate_FirstRunOn.Value)
            {
                dtpDate_NoEndDate.Value = dtpDate_FirstRunOn.Value;
            }
        }

        /// <summary>
        /// Skipped during loading, where SetUIValueGeneral sets the picker itself.
        /// </summary>
        private void chkEndOccurrence_CheckedChanged(object sender, EventArgs e)
        {
            if (_isPopulating)
            {
                return;
            }

            if (chkEndOccurrence.Checked == false)
            {
                dtpDate_NoEndDate.Enabled = true;
                dtpDate_NoEndDate.Value = dtpDate_FirstRunOn.Value;
                // A chosen end date is limited to three years from now, while the no-end-date case
                // stores five years from today through EndsOn.
                dtpDate_NoEndDate.MaxDate = DateTime.Now.AddYears(3);
            }
            else
            {
                AssignEndDateNoLimit();
            }
        }

        /// <summary>
        /// The saved end date for this state comes from EndsOn, not from the picker, which is left
        /// disabled and empty.
        /// </summary>
        private void AssignEndDateNoLimit()
        {
            dtpDate_NoEndDate.Enabled = false;
            dtpDate_NoEndDate.MinDate = DateTime.Now;
            dtpDate_NoEndDate.Text = DateTime.Now.AddYears(5).ToShortDateString();

            dtpDate_NoEndDate.NullableValue = null;
            dtpDate_NoEndDate.SetToNullValue();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A failed check shows the message and keeps the dialog open.
            var message = ValidateUserinput();

            if (!string.IsNullOrEmpty(message))
            {
                Notification.ShowAlert(this, message, string.Empty, ManagementToolbox.Enum.NotificationType.MessageError, ManagementToolbox.Enum.NotificationPosition.BottomRight);
                return;
            }

            try
            {
                // Exceptions thrown inside bgw_DoWork reach RunWorkerCompleted, not the catch
                // below.
                var bgw = new BackgroundWorker
                {
                    WorkerReportsProgress = true
                };
                bgw.DoWork += bgw_DoWork;
                bgw.RunWorkerCompleted += bgw_RunWorkerCompleted;

                if (!bgw.IsBusy)
                {
                    // GetReportSettings runs here on the UI thread before the worker starts, so an
                    // error while building the options, such as an id that is not a Guid, lands in
                    // the catch below.
                    bgw.RunWorkerAsync(GetReportSettings());
                }

                LoadingHelper.ShowLoadingDialog(this, "Please wait", SAVING_MESSAGE, true);
            }
            catch (Exception ex)
            {
                // Only the message is logged and the dialog stays open.
                Logger.Error(ex.Message);
                LoadingHelper.HideLoadingDialog(this, true);
            }
        }

        /// <summary>
        /// Returns the first failing rule's message, or null when every check passes.
        /// </summary>
        private string ValidateUserinput()
        {
            if (string.IsNullOrEmpty(txtReportName.Text))
            {
                return "Report name can not be empty.";
            }

            var firstDate = dtpDate_FirstRunOn.Value.Date;
            // The span in days from the first run to EndsOn; with no end date it runs to five
            // years from today.
            var tempDateDiff = (EndsOn - firstDate).TotalDays;

            if (_jobType == TaltaVo.API.Client.ScheduleType.Daily && tempDateDiff < 1)
            {
                return "First Run Time and Last Run Time can not be the same for a daily report.";
            }

            if (_jobType == TaltaVo.API.Client.ScheduleType.Weekly)
            {
                if (_weekIndex < 0)
                {
                    return $"Please select the day for your weekly report to run.";
                }

                if (tempDateDiff < 7)
                {
                    return $"First Run Time and Last Run Time can not be the same for a weekly report.";
                }
            }

            if (_jobType == TaltaVo.API.Client.ScheduleType.Monthly)
            {
                if (string.IsNullOrEmpty(_monthWeekIndex))
                {
                    return $"Please select the day for your monthly report to run.";
                }

                // Example: a first run on the 1st with an end 30 days later gives 30, which is
                // under 31 and is rejected.
                if (firstDate.Month == 2 && tempDateDiff < (28 - 1) ||
                    tempDateDiff < 31)
                {
                    return $"First Run Time and Last Run Time can not be the same for a monthly report.";
                }
            }

            if (string.IsNullOrEmpty(txtEmailTo.Text))
            {
                return "Please enter email address to deliver report.";
            }

            // Runs only on non-empty text, since the empty case returned above.
            var validEmail = ValidateEmailAddresses(txtEmailTo.Text);

            if (!validEmail)
            {
                return "One or more email address invalid. Please check.";
            }

            return null;
        }

        /// <summary>
        /// Text made only of separators or spaces yields no entries, so the loop does not run and
        /// false is returned.
        /// </summary>
        private bool ValidateEmailAddresses(string emailAddress)
        {
            // Entries are split on ';' and trimmed; a text that MailAddress cannot parse returns
            // false at once.
            var arrEmail = emailAddress.Trim().Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            var isValidEmails = false;

            foreach (var email in arrEmail)
            {
                var trimEmail = email.Trim();

                try
                {
                    var addr = new MailAddress(trimEmail);
                    // A display-name form such as Name <mailbox> parses, but its Address lacks the
                    // name, so it fails this comparison.
                    isValidEmails = (addr.Address == trimEmail);
                }
                catch
                {
                    return false;
                }
            }

            return isValidEmails;
        }

        /// <summary>
        /// Reads every control into the options sent to the scheduler. It must run on the UI
        /// thread, which is why btnSave_Click calls it before starting the worker.
        /// </summary>
        private SubscriptionOfDeviceReportOptions GetReportSettings()
        {
            var options = new SubscriptionOfDeviceReportOptions();
            options.RunOptions = new DeviceReportOptions();
            options.Name = txtReportName.Text;
            options.RunType = _jobType;
            // Daily reports keep a null pattern.
            options.RunPattern = null;

            if (_jobType == TaltaVo.API.Client.ScheduleType.Weekly)
            {
                // Example: _weekIndex 3 gives "Wednesday"; validation has already ensured the
                // index is at least 0.
                options.RunPattern = System.Enum.GetName(typeof(DayOfWeek), _weekIndex);
            }
            else if (_jobType == TaltaVo.API.Client.ScheduleType.Monthly)
            {
                options.RunPattern = ParseMonthlyRunPattern();
            }

            options.RunTime = GetTimeSpan();
            options.EmailTo = CommonHelper.GetEmailAddresses(txtEmailTo.Text);
            options.RunTimeZone = cboTimeZone.SelectedValue.ToString();
            // Only the date part is kept, with Kind Unspecified; the time of day goes separately
            // in RunTime with RunTimeZone.
            options.StartsOn = DateTime.SpecifyKind(dtpDate_FirstRunOn.Value.Date, DateTimeKind.Unspecified);
            options.EndsOn = EndsOn;

            options.RunOptions.SourceIds = null;

            if (rbtnAll_SelectCameras.Checked)
            {
                options.RunOptions.Source = SourceType.Devices;
                // No checked servers give an empty id list.
                var deviceIds = rddl_MultiSelect_Camera.CheckedItems.Select(o => Guid.Parse(o.Value.ToString()))
                    .ToList();
                options.RunOptions.SourceIds = deviceIds;
            }
            else
            {
                options.RunOptions.Source = SourceType.DeviceGroups;
                var deviceGroupIds = _deviceGroups.Select(o => Guid.Parse(o.Id)).ToList();

                options.RunOptions.SourceIds = deviceGroupIds;
            }

            // No checked types give null, which SelectDeviceTypes reads back as all types.
            options.RunOptions.DeviceTypes = rddl_MultiSelect_DeviceType.CheckedItems.Any()
                    ? rddl_MultiSelect_DeviceType.CheckedItems.Select(o => ((NodeType)((RadListDataItem)o.Value).Value).ToString()).ToList()
                    : null;

            // If no radio is checked the status keeps the property's default value.
            if (rbtnHard_HideEnabled.Checked)
            {
                options.RunOptions.HardwareStatus = StatusFilter.HideEnabled;
            }
            else if (rbtn_Hard_HideDisabled.Checked)
            {
                options.RunOptions.HardwareStatus = StatusFilter.HideDisabled;
            }
            else if (rbtnHard_ShowAll.Checked)
            {
                options.RunOptions.HardwareStatus = StatusFilter.Show;
            }

            if (rbtnDev_HideEnabled.Checked)
            {
                options.RunOptions.DeviceStatus = StatusFilter.HideEnabled;
            }
            else if (rbtnDev_HideDisabled.Checked)
            {
                options.RunOptions.DeviceStatus = StatusFilter.HideDisabled;
            }
            else if (rbtnDev_ShowAll.Checked)
            {
                options.RunOptions.DeviceStatus = StatusFilter.Show;
            }

            options.RunOptions.IncludeCameraSnapshots = chkIncludeCameraSnapshots.Checked;
            options.RunOptions.IncludeActualRetention = chkActualRetention.Checked;
            options.RunOptions.IncludeRecorderStorage = chkIncludeRecoderStorage.Checked;
            options.RunOptions.IncludeCameraStorage = chkIncludeCameraStorage.Checked;
            options.RunOptions.IncludeCameraStreams = chkIncludeCameraStreams.Checked;

            if (options.RunOptions.IncludeCameraStreams)
            {
                // Index 0 is "All", saved as null so no stream filter applies.
                options.RunOptions.StreamName = rddl_CameraName.SelectedIndex > 0
                ? rddl_CameraName.SelectedItem.ToString()
                : null;

                options.RunOptions.StreamCodec = rddl_CameraCodec.SelectedIndex > 0
                    ? rddl_CameraCodec.SelectedItem.ToString()
                    : null;

                // A resolution entry other than "All" is text such as "1920 x 1080". CommonHelper
                // splits it into its X and Y parts.
                var resolution = rddl_CameraResolution.SelectedItem.ToString();
                options.RunOptions.StreamResolution = rddl_CameraResolution.SelectedIndex > 0
                    ? new StreamResolutionFilter()
                    {
                        HorizontalPixels = CommonHelper.GetResolutionX(resolution),
                        VerticalPixels = CommonHelper.GetResolutionY(resolution),
                        Operator = GetResolutionOperator()
                    }
                    : null;
            }

            return options;
        }

        /// <summary>
        /// Used both for validation and for the saved options. Unchecked uses the picker's date;
        /// checked gives five years from today, which SetUIValueGeneral reads back as no end date.
        /// </summary>
        private DateTime EndsOn
        {
            get
            {
                var tempDate = chkEndOccurrence.Checked == false ? dtpDate_NoEndDate.Value.Date : DateTime.Now.AddYears(5).Date;

                return DateTime.SpecifyKind(tempDate, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Example: "1:30 PM" splits on ':' and ' ' into "1", "30" and "PM"; with PM chosen, 1
        /// becomes 13, giving 13:30. A part that fails to parse gives 0.
        /// </summary>
        private TimeSpan GetTimeSpan()
        {
            // The selected value has the form "h:mm tt"; the space ends the minutes. If it has no
            // ':', indexing [1] throws.
            var currentTime = cboTimeOfDay.SelectedItem.Value.ToString().Split(new[] { ":", " " }, StringSplitOptions.RemoveEmptyEntries);

            var hour = 0;
            var min = 0;
            var dummy = int.TryParse(currentTime[0], out hour);
            var dummy2 = int.TryParse(currentTime[1], out min);

            // AM turns 12 into 0, so "12:15" AM is 0:15; PM adds 12 to every hour except 12.
            if (cboHourOfDay.SelectedIndex == 0)
            {
                if (hour == 12)
                {
                    hour = 0;
                }
            }

            if (cboHourOfDay.SelectedIndex == 1)
            {
                if (hour != 12)
                {
                    hour += 12;
                }
            }

            return new TimeSpan(hour, min, 0);
        }

        /// <summary>
        /// Inverse of SelectMonthlyIndex: "1" and "31" become "first" and "last", and any other
        /// value saves the day list's selected Value.
        /// </summary>
        private string ParseMonthlyRunPattern()
        {
            switch (_monthWeekIndex)
            {
                case "1":
                    return "first";
                case "31":
                    return "last";
                default:
                    return cboWeeklyDaysOfMonth.SelectedItem.Value.ToString();
            }
        }

        /// <summary>
        /// Follows the designer item order Equal to, At least, At most; any other index, including
        /// -1, gives Exact.
        /// </summary>
        private CompareOperator GetResolutionOperator()
        {
            switch (rddl_CameraResolutionOperator.SelectedIndex)
            {
                default:
                    return CompareOperator.Exact;

                case 1:
                    return CompareOperator.GreaterThanOrEqual;

                case 2:
                    return CompareOperator.LessThanOrEqual;
            }
        }

        #region Background Worker

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on the worker thread; the settings are built on the UI thread and passed
            // in as the argument. Any new control access added here runs off the UI thread.
            var options = (SubscriptionOfDeviceReportOptions)e.Argument;

            // Create for a new report, Update for an edited one; the returned value becomes the
            // Result checked when the worker completes.
            e.Result = _subscriptionId == Guid.Empty ?
                _controller.Scheduler.Create(_siteId, options) :
                _controller.Scheduler.Update(_siteId, _subscriptionId, options);
        }

        /// <summary>
        /// Runs on the UI thread, so controls may be used here.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any non-empty Result counts as a failure; the dialog stays open so the user can
            // retry.
            if (!string.IsNullOrEmpty(e?.Result?.ToString()))
            {
                LoadingHelper.HideLoadingDialog(this, true);
                var message = "Something wrong in adding/updating schedule report. Please try again.";
                Notification.ShowAlert(this, message, string.Empty, ManagementToolbox.Enum.NotificationType.MessageError, ManagementToolbox.Enum.NotificationPosition.BottomRight);
                return;
            }

            // Success: the name is published and the dialog closes with OK.
            ReportName = txtReportName.Text;
            this.Hide();
            LoadingHelper.HideLoadingDialog(this, true);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
