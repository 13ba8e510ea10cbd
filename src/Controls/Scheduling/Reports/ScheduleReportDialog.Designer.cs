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
