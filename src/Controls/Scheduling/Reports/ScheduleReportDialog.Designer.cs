using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Scheduling.Reports
{
    partial class ScheduleReportDialog
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rootRadElement1 = new RootRadElement();
            this.rootRadElement2 = new RootRadElement();
            this.windows8Theme1 = new Windows8Theme();
            this.office2013LightTheme1 = new Office2013LightTheme();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeaderTitle = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlSchedule = new System.Windows.Forms.Panel();
            this.pnlGeneralSchedule = new RadPanel();
            this.lblReportName = new System.Windows.Forms.Label();
            this.txtReportName = new RadTextBox();
            this.lblScheduleType = new System.Windows.Forms.Label();
            this.cboScheduleTypePicker = new RadDropDownList();
            this.pnlWeekly = new System.Windows.Forms.Panel();
            this.lblRepeatOn = new System.Windows.Forms.Label();
            this.lblWeeklyDays = new System.Windows.Forms.Label();
            this.pnlWeeklyDays = new System.Windows.Forms.Panel();
            this.btnWeekly_Sunday = new RadToggleButton();
            this.btnWeekly_Monday = new RadToggleButton();
            this.btnWeekly_Tuesday = new RadToggleButton();
            this.btnWeekly_Wednesday = new RadToggleButton();
            this.btnWeekly_Thursday = new RadToggleButton();
            this.btnWeekly_Friday = new RadToggleButton();
            this.btnWeekly_Saturday = new RadToggleButton();
            this.pnlMonthly = new System.Windows.Forms.Panel();
            this.lblMonthlyDays = new System.Windows.Forms.Label();
            this.pnlMonthlyDays = new System.Windows.Forms.Panel();
            this.btnWeeklyDaysOfMonth_1 = new RadToggleButton();
            this.btnWeeklyDaysOfMonth_Last = new RadToggleButton();
            this.btnWeeklyPerWeek = new RadToggleButton();
            this.cboWeeklyDaysOfMonth = new RadDropDownList();
            this.lblFirstRunOn = new System.Windows.Forms.Label();
            this.dtpDate_FirstRunOn = new RadDateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.dtpDate_NoEndDate = new RadDateTimePicker();
            this.chkEndOccurrence = new System.Windows.Forms.CheckBox();
            this.lblNoEndDate = new System.Windows.Forms.Label();
            this.lblTimeOfDay = new System.Windows.Forms.Label();
            this.cboTimeOfDay = new RadDropDownList();
            this.cboHourOfDay = new RadDropDownList();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.cboTimeZone = new RadDropDownList();
            this.pnlEmail = new RadPanel();
            this.lblEmailTo = new System.Windows.Forms.Label();
            this.txtEmailTo = new RadTextBox();
            this.lblNote = new RadLabel();
            this.pnlSourceFilter = new RadPanel();
            this.lblSource = new System.Windows.Forms.Label();
            this.pnlSourceType = new System.Windows.Forms.Panel();
            this.rbtnAll_SelectCameras = new System.Windows.Forms.RadioButton();
            this.rbtnAll_SelectGroup = new System.Windows.Forms.RadioButton();
            this.pnlSource = new System.Windows.Forms.Panel();
            this.pnlSelectServers = new System.Windows.Forms.Panel();
            this.lblRecordingServers = new System.Windows.Forms.Label();
            this.rddl_MultiSelect_Camera = new RadCheckedDropDownList();
            this.pnlSelectGroup = new System.Windows.Forms.Panel();
            this.lblDeviceGroups = new System.Windows.Forms.Label();
            this.txtSelectGroup = new RadButtonTextBox();
            this.btnGroupSelection = new RadButtonElement();
            this.pnlReportOptions = new RadPanel();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.rddl_MultiSelect_DeviceType = new RadCheckedDropDownList();
            this.lblHardwareStatus = new System.Windows.Forms.Label();
            this.pnlHardwareStatus = new System.Windows.Forms.Panel();
            this.rbtnHard_ShowAll = new System.Windows.Forms.RadioButton();
            this.rbtnHard_HideEnabled = new System.Windows.Forms.RadioButton();
            this.rbtn_Hard_HideDisabled = new System.Windows.Forms.RadioButton();
            this.lblDeviceStatus = new System.Windows.Forms.Label();
            this.pnlDeviceStatus = new System.Windows.Forms.Panel();
            this.rbtnDev_ShowAll = new System.Windows.Forms.RadioButton();
            this.rbtnDev_HideEnabled = new System.Windows.Forms.RadioButton();
            this.rbtnDev_HideDisabled = new System.Windows.Forms.RadioButton();
            this.lblIncludeInReport = new System.Windows.Forms.Label();
            this.chkIncludeCameraSnapshots = new System.Windows.Forms.CheckBox();
            this.chkActualRetention = new System.Windows.Forms.CheckBox();
            this.lblStorage = new System.Windows.Forms.Label();
            this.chkIncludeRecoderStorage = new System.Windows.Forms.CheckBox();
            this.chkIncludeCameraStorage = new System.Windows.Forms.CheckBox();
            this.lblCameraStreams = new System.Windows.Forms.Label();
            this.chkIncludeCameraStreams = new System.Windows.Forms.CheckBox();
            this.pnlCameraStreams = new System.Windows.Forms.Panel();
            this.lblStreamName = new System.Windows.Forms.Label();
            this.rddl_CameraName = new RadDropDownList();
            this.lblStreamCodec = new System.Windows.Forms.Label();
            this.rddl_CameraCodec = new RadDropDownList();
            this.lblStreamResolution = new System.Windows.Forms.Label();
            this.rddl_CameraResolutionOperator = new RadDropDownList();
            this.rddl_CameraResolution = new RadDropDownList();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlSchedule.SuspendLayout();
            this.pnlGeneralSchedule.SuspendLayout();
            this.pnlWeekly.SuspendLayout();
            this.pnlWeeklyDays.SuspendLayout();
            this.pnlMonthly.SuspendLayout();
            this.pnlMonthlyDays.SuspendLayout();
            this.pnlEmail.SuspendLayout();
            this.pnlSourceFilter.SuspendLayout();
            this.pnlSourceType.SuspendLayout();
            this.pnlSource.SuspendLayout();
            this.pnlSelectServers.SuspendLayout();
            this.pnlSelectGroup.SuspendLayout();
            this.pnlReportOptions.SuspendLayout();
            this.pnlHardwareStatus.SuspendLayout();
            this.pnlDeviceStatus.SuspendLayout();
            this.pnlCameraStreams.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(45, 54, 62);
            this.pnlHeader.Controls.Add(this.lblHeaderTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(960, 48);
            // 
            // lblHeaderTitle
            // 
            this.lblHeaderTitle.AutoSize = true;
            this.lblHeaderTitle.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lblHeaderTitle.ForeColor = System.Drawing.Color.White;
            this.lblHeaderTitle.Location = new System.Drawing.Point(15, 11);
            this.lblHeaderTitle.Name = "lblHeaderTitle";
            this.lblHeaderTitle.Text = "Schedule a New Report";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(960, 56);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(718, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(828, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSchedule
            // 
            this.pnlSchedule.AutoScroll = true;
            this.pnlSchedule.Controls.Add(this.pnlGeneralSchedule);
            this.pnlSchedule.Controls.Add(this.pnlEmail);
            this.pnlSchedule.Controls.Add(this.pnlSourceFilter);
            this.pnlSchedule.Controls.Add(this.pnlReportOptions);
            this.pnlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSchedule.Name = "pnlSchedule";
            // 
            // pnlGeneralSchedule
            // 
            this.pnlGeneralSchedule.Controls.Add(this.lblReportName);
            this.pnlGeneralSchedule.Controls.Add(this.txtReportName);
            this.pnlGeneralSchedule.Controls.Add(this.lblScheduleType);
            this.pnlGeneralSchedule.Controls.Add(this.cboScheduleTypePicker);
            this.pnlGeneralSchedule.Controls.Add(this.pnlWeekly);
            this.pnlGeneralSchedule.Controls.Add(this.pnlMonthly);
            this.pnlGeneralSchedule.Controls.Add(this.lblFirstRunOn);
            this.pnlGeneralSchedule.Controls.Add(this.dtpDate_FirstRunOn);
            this.pnlGeneralSchedule.Controls.Add(this.lblEndDate);
            this.pnlGeneralSchedule.Controls.Add(this.dtpDate_NoEndDate);
            this.pnlGeneralSchedule.Controls.Add(this.chkEndOccurrence);
            this.pnlGeneralSchedule.Controls.Add(this.lblNoEndDate);
            this.pnlGeneralSchedule.Controls.Add(this.lblTimeOfDay);
            this.pnlGeneralSchedule.Controls.Add(this.cboTimeOfDay);
            this.pnlGeneralSchedule.Controls.Add(this.cboHourOfDay);
            this.pnlGeneralSchedule.Controls.Add(this.lblTimeZone);
            this.pnlGeneralSchedule.Controls.Add(this.cboTimeZone);
            this.pnlGeneralSchedule.Location = new System.Drawing.Point(15, 10);
            this.pnlGeneralSchedule.Name = "pnlGeneralSchedule";
            this.pnlGeneralSchedule.Size = new System.Drawing.Size(440, 420);
            // 
            // lblReportName
            // 
            this.lblReportName.Location = new System.Drawing.Point(0, 0);
            this.lblReportName.Name = "lblReportName";
            this.lblReportName.Size = new System.Drawing.Size(200, 20);
            this.lblReportName.Text = "Report name";
            // 
            // txtReportName
            // 
            this.txtReportName.Location = new System.Drawing.Point(0, 22);
            this.txtReportName.MaxLength = 100;
            this.txtReportName.Name = "txtReportName";
            this.txtReportName.Size = new System.Drawing.Size(420, 24);
            // 
            // lblScheduleType
            // 
            this.lblScheduleType.Location = new System.Drawing.Point(0, 58);
            this.lblScheduleType.Name = "lblScheduleType";
            this.lblScheduleType.Size = new System.Drawing.Size(200, 20);
            this.lblScheduleType.Text = "Repeat";
            // 
            // cboScheduleTypePicker
            // 
            this.cboScheduleTypePicker.DropDownStyle = RadDropDownStyle.DropDownList;
            this.cboScheduleTypePicker.Location = new System.Drawing.Point(0, 80);
            this.cboScheduleTypePicker.Name = "cboScheduleTypePicker";
            this.cboScheduleTypePicker.Size = new System.Drawing.Size(200, 24);
            this.cboScheduleTypePicker.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.scheduleTypePicker_SelectedValueChanged);
            // 
            // pnlWeekly
            // 
            this.pnlWeekly.Controls.Add(this.lblRepeatOn);
            this.pnlWeekly.Controls.Add(this.pnlWeeklyDays);
            this.pnlWeekly.Controls.Add(this.lblWeeklyDays);
            this.pnlWeekly.Location = new System.Drawing.Point(0, 112);
            this.pnlWeekly.Name = "pnlWeekly";
            this.pnlWeekly.Size = new System.Drawing.Size(430, 70);
            this.pnlWeekly.Visible = false;
            // 
            // lblRepeatOn
            // 
            this.lblRepeatOn.Location = new System.Drawing.Point(0, 0);
            this.lblRepeatOn.Name = "lblRepeatOn";
            this.lblRepeatOn.Size = new System.Drawing.Size(200, 20);
            this.lblRepeatOn.Text = "Repeat on";
            // 
            // pnlWeeklyDays
            // 
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Sunday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Monday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Tuesday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Wednesday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Thursday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Friday);
            this.pnlWeeklyDays.Controls.Add(this.btnWeekly_Saturday);
            this.pnlWeeklyDays.Location = new System.Drawing.Point(0, 22);
            this.pnlWeeklyDays.Name = "pnlWeeklyDays";
            this.pnlWeeklyDays.Size = new System.Drawing.Size(430, 30);
            // 
            // weekly day buttons: Tag is the DayOfWeek number
            // 
            var weekDays = new[] { this.btnWeekly_Sunday, this.btnWeekly_Monday, this.btnWeekly_Tuesday, this.btnWeekly_Wednesday, this.btnWeekly_Thursday, this.btnWeekly_Friday, this.btnWeekly_Saturday };
            var weekDayNames = new[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
            for (int day = 0; day < weekDays.Length; day++)
            {
                weekDays[day].Location = new System.Drawing.Point(day * 60, 0);
                weekDays[day].Name = "btnWeekly_" + weekDayNames[day];
                weekDays[day].Size = new System.Drawing.Size(56, 28);
                weekDays[day].Tag = day.ToString();
                weekDays[day].Text = weekDayNames[day];
                weekDays[day].ToggleStateChanged += new StateChangedEventHandler(this.patternRadToggleButton_OnToggleStateChanged);
            }
            // 
            // lblWeeklyDays
            // 
            this.lblWeeklyDays.ForeColor = System.Drawing.Color.DimGray;
            this.lblWeeklyDays.Location = new System.Drawing.Point(0, 54);
            this.lblWeeklyDays.Name = "lblWeeklyDays";
            this.lblWeeklyDays.Size = new System.Drawing.Size(420, 16);
            this.lblWeeklyDays.Text = "The report runs once a week on the day chosen.";
            // 
            // pnlMonthly
            // 
            this.pnlMonthly.Controls.Add(this.lblMonthlyDays);
            this.pnlMonthly.Controls.Add(this.pnlMonthlyDays);
            this.pnlMonthly.Location = new System.Drawing.Point(0, 112);
            this.pnlMonthly.Name = "pnlMonthly";
            this.pnlMonthly.Size = new System.Drawing.Size(430, 70);
            this.pnlMonthly.Visible = false;
            // 
            // lblMonthlyDays
            // 
            this.lblMonthlyDays.Location = new System.Drawing.Point(0, 0);
            this.lblMonthlyDays.Name = "lblMonthlyDays";
            this.lblMonthlyDays.Size = new System.Drawing.Size(200, 20);
            this.lblMonthlyDays.Text = "Day of the month";
            // 
            // pnlMonthlyDays
            // 
            this.pnlMonthlyDays.Controls.Add(this.btnWeeklyDaysOfMonth_1);
            this.pnlMonthlyDays.Controls.Add(this.btnWeeklyDaysOfMonth_Last);
            this.pnlMonthlyDays.Controls.Add(this.btnWeeklyPerWeek);
            this.pnlMonthlyDays.Controls.Add(this.cboWeeklyDaysOfMonth);
            this.pnlMonthlyDays.Location = new System.Drawing.Point(0, 22);
            this.pnlMonthlyDays.Name = "pnlMonthlyDays";
            this.pnlMonthlyDays.Size = new System.Drawing.Size(430, 30);
            // 
            // btnWeeklyDaysOfMonth_1
            // 
            this.btnWeeklyDaysOfMonth_1.Location = new System.Drawing.Point(0, 0);
            this.btnWeeklyDaysOfMonth_1.Name = "btnWeeklyDaysOfMonth_1";
            this.btnWeeklyDaysOfMonth_1.Size = new System.Drawing.Size(70, 28);
            this.btnWeeklyDaysOfMonth_1.Tag = "1";
            this.btnWeeklyDaysOfMonth_1.Text = "First";
            this.btnWeeklyDaysOfMonth_1.ToggleStateChanged += new StateChangedEventHandler(this.WeeklyDaysOfMonthRadToggleButton_OnToggleStateChanged);
            // 
            // btnWeeklyDaysOfMonth_Last
            // 
            this.btnWeeklyDaysOfMonth_Last.Location = new System.Drawing.Point(76, 0);
            this.btnWeeklyDaysOfMonth_Last.Name = "btnWeeklyDaysOfMonth_Last";
            this.btnWeeklyDaysOfMonth_Last.Size = new System.Drawing.Size(70, 28);
            this.btnWeeklyDaysOfMonth_Last.Tag = "31";
            this.btnWeeklyDaysOfMonth_Last.Text = "Last";
            this.btnWeeklyDaysOfMonth_Last.ToggleStateChanged += new StateChangedEventHandler(this.WeeklyDaysOfMonthRadToggleButton_OnToggleStateChanged);
            // 
            // btnWeeklyPerWeek
            // 
            this.btnWeeklyPerWeek.Location = new System.Drawing.Point(152, 0);
            this.btnWeeklyPerWeek.Name = "btnWeeklyPerWeek";
            this.btnWeeklyPerWeek.Size = new System.Drawing.Size(70, 28);
            this.btnWeeklyPerWeek.Tag = "day";
            this.btnWeeklyPerWeek.Text = "Day";
            this.btnWeeklyPerWeek.ToggleStateChanged += new StateChangedEventHandler(this.WeeklyDaysOfMonthRadToggleButton_OnToggleStateChanged);
            // 
            // cboWeeklyDaysOfMonth
            // 
            this.cboWeeklyDaysOfMonth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cboWeeklyDaysOfMonth.DropDownStyle = RadDropDownStyle.DropDownList;
            this.cboWeeklyDaysOfMonth.Enabled = false;
            this.cboWeeklyDaysOfMonth.Location = new System.Drawing.Point(230, 2);
            this.cboWeeklyDaysOfMonth.Name = "cboWeeklyDaysOfMonth";
            this.cboWeeklyDaysOfMonth.Size = new System.Drawing.Size(80, 24);
            // 
            // lblFirstRunOn
            // 
            this.lblFirstRunOn.Location = new System.Drawing.Point(0, 188);
            this.lblFirstRunOn.Name = "lblFirstRunOn";
            this.lblFirstRunOn.Size = new System.Drawing.Size(200, 20);
            this.lblFirstRunOn.Text = "First run on";
            // 
            // dtpDate_FirstRunOn
            // 
            this.dtpDate_FirstRunOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate_FirstRunOn.Location = new System.Drawing.Point(0, 210);
            this.dtpDate_FirstRunOn.Name = "dtpDate_FirstRunOn";
            this.dtpDate_FirstRunOn.Size = new System.Drawing.Size(200, 24);
            this.dtpDate_FirstRunOn.ValueChanged += new System.EventHandler(this.dtpDate_FirstRunOn_ValueChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(220, 188);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(200, 20);
            this.lblEndDate.Text = "End date";
            // 
            // dtpDate_NoEndDate
            // 
            this.dtpDate_NoEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate_NoEndDate.Location = new System.Drawing.Point(220, 210);
            this.dtpDate_NoEndDate.Name = "dtpDate_NoEndDate";
            this.dtpDate_NoEndDate.Size = new System.Drawing.Size(200, 24);
            // 
            // chkEndOccurrence
            // 
            this.chkEndOccurrence.AutoSize = true;
            this.chkEndOccurrence.Checked = true;
            this.chkEndOccurrence.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEndOccurrence.Location = new System.Drawing.Point(220, 240);
            this.chkEndOccurrence.Name = "chkEndOccurrence";
            this.chkEndOccurrence.Size = new System.Drawing.Size(18, 17);
            this.chkEndOccurrence.CheckedChanged += new System.EventHandler(this.chkEndOccurrence_CheckedChanged);
            // 
            // lblNoEndDate
            // 
            this.lblNoEndDate.Location = new System.Drawing.Point(240, 240);
            this.lblNoEndDate.Name = "lblNoEndDate";
            this.lblNoEndDate.Size = new System.Drawing.Size(180, 20);
            this.lblNoEndDate.Text = "No end date";
            // 
            // lblTimeOfDay
            // 
            this.lblTimeOfDay.Location = new System.Drawing.Point(0, 272);
            this.lblTimeOfDay.Name = "lblTimeOfDay";
            this.lblTimeOfDay.Size = new System.Drawing.Size(200, 20);
            this.lblTimeOfDay.Text = "Time of day";
            // 
            // cboTimeOfDay
            // 
            this.cboTimeOfDay.DropDownStyle = RadDropDownStyle.DropDownList;
            this.cboTimeOfDay.Location = new System.Drawing.Point(0, 294);
            this.cboTimeOfDay.Name = "cboTimeOfDay";
            this.cboTimeOfDay.Size = new System.Drawing.Size(120, 24);
            // 
            // cboHourOfDay
            // 
            this.cboHourOfDay.DropDownStyle = RadDropDownStyle.DropDownList;
            this.cboHourOfDay.Items.Add(new RadListDataItem("AM"));
            this.cboHourOfDay.Items.Add(new RadListDataItem("PM"));
            this.cboHourOfDay.Location = new System.Drawing.Point(130, 294);
            this.cboHourOfDay.Name = "cboHourOfDay";
            this.cboHourOfDay.Size = new System.Drawing.Size(70, 24);
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.Location = new System.Drawing.Point(0, 330);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(200, 20);
            this.lblTimeZone.Text = "Time zone";
            // 
            // cboTimeZone
            // 
            this.cboTimeZone.DropDownStyle = RadDropDownStyle.DropDownList;
            this.cboTimeZone.Location = new System.Drawing.Point(0, 352);
            this.cboTimeZone.Name = "cboTimeZone";
            this.cboTimeZone.Size = new System.Drawing.Size(420, 24);
            // 
            // pnlEmail
            // 
            this.pnlEmail.Controls.Add(this.lblEmailTo);
            this.pnlEmail.Controls.Add(this.txtEmailTo);
            this.pnlEmail.Controls.Add(this.lblNote);
            this.pnlEmail.Location = new System.Drawing.Point(15, 440);
            this.pnlEmail.Name = "pnlEmail";
            this.pnlEmail.Size = new System.Drawing.Size(440, 120);
            // 
            // lblEmailTo
            // 
            this.lblEmailTo.Location = new System.Drawing.Point(0, 0);
            this.lblEmailTo.Name = "lblEmailTo";
            this.lblEmailTo.Size = new System.Drawing.Size(200, 20);
            this.lblEmailTo.Text = "Send the report to";
            // 
            // txtEmailTo
            // 
            this.txtEmailTo.Location = new System.Drawing.Point(0, 22);
            this.txtEmailTo.Multiline = true;
            this.txtEmailTo.Name = "txtEmailTo";
            this.txtEmailTo.Size = new System.Drawing.Size(420, 60);
            // 
            // lblNote
            // 
            this.lblNote.ForeColor = System.Drawing.Color.DimGray;
            this.lblNote.Location = new System.Drawing.Point(0, 88);
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "Separate e-mail addresses with a semicolon (;).";
            // 
            // pnlSourceFilter
            // 
            this.pnlSourceFilter.Controls.Add(this.lblSource);
            this.pnlSourceFilter.Controls.Add(this.pnlSourceType);
            this.pnlSourceFilter.Controls.Add(this.pnlSource);
            this.pnlSourceFilter.Location = new System.Drawing.Point(480, 10);
            this.pnlSourceFilter.Name = "pnlSourceFilter";
            this.pnlSourceFilter.Size = new System.Drawing.Size(450, 110);
            // 
            // lblSource
            // 
            this.lblSource.Location = new System.Drawing.Point(0, 0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(200, 20);
            this.lblSource.Text = "Report on";
            // 
            // pnlSourceType
            // 
            this.pnlSourceType.Controls.Add(this.rbtnAll_SelectCameras);
            this.pnlSourceType.Controls.Add(this.rbtnAll_SelectGroup);
            this.pnlSourceType.Location = new System.Drawing.Point(0, 22);
            this.pnlSourceType.Name = "pnlSourceType";
            this.pnlSourceType.Size = new System.Drawing.Size(440, 26);
            // 
            // rbtnAll_SelectCameras
            // 
            this.rbtnAll_SelectCameras.AutoSize = true;
            this.rbtnAll_SelectCameras.Checked = true;
            this.rbtnAll_SelectCameras.Location = new System.Drawing.Point(0, 3);
            this.rbtnAll_SelectCameras.Name = "rbtnAll_SelectCameras";
            this.rbtnAll_SelectCameras.TabStop = true;
            this.rbtnAll_SelectCameras.Text = "Recording servers";
            this.rbtnAll_SelectCameras.CheckedChanged += new System.EventHandler(this.rbtnSchedulerOnceADay_Toggled);
            // 
            // rbtnAll_SelectGroup
            // 
            this.rbtnAll_SelectGroup.AutoSize = true;
            this.rbtnAll_SelectGroup.Location = new System.Drawing.Point(160, 3);
            this.rbtnAll_SelectGroup.Name = "rbtnAll_SelectGroup";
            this.rbtnAll_SelectGroup.Text = "Device groups";
            this.rbtnAll_SelectGroup.CheckedChanged += new System.EventHandler(this.rbtnSchedulerOnceADay_Toggled);
            // 
            // pnlSource
            // 
            this.pnlSource.Controls.Add(this.pnlSelectServers);
            this.pnlSource.Controls.Add(this.pnlSelectGroup);
            this.pnlSource.Location = new System.Drawing.Point(0, 52);
            this.pnlSource.Name = "pnlSource";
            this.pnlSource.Size = new System.Drawing.Size(440, 54);
            // 
            // pnlSelectServers
            // 
            this.pnlSelectServers.Controls.Add(this.lblRecordingServers);
            this.pnlSelectServers.Controls.Add(this.rddl_MultiSelect_Camera);
            this.pnlSelectServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectServers.Name = "pnlSelectServers";
            // 
            // lblRecordingServers
            // 
            this.lblRecordingServers.Location = new System.Drawing.Point(0, 0);
            this.lblRecordingServers.Name = "lblRecordingServers";
            this.lblRecordingServers.Size = new System.Drawing.Size(200, 20);
            this.lblRecordingServers.Text = "Recording servers";
            // 
            // rddl_MultiSelect_Camera
            // 
            this.rddl_MultiSelect_Camera.Location = new System.Drawing.Point(0, 22);
            this.rddl_MultiSelect_Camera.Name = "rddl_MultiSelect_Camera";
            this.rddl_MultiSelect_Camera.Size = new System.Drawing.Size(430, 26);
            this.rddl_MultiSelect_Camera.ItemCheckedChanged += new RadCheckedListDataItemEventHandler(this.rddl_MultiSelect_Camera_CheckedItemRemovedFromCheckedDropDownList);
            this.rddl_MultiSelect_Camera.TextBlockFormatting += new TextBlockFormattingEventHandler(this.TextBlockFormatting_HandlerMS);
            this.rddl_MultiSelect_Camera.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rddl_ModSelect_Camera_KeyDown);
            // 
            // pnlSelectGroup
            // 
            this.pnlSelectGroup.Controls.Add(this.lblDeviceGroups);
            this.pnlSelectGroup.Controls.Add(this.txtSelectGroup);
            this.pnlSelectGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelectGroup.Name = "pnlSelectGroup";
            this.pnlSelectGroup.Visible = false;
            // 
            // lblDeviceGroups
            // 
            this.lblDeviceGroups.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceGroups.Name = "lblDeviceGroups";
            this.lblDeviceGroups.Size = new System.Drawing.Size(200, 20);
            this.lblDeviceGroups.Text = "Device groups";
            // 
            // txtSelectGroup
            // 
            this.txtSelectGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.txtSelectGroup.Location = new System.Drawing.Point(0, 22);
            this.txtSelectGroup.Name = "txtSelectGroup";
            this.txtSelectGroup.ReadOnly = true;
            this.txtSelectGroup.RightButtonItems.Add(this.btnGroupSelection);
            this.txtSelectGroup.Size = new System.Drawing.Size(430, 24);
            this.txtSelectGroup.Text = "All Device Groups";
            // The text box opens the group picker too, where its side button is not drawn.
            this.txtSelectGroup.Click += new System.EventHandler(this.btnGroupSelection_Click);
            // 
            // btnGroupSelection
            // 
            this.btnGroupSelection.Name = "btnGroupSelection";
            this.btnGroupSelection.Text = "Select device groups";
            this.btnGroupSelection.Click += new System.EventHandler(this.btnGroupSelection_Click);
            // 
            // pnlReportOptions
            // 
            this.pnlReportOptions.Controls.Add(this.lblDeviceType);
            this.pnlReportOptions.Controls.Add(this.rddl_MultiSelect_DeviceType);
            this.pnlReportOptions.Controls.Add(this.lblHardwareStatus);
            this.pnlReportOptions.Controls.Add(this.pnlHardwareStatus);
            this.pnlReportOptions.Controls.Add(this.lblDeviceStatus);
            this.pnlReportOptions.Controls.Add(this.pnlDeviceStatus);
            this.pnlReportOptions.Controls.Add(this.lblIncludeInReport);
            this.pnlReportOptions.Controls.Add(this.chkIncludeCameraSnapshots);
            this.pnlReportOptions.Controls.Add(this.chkActualRetention);
            this.pnlReportOptions.Controls.Add(this.lblStorage);
            this.pnlReportOptions.Controls.Add(this.chkIncludeRecoderStorage);
            this.pnlReportOptions.Controls.Add(this.chkIncludeCameraStorage);
            this.pnlReportOptions.Controls.Add(this.lblCameraStreams);
            this.pnlReportOptions.Controls.Add(this.chkIncludeCameraStreams);
            this.pnlReportOptions.Controls.Add(this.pnlCameraStreams);
            this.pnlReportOptions.Location = new System.Drawing.Point(480, 125);
            this.pnlReportOptions.Name = "pnlReportOptions";
            this.pnlReportOptions.Size = new System.Drawing.Size(450, 440);
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.Location = new System.Drawing.Point(0, 0);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(200, 20);
            this.lblDeviceType.Text = "Device types";
            // 
            // rddl_MultiSelect_DeviceType
            // 
            this.rddl_MultiSelect_DeviceType.Location = new System.Drawing.Point(0, 22);
            this.rddl_MultiSelect_DeviceType.Name = "rddl_MultiSelect_DeviceType";
            this.rddl_MultiSelect_DeviceType.Size = new System.Drawing.Size(430, 26);
            this.rddl_MultiSelect_DeviceType.ItemCheckedChanged += new RadCheckedListDataItemEventHandler(this.rddl_MultiSelect_DeviceType_CheckedItemRemovedFromCheckedDropDownList);
            this.rddl_MultiSelect_DeviceType.TextBlockFormatting += new TextBlockFormattingEventHandler(this.TextBlockFormatting_HandlerMS);
            this.rddl_MultiSelect_DeviceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cameraREDDL_KeyPress);
            // 
            // lblHardwareStatus
            // 
            this.lblHardwareStatus.Location = new System.Drawing.Point(0, 58);
            this.lblHardwareStatus.Name = "lblHardwareStatus";
            this.lblHardwareStatus.Size = new System.Drawing.Size(120, 20);
            this.lblHardwareStatus.Text = "Hardware";
            // 
            // pnlHardwareStatus
            // 
            this.pnlHardwareStatus.Controls.Add(this.rbtnHard_ShowAll);
            this.pnlHardwareStatus.Controls.Add(this.rbtnHard_HideEnabled);
            this.pnlHardwareStatus.Controls.Add(this.rbtn_Hard_HideDisabled);
            this.pnlHardwareStatus.Location = new System.Drawing.Point(120, 54);
            this.pnlHardwareStatus.Name = "pnlHardwareStatus";
            this.pnlHardwareStatus.Size = new System.Drawing.Size(320, 26);
            // 
            // rbtnHard_ShowAll
            // 
            this.rbtnHard_ShowAll.Size = new System.Drawing.Size(85, 20);
            this.rbtnHard_ShowAll.Location = new System.Drawing.Point(0, 3);
            this.rbtnHard_ShowAll.Name = "rbtnHard_ShowAll";
            this.rbtnHard_ShowAll.Text = "Show all";
            // 
            // rbtnHard_HideEnabled
            // 
            this.rbtnHard_HideEnabled.Size = new System.Drawing.Size(105, 20);
            this.rbtnHard_HideEnabled.Location = new System.Drawing.Point(90, 3);
            this.rbtnHard_HideEnabled.Name = "rbtnHard_HideEnabled";
            this.rbtnHard_HideEnabled.Text = "Hide enabled";
            // 
            // rbtn_Hard_HideDisabled
            // 
            this.rbtn_Hard_HideDisabled.Size = new System.Drawing.Size(110, 20);
            this.rbtn_Hard_HideDisabled.Location = new System.Drawing.Point(200, 3);
            this.rbtn_Hard_HideDisabled.Name = "rbtn_Hard_HideDisabled";
            this.rbtn_Hard_HideDisabled.Text = "Hide disabled";
            // 
            // lblDeviceStatus
            // 
            this.lblDeviceStatus.Location = new System.Drawing.Point(0, 88);
            this.lblDeviceStatus.Name = "lblDeviceStatus";
            this.lblDeviceStatus.Size = new System.Drawing.Size(120, 20);
            this.lblDeviceStatus.Text = "Devices";
            // 
            // pnlDeviceStatus
            // 
            this.pnlDeviceStatus.Controls.Add(this.rbtnDev_ShowAll);
            this.pnlDeviceStatus.Controls.Add(this.rbtnDev_HideEnabled);
            this.pnlDeviceStatus.Controls.Add(this.rbtnDev_HideDisabled);
            this.pnlDeviceStatus.Location = new System.Drawing.Point(120, 84);
            this.pnlDeviceStatus.Name = "pnlDeviceStatus";
            this.pnlDeviceStatus.Size = new System.Drawing.Size(320, 26);
            // 
            // rbtnDev_ShowAll
            // 
            this.rbtnDev_ShowAll.Size = new System.Drawing.Size(85, 20);
            this.rbtnDev_ShowAll.Location = new System.Drawing.Point(0, 3);
            this.rbtnDev_ShowAll.Name = "rbtnDev_ShowAll";
            this.rbtnDev_ShowAll.Text = "Show all";
            // 
            // rbtnDev_HideEnabled
            // 
            this.rbtnDev_HideEnabled.Size = new System.Drawing.Size(105, 20);
            this.rbtnDev_HideEnabled.Location = new System.Drawing.Point(90, 3);
            this.rbtnDev_HideEnabled.Name = "rbtnDev_HideEnabled";
            this.rbtnDev_HideEnabled.Text = "Hide enabled";
            // 
            // rbtnDev_HideDisabled
            // 
            this.rbtnDev_HideDisabled.Size = new System.Drawing.Size(110, 20);
            this.rbtnDev_HideDisabled.Location = new System.Drawing.Point(200, 3);
            this.rbtnDev_HideDisabled.Name = "rbtnDev_HideDisabled";
            this.rbtnDev_HideDisabled.Text = "Hide disabled";
            // 
            // lblIncludeInReport
            // 
            this.lblIncludeInReport.Location = new System.Drawing.Point(0, 122);
            this.lblIncludeInReport.Name = "lblIncludeInReport";
            this.lblIncludeInReport.Size = new System.Drawing.Size(120, 20);
            this.lblIncludeInReport.Text = "Include";
            // 
            // chkIncludeCameraSnapshots
            // 
            this.chkIncludeCameraSnapshots.AutoSize = true;
            this.chkIncludeCameraSnapshots.Location = new System.Drawing.Point(120, 120);
            this.chkIncludeCameraSnapshots.Name = "chkIncludeCameraSnapshots";
            this.chkIncludeCameraSnapshots.Text = "Camera snapshots";
            // 
            // chkActualRetention
            // 
            this.chkActualRetention.AutoSize = true;
            this.chkActualRetention.Location = new System.Drawing.Point(280, 120);
            this.chkActualRetention.Name = "chkActualRetention";
            this.chkActualRetention.Text = "Actual retention";
            // 
            // lblStorage
            // 
            this.lblStorage.Location = new System.Drawing.Point(0, 150);
            this.lblStorage.Name = "lblStorage";
            this.lblStorage.Size = new System.Drawing.Size(120, 20);
            this.lblStorage.Text = "Storage";
            // 
            // chkIncludeRecoderStorage
            // 
            this.chkIncludeRecoderStorage.AutoSize = true;
            this.chkIncludeRecoderStorage.Location = new System.Drawing.Point(120, 148);
            this.chkIncludeRecoderStorage.Name = "chkIncludeRecoderStorage";
            this.chkIncludeRecoderStorage.Text = "Recorder storage";
            // 
            // chkIncludeCameraStorage
            // 
            this.chkIncludeCameraStorage.AutoSize = true;
            this.chkIncludeCameraStorage.Location = new System.Drawing.Point(280, 148);
            this.chkIncludeCameraStorage.Name = "chkIncludeCameraStorage";
            this.chkIncludeCameraStorage.Text = "Camera storage";
            // 
            // lblCameraStreams
            // 
            this.lblCameraStreams.Location = new System.Drawing.Point(0, 180);
            this.lblCameraStreams.Name = "lblCameraStreams";
            this.lblCameraStreams.Size = new System.Drawing.Size(120, 20);
            this.lblCameraStreams.Text = "Streams";
            // 
            // chkIncludeCameraStreams
            // 
            this.chkIncludeCameraStreams.AutoSize = true;
            this.chkIncludeCameraStreams.Location = new System.Drawing.Point(120, 178);
            this.chkIncludeCameraStreams.Name = "chkIncludeCameraStreams";
            this.chkIncludeCameraStreams.Text = "Camera streams";
            this.chkIncludeCameraStreams.CheckedChanged += new System.EventHandler(this.cameraResolutionToggleCheckedChanged);
            // 
            // pnlCameraStreams
            // 
            this.pnlCameraStreams.Controls.Add(this.lblStreamName);
            this.pnlCameraStreams.Controls.Add(this.rddl_CameraName);
            this.pnlCameraStreams.Controls.Add(this.lblStreamCodec);
            this.pnlCameraStreams.Controls.Add(this.rddl_CameraCodec);
            this.pnlCameraStreams.Controls.Add(this.lblStreamResolution);
            this.pnlCameraStreams.Controls.Add(this.rddl_CameraResolutionOperator);
            this.pnlCameraStreams.Controls.Add(this.rddl_CameraResolution);
            this.pnlCameraStreams.Location = new System.Drawing.Point(0, 206);
            this.pnlCameraStreams.Name = "pnlCameraStreams";
            this.pnlCameraStreams.Size = new System.Drawing.Size(440, 100);
            // 
            // lblStreamName
            // 
            this.lblStreamName.Location = new System.Drawing.Point(20, 6);
            this.lblStreamName.Name = "lblStreamName";
            this.lblStreamName.Size = new System.Drawing.Size(100, 20);
            this.lblStreamName.Text = "Stream";
            // 
            // rddl_CameraName
            // 
            this.rddl_CameraName.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddl_CameraName.Items.Add(new RadListDataItem("All"));
            this.rddl_CameraName.Items.Add(new RadListDataItem("Video stream 1"));
            this.rddl_CameraName.Items.Add(new RadListDataItem("Video stream 2"));
            this.rddl_CameraName.Items.Add(new RadListDataItem("Video stream 3"));
            this.rddl_CameraName.Location = new System.Drawing.Point(120, 2);
            this.rddl_CameraName.Name = "rddl_CameraName";
            this.rddl_CameraName.Size = new System.Drawing.Size(200, 24);
            // 
            // lblStreamCodec
            // 
            this.lblStreamCodec.Location = new System.Drawing.Point(20, 38);
            this.lblStreamCodec.Name = "lblStreamCodec";
            this.lblStreamCodec.Size = new System.Drawing.Size(100, 20);
            this.lblStreamCodec.Text = "Codec";
            // 
            // rddl_CameraCodec
            // 
            this.rddl_CameraCodec.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddl_CameraCodec.Items.Add(new RadListDataItem("All"));
            this.rddl_CameraCodec.Items.Add(new RadListDataItem("H.264"));
            this.rddl_CameraCodec.Items.Add(new RadListDataItem("H.265"));
            this.rddl_CameraCodec.Items.Add(new RadListDataItem("MJPEG"));
            this.rddl_CameraCodec.Location = new System.Drawing.Point(120, 34);
            this.rddl_CameraCodec.Name = "rddl_CameraCodec";
            this.rddl_CameraCodec.Size = new System.Drawing.Size(200, 24);
            // 
            // lblStreamResolution
            // 
            this.lblStreamResolution.Location = new System.Drawing.Point(20, 70);
            this.lblStreamResolution.Name = "lblStreamResolution";
            this.lblStreamResolution.Size = new System.Drawing.Size(100, 20);
            this.lblStreamResolution.Text = "Resolution";
            // 
            // rddl_CameraResolutionOperator
            // 
            this.rddl_CameraResolutionOperator.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddl_CameraResolutionOperator.Items.Add(new RadListDataItem("Equal to"));
            this.rddl_CameraResolutionOperator.Items.Add(new RadListDataItem("At least"));
            this.rddl_CameraResolutionOperator.Items.Add(new RadListDataItem("At most"));
            this.rddl_CameraResolutionOperator.Location = new System.Drawing.Point(120, 66);
            this.rddl_CameraResolutionOperator.Name = "rddl_CameraResolutionOperator";
            this.rddl_CameraResolutionOperator.Size = new System.Drawing.Size(110, 24);
            // 
            // rddl_CameraResolution
            // 
            this.rddl_CameraResolution.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rddl_CameraResolution.Location = new System.Drawing.Point(240, 66);
            this.rddl_CameraResolution.Name = "rddl_CameraResolution";
            this.rddl_CameraResolution.Size = new System.Drawing.Size(190, 24);
            // 
            // ScheduleReportDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(960, 715);
            this.Controls.Add(this.pnlSchedule);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleReportDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheduled Report";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlSchedule.ResumeLayout(false);
            this.pnlGeneralSchedule.ResumeLayout(false);
            this.pnlWeekly.ResumeLayout(false);
            this.pnlWeeklyDays.ResumeLayout(false);
            this.pnlMonthly.ResumeLayout(false);
            this.pnlMonthlyDays.ResumeLayout(false);
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            this.pnlSourceFilter.ResumeLayout(false);
            this.pnlSourceType.ResumeLayout(false);
            this.pnlSourceType.PerformLayout();
            this.pnlSource.ResumeLayout(false);
            this.pnlSelectServers.ResumeLayout(false);
            this.pnlSelectGroup.ResumeLayout(false);
            this.pnlReportOptions.ResumeLayout(false);
            this.pnlReportOptions.PerformLayout();
            this.pnlHardwareStatus.ResumeLayout(false);
            this.pnlHardwareStatus.PerformLayout();
            this.pnlDeviceStatus.ResumeLayout(false);
            this.pnlDeviceStatus.PerformLayout();
            this.pnlCameraStreams.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private RootRadElement rootRadElement1;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private Windows8Theme windows8Theme1;
        private RootRadElement rootRadElement2;
        private System.Windows.Forms.Label lblHeaderTitle;
        private System.Windows.Forms.Label lblReportName;
        private RadTextBox txtReportName;
        private RadDateTimePicker dtpDate_FirstRunOn;
        private Office2013LightTheme office2013LightTheme1;
        private RadDateTimePicker dtpDate_NoEndDate;
        private RadDropDownList cboScheduleTypePicker;
        private RadDropDownList cboTimeOfDay;
        private System.Windows.Forms.Label lblScheduleType;
        private RadPanel pnlGeneralSchedule;
        private System.Windows.Forms.Panel pnlWeekly;
        private System.Windows.Forms.Label lblFirstRunOn;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblTimeOfDay;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.Label lblRepeatOn;
        private RadDropDownList cboTimeZone;
        private RadDropDownList cboHourOfDay;
        private System.Windows.Forms.Panel pnlSchedule;
        private System.Windows.Forms.Panel pnlMonthly;
        private System.Windows.Forms.Label lblWeeklyDays;
        private System.Windows.Forms.Label lblMonthlyDays;
        private RadPanel pnlSourceFilter;
        private System.Windows.Forms.Panel pnlWeeklyDays;
        private System.Windows.Forms.Panel pnlMonthlyDays;
        private RadToggleButton btnWeekly_Saturday;
        private RadToggleButton btnWeekly_Friday;
        private RadToggleButton btnWeekly_Thursday;
        private RadToggleButton btnWeekly_Wednesday;
        private RadToggleButton btnWeekly_Tuesday;
        private RadToggleButton btnWeekly_Monday;
        private RadToggleButton btnWeekly_Sunday;
        private RadDropDownList cboWeeklyDaysOfMonth;
        private RadToggleButton btnWeeklyPerWeek;
        private RadToggleButton btnWeeklyDaysOfMonth_Last;
        private RadToggleButton btnWeeklyDaysOfMonth_1;
        private RadPanel pnlEmail;
        private System.Windows.Forms.Label lblEmailTo;
        private System.Windows.Forms.Panel pnlSource;
        private System.Windows.Forms.Panel pnlSourceType;
        private System.Windows.Forms.RadioButton rbtnAll_SelectCameras;
        private System.Windows.Forms.RadioButton rbtnAll_SelectGroup;
        private System.Windows.Forms.Label lblSource;
        private RadPanel pnlReportOptions;
        private RadCheckedDropDownList rddl_MultiSelect_DeviceType;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.CheckBox chkActualRetention;
        private System.Windows.Forms.Label lblIncludeInReport;
        private System.Windows.Forms.Panel pnlDeviceStatus;
        private System.Windows.Forms.RadioButton rbtnDev_HideEnabled;
        private System.Windows.Forms.RadioButton rbtnDev_ShowAll;
        private System.Windows.Forms.RadioButton rbtnDev_HideDisabled;
        private System.Windows.Forms.Label lblDeviceStatus;
        private System.Windows.Forms.Panel pnlHardwareStatus;
        private System.Windows.Forms.RadioButton rbtnHard_ShowAll;
        private System.Windows.Forms.RadioButton rbtnHard_HideEnabled;
        private System.Windows.Forms.RadioButton rbtn_Hard_HideDisabled;
        private System.Windows.Forms.Label lblHardwareStatus;
        private System.Windows.Forms.CheckBox chkIncludeCameraSnapshots;
        private System.Windows.Forms.CheckBox chkIncludeCameraStorage;
        private System.Windows.Forms.CheckBox chkIncludeRecoderStorage;
        private System.Windows.Forms.Label lblCameraStreams;
        private System.Windows.Forms.Label lblStorage;
        private System.Windows.Forms.CheckBox chkIncludeCameraStreams;
        private System.Windows.Forms.Panel pnlCameraStreams;
        private RadDropDownList rddl_CameraName;
        private RadDropDownList rddl_CameraCodec;
        private RadDropDownList rddl_CameraResolutionOperator;
        private RadDropDownList rddl_CameraResolution;
        private System.Windows.Forms.Label lblStreamName;
        private System.Windows.Forms.Label lblStreamCodec;
        private System.Windows.Forms.Label lblStreamResolution;
        private System.Windows.Forms.Panel pnlSelectServers;
        private RadCheckedDropDownList rddl_MultiSelect_Camera;
        private System.Windows.Forms.Label lblRecordingServers;
        private System.Windows.Forms.Panel pnlSelectGroup;
        private RadButtonTextBox txtSelectGroup;
        private RadButtonElement btnGroupSelection;
        private System.Windows.Forms.Label lblDeviceGroups;
        private System.Windows.Forms.CheckBox chkEndOccurrence;
        private System.Windows.Forms.Label lblNoEndDate;
        private RadTextBox txtEmailTo;
        private RadLabel lblNote;
    }
}
