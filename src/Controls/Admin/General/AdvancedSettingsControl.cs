/*
 * A settings panel that shows three values of a SettingsConfiguration and writes them back: a
 * report snapshot timeout, an address scan timeout and an include-interconnect flag. The
 * constructor builds the controls and then puts the title and note texts on the labels. Initialize
 * stores the configuration and copies its values into the two spin editors and the toggle switch.
 * Save copies the edited values back into that same object. Initialize must run before Save, since
 * Save writes through the stored configuration.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagementToolbox.Models.UserSettings;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Admin.General
{
    public class AdvancedSettingsControl : UserControl
    {
        #region Variables

        /// <summary>
        /// InitializeStrings copies these texts onto the labels after the designer has set its own
        /// texts, so these values are the ones shown at runtime.
        /// </summary>
        readonly string Str_ReportSnapshotTimeoutTitle = "Report Snapshot Timeout";
        readonly string Str_ReportSnapshotTimeoutNote = "This is the time period which QuaneBex will wait for camera report snapshot before time out.";
        readonly string Str_AddressScanTimeoutTitle = "IoT Address Scan Timeout";
        readonly string Str_AddressScanTimeoutNote = "This specifies the maximum number of milliseconds to wait for the reply from each IoT device when performing address scan.";
        readonly string Str_IncludeInterconnectTitle = "Include Interconnect";
        /// <summary>
        /// Only Initialize sets this; SetData and Save both read through it.
        /// </summary>
        private SettingsConfiguration _configuration;

        private IContainer components = null;
        private Label Label_Header;
        private Label Label_IncludeInterconnectTitle;
        private RadToggleSwitch RadToggleSwitch_IncludeInterconnect;
        private RadLabel RadLabel_ReportSnapshotTimeoutRange;
        private RadLabel RadLabel_ReportSnapshotTimeoutUnit;
        private RadLabel RadLabel_ReportSnapshotTimeoutNote;
        private Label Label_ReportSnapshotTimeoutTitle;
        private RadSpinEditor RadSpinEditor_ReportSnapshotTimeout;
        private RadLabel RadLabel_AddressScanTimeoutRange;
        private RadLabel RadLabel_AddressScanTimeoutUnit;
        private RadLabel RadLabel_AddressScanTimeoutNote;
        private Label Label_AddressScanTimeoutTitle;
        private RadSpinEditor RadSpinEditor_AddressScanTimeout;

        #endregion Variables

        #region Constructor

        public AdvancedSettingsControl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the labels it writes to are created
            // there.
            InitializeStrings();
        }

        /// <summary>
        /// Initialize data
        /// </summary>
        /// <param name="configuration"></param>
        public void Initialize(SettingsConfiguration configuration)
        {
            _configuration = configuration;

            // Any defaults the designer put into the editors are overwritten here with the
            // configuration's values.
            SetData();
        }

        /// <summary>
        /// Save data
        /// </summary>
        public void Save()
        {
            // Convert.ToInt32 rounds a fractional decimal to the nearest integer, with ties going
            // to the even number, so 15.5 becomes 16 and 14.5 becomes 14.
            _configuration.ReportSnapshotTimeout = Convert.ToInt32(RadSpinEditor_ReportSnapshotTimeout.Value);
            _configuration.IncludeInterconnect = RadToggleSwitch_IncludeInterconnect.Value;
            _configuration.AddressScanTimeout = Convert.ToInt32(RadSpinEditor_AddressScanTimeout.Value);
        }

        #endregion Constructor

        #region UI Related

        private void InitializeStrings()
        {
            Label_ReportSnapshotTimeoutTitle.Text = Str_ReportSnapshotTimeoutTitle;
            RadLabel_ReportSnapshotTimeoutNote.Text = Str_ReportSnapshotTimeoutNote;
            Label_AddressScanTimeoutTitle.Text = Str_AddressScanTimeoutTitle;
            RadLabel_AddressScanTimeoutNote.Text = Str_AddressScanTimeoutNote;
            Label_IncludeInterconnectTitle.Text = Str_IncludeInterconnectTitle;
        }

        /// <summary>
        /// Load data to UI
        /// </summary>
        private void SetData()
        {
            RadSpinEditor_ReportSnapshotTimeout.Value = _configuration.ReportSnapshotTimeout;
            RadToggleSwitch_IncludeInterconnect.Value = _configuration.IncludeInterconnect;
            RadSpinEditor_AddressScanTimeout.Value = _configuration.AddressScanTimeout;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nothing in the shown code assigns components, so the null-conditional call skips
                // it when it is still null.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion UI Related

        #region Component Designer generated code

        /// <summary>
        /// The report snapshot spin editor is bounded to 5 through 60 with a starting value of 15,
        /// and the address scan spin editor to 10 through 1000 with a starting value of 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label_Header = new Label();
            this.Label_IncludeInterconnectTitle = new Label();
            this.RadToggleSwitch_IncludeInterconnect = new RadToggleSwitch();
            this.RadLabel_ReportSnapshotTimeoutRange = new RadLabel();
            this.RadLabel_ReportSnapshotTimeoutUnit = new RadLabel();
            this.RadLabel_ReportSnapshotTimeoutNote = new RadLabel();
            this.Label_ReportSnapshotTimeoutTitle = new Label();
            this.RadSpinEditor_ReportSnapshotTimeout = new RadSpinEditor();
            this.RadLabel_AddressScanTimeoutRange = new RadLabel();
            this.RadLabel_AddressScanTimeoutUnit = new RadLabel();
            this.RadLabel_AddressScanTimeoutNote = new RadLabel();
            this.Label_AddressScanTimeoutTitle = new Label();
            this.RadSpinEditor_AddressScanTimeout = new RadSpinEditor();
            ((ISupportInitialize)(this.RadToggleSwitch_IncludeInterconnect)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutRange)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutUnit)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutNote)).BeginInit();
            ((ISupportInitialize)(this.RadSpinEditor_ReportSnapshotTimeout)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutRange)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutUnit)).BeginInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutNote)).BeginInit();
            ((ISupportInitialize)(this.RadSpinEditor_AddressScanTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // Label_Header
            // 
            this.Label_Header.AutoSize = true;
            this.Label_Header.Font = new Font("", 12F);
            this.Label_Header.ForeColor = Color.SteelBlue;
            this.Label_Header.Location = new Point(10, 10);
            this.Label_Header.Name = "Label_Header";
            this.Label_Header.Size = new Size(138, 21);
            this.Label_Header.TabIndex = 136;
            this.Label_Header.Text = "";
            // 
            // Label_IncludeInterconnectTitle
            // 
            this.Label_IncludeInterconnectTitle.AutoSize = true;
            this.Label_IncludeInterconnectTitle.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label_IncludeInterconnectTitle.Location = new Point(10, 110);
            this.Label_IncludeInterconnectTitle.Name = "Label_IncludeInterconnectTitle";
            this.Label_IncludeInterconnectTitle.Size = new Size(143, 20);
            this.Label_IncludeInterconnectTitle.TabIndex = 137;
            this.Label_IncludeInterconnectTitle.Text = "Include Interconnect";
            // 
            // RadToggleSwitch_IncludeInterconnect
            // 
            this.RadToggleSwitch_IncludeInterconnect.Cursor = Cursors.Hand;
            this.RadToggleSwitch_IncludeInterconnect.Location = new Point(350, 108);
            this.RadToggleSwitch_IncludeInterconnect.Name = "RadToggleSwitch_IncludeInterconnect";
            this.RadToggleSwitch_IncludeInterconnect.Size = new Size(78, 25);
            this.RadToggleSwitch_IncludeInterconnect.TabIndex = 144;
            this.RadToggleSwitch_IncludeInterconnect.TabStop = false;
            ((RadToggleSwitchElement)(this.RadToggleSwitch_IncludeInterconnect.GetChildAt(0))).ThumbOffset = 58;
            ((ToggleSwitchPartElement)(this.RadToggleSwitch_IncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor2 = Color.White;
            ((ToggleSwitchPartElement)(this.RadToggleSwitch_IncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor3 = Color.White;
            ((ToggleSwitchPartElement)(this.RadToggleSwitch_IncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor4 = Color.White;
            ((ToggleSwitchPartElement)(this.RadToggleSwitch_IncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor = Color.White;
            // 
            // RadLabel_ReportSnapshotTimeoutRange
            // 
            this.RadLabel_ReportSnapshotTimeoutRange.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_ReportSnapshotTimeoutRange.ForeColor = Color.DimGray;
            this.RadLabel_ReportSnapshotTimeoutRange.Location = new Point(350, 65);
            this.RadLabel_ReportSnapshotTimeoutRange.Name = "RadLabel_ReportSnapshotTimeoutRange";
            this.RadLabel_ReportSnapshotTimeoutRange.Size = new Size(112, 18);
            this.RadLabel_ReportSnapshotTimeoutRange.TabIndex = 146;
            this.RadLabel_ReportSnapshotTimeoutRange.Text = "";
            // 
            // RadLabel_ReportSnapshotTimeoutUnit
            // 
            this.RadLabel_ReportSnapshotTimeoutUnit.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_ReportSnapshotTimeoutUnit.Location = new Point(430, 41);
            this.RadLabel_ReportSnapshotTimeoutUnit.Name = "RadLabel_ReportSnapshotTimeoutUnit";
            this.RadLabel_ReportSnapshotTimeoutUnit.Size = new Size(55, 21);
            this.RadLabel_ReportSnapshotTimeoutUnit.TabIndex = 145;
            this.RadLabel_ReportSnapshotTimeoutUnit.Text = "";
            // 
            // RadLabel_ReportSnapshotTimeoutNote
            // 
            this.RadLabel_ReportSnapshotTimeoutNote.AutoSize = false;
            this.RadLabel_ReportSnapshotTimeoutNote.ForeColor = Color.DimGray;
            this.RadLabel_ReportSnapshotTimeoutNote.Location = new Point(10, 61);
            this.RadLabel_ReportSnapshotTimeoutNote.Name = "RadLabel_ReportSnapshotTimeoutNote";
            this.RadLabel_ReportSnapshotTimeoutNote.Size = new Size(296, 37);
            this.RadLabel_ReportSnapshotTimeoutNote.TabIndex = 144;
            this.RadLabel_ReportSnapshotTimeoutNote.Text = "This is the time period which QuaneBex will wait for camera report snapshot before time out.";
            this.RadLabel_ReportSnapshotTimeoutNote.TextAlignment = ContentAlignment.TopLeft;
            // 
            // Label_ReportSnapshotTimeoutTitle
            // 
            this.Label_ReportSnapshotTimeoutTitle.AutoSize = true;
            this.Label_ReportSnapshotTimeoutTitle.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label_ReportSnapshotTimeoutTitle.Location = new Point(10, 41);
            this.Label_ReportSnapshotTimeoutTitle.Name = "Label_ReportSnapshotTimeoutTitle";
            this.Label_ReportSnapshotTimeoutTitle.Size = new Size(178, 20);
            this.Label_ReportSnapshotTimeoutTitle.TabIndex = 142;
            this.Label_ReportSnapshotTimeoutTitle.Text = "Report Snapshot Timeout";
            // 
            // RadSpinEditor_ReportSnapshotTimeout
            // 
            this.RadSpinEditor_ReportSnapshotTimeout.AutoSize = false;
            this.RadSpinEditor_ReportSnapshotTimeout.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadSpinEditor_ReportSnapshotTimeout.Location = new Point(350, 38);
            this.RadSpinEditor_ReportSnapshotTimeout.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.RadSpinEditor_ReportSnapshotTimeout.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.RadSpinEditor_ReportSnapshotTimeout.Name = "RadSpinEditor_ReportSnapshotTimeout";
            this.RadSpinEditor_ReportSnapshotTimeout.NullableValue = new decimal?(new decimal(new int[] { 15, 0, 0, 0 }));
            this.RadSpinEditor_ReportSnapshotTimeout.Size = new Size(78, 26);
            this.RadSpinEditor_ReportSnapshotTimeout.TabIndex = 143;
            this.RadSpinEditor_ReportSnapshotTimeout.ThemeName = "";
            this.RadSpinEditor_ReportSnapshotTimeout.Value = new decimal(new int[] { 15, 0, 0, 0 });
            ((BorderPrimitive)(this.RadSpinEditor_ReportSnapshotTimeout.GetChildAt(0).GetChildAt(1))).ForeColor = Color.FromArgb(222, 222, 222);
            ((StackLayoutElement)(this.RadSpinEditor_ReportSnapshotTimeout.GetChildAt(0).GetChildAt(2))).Padding = new Padding(5, 0, 0, 0);
            ((RadTextBoxItem)(this.RadSpinEditor_ReportSnapshotTimeout.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Text = "";
            ((RadTextBoxItem)(this.RadSpinEditor_ReportSnapshotTimeout.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new Padding(0);
            // 
            // RadLabel_AddressScanTimeoutRange
            // 
            this.RadLabel_AddressScanTimeoutRange.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_AddressScanTimeoutRange.ForeColor = Color.DimGray;
            this.RadLabel_AddressScanTimeoutRange.Location = new Point(350, 185);
            this.RadLabel_AddressScanTimeoutRange.Name = "RadLabel_AddressScanTimeoutRange";
            this.RadLabel_AddressScanTimeoutRange.Size = new Size(139, 18);
            this.RadLabel_AddressScanTimeoutRange.TabIndex = 151;
            this.RadLabel_AddressScanTimeoutRange.Text = "";
            // 
            // RadLabel_AddressScanTimeoutUnit
            // 
            this.RadLabel_AddressScanTimeoutUnit.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_AddressScanTimeoutUnit.Location = new Point(430, 161);
            this.RadLabel_AddressScanTimeoutUnit.Name = "RadLabel_AddressScanTimeoutUnit";
            this.RadLabel_AddressScanTimeoutUnit.Size = new Size(79, 21);
            this.RadLabel_AddressScanTimeoutUnit.TabIndex = 150;
            this.RadLabel_AddressScanTimeoutUnit.Text = "";
            // 
            // RadLabel_AddressScanTimeoutNote
            // 
            this.RadLabel_AddressScanTimeoutNote.AutoSize = false;
            this.RadLabel_AddressScanTimeoutNote.ForeColor = Color.DimGray;
            this.RadLabel_AddressScanTimeoutNote.Location = new Point(10, 181);
            this.RadLabel_AddressScanTimeoutNote.Name = "RadLabel_AddressScanTimeoutNote";
            this.RadLabel_AddressScanTimeoutNote.Size = new Size(296, 63);
            this.RadLabel_AddressScanTimeoutNote.TabIndex = 149;
            this.RadLabel_AddressScanTimeoutNote.Text = "This specifies the maximum number of milliseconds to wait for the reply from each IoT device when performing address scan.";
            this.RadLabel_AddressScanTimeoutNote.TextAlignment = ContentAlignment.TopLeft;
            // 
            // Label_AddressScanTimeoutTitle
            // 
            this.Label_AddressScanTimeoutTitle.AutoSize = true;
            this.Label_AddressScanTimeoutTitle.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label_AddressScanTimeoutTitle.Location = new Point(10, 161);
            this.Label_AddressScanTimeoutTitle.Name = "Label_AddressScanTimeoutTitle";
            this.Label_AddressScanTimeoutTitle.Size = new Size(181, 20);
            this.Label_AddressScanTimeoutTitle.TabIndex = 147;
            this.Label_AddressScanTimeoutTitle.Text = "IoT Address Scan Timeout";
            // 
            // RadSpinEditor_AddressScanTimeout
            // 
            this.RadSpinEditor_AddressScanTimeout.AutoSize = false;
            this.RadSpinEditor_AddressScanTimeout.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.RadSpinEditor_AddressScanTimeout.Location = new Point(350, 158);
            this.RadSpinEditor_AddressScanTimeout.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.RadSpinEditor_AddressScanTimeout.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.RadSpinEditor_AddressScanTimeout.Name = "RadSpinEditor_AddressScanTimeout";
            this.RadSpinEditor_AddressScanTimeout.NullableValue = new decimal?(new decimal(new int[] { 100, 0, 0, 0 }));
            this.RadSpinEditor_AddressScanTimeout.Size = new Size(78, 26);
            this.RadSpinEditor_AddressScanTimeout.TabIndex = 145;
            this.RadSpinEditor_AddressScanTimeout.ThemeName = "";
            this.RadSpinEditor_AddressScanTimeout.Value = new decimal(new int[] { 100, 0, 0, 0 });
            ((BorderPrimitive)(this.RadSpinEditor_AddressScanTimeout.GetChildAt(0).GetChildAt(1))).ForeColor = Color.FromArgb(222, 222, 222);
            ((StackLayoutElement)(this.RadSpinEditor_AddressScanTimeout.GetChildAt(0).GetChildAt(2))).Padding = new Padding(5, 0, 0, 0);
            ((RadTextBoxItem)(this.RadSpinEditor_AddressScanTimeout.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Text = "";
            ((RadTextBoxItem)(this.RadSpinEditor_AddressScanTimeout.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new Padding(0);
            // 
            // AdvancedSettingsControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.RadLabel_AddressScanTimeoutRange);
            this.Controls.Add(this.RadLabel_AddressScanTimeoutUnit);
            this.Controls.Add(this.RadLabel_AddressScanTimeoutNote);
            this.Controls.Add(this.Label_AddressScanTimeoutTitle);
            this.Controls.Add(this.RadSpinEditor_AddressScanTimeout);
            this.Controls.Add(this.RadLabel_ReportSnapshotTimeoutRange);
            this.Controls.Add(this.RadLabel_ReportSnapshotTimeoutUnit);
            this.Controls.Add(this.RadLabel_ReportSnapshotTimeoutNote);
            this.Controls.Add(this.Label_ReportSnapshotTimeoutTitle);
            this.Controls.Add(this.RadSpinEditor_ReportSnapshotTimeout);
            this.Controls.Add(this.Label_Header);
            this.Controls.Add(this.Label_IncludeInterconnectTitle);
            this.Controls.Add(this.RadToggleSwitch_IncludeInterconnect);
            this.Name = "AdvancedSettingsControl";
            this.Size = new Size(609, 271);
            ((ISupportInitialize)(this.RadToggleSwitch_IncludeInterconnect)).EndInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutRange)).EndInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutUnit)).EndInit();
            ((ISupportInitialize)(this.RadLabel_ReportSnapshotTimeoutNote)).EndInit();
            ((ISupportInitialize)(this.RadSpinEditor_ReportSnapshotTimeout)).EndInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutRange)).EndInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutUnit)).EndInit();
            ((ISupportInitialize)(this.RadLabel_AddressScanTimeoutNote)).EndInit();
            ((ISupportInitialize)(this.RadSpinEditor_AddressScanTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
