/*
 * Shows and edits live monitoring notification thresholds in seconds for one of two configuration
 * objects. The Initialize overload that is called decides the mode. A SettingsConfiguration gets
 * only the camera threshold, and the recording server panel is hidden. A SiteConfiguration gets
 * both thresholds, stored as TimeSpans. Save writes the spin editor values back into the object
 * that was loaded, so an Initialize call must come before Save.
 */
using TaltaVo.API.Client;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagementToolbox.Models.UserSettings;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Admin.General
{
    public class LiveMonitoringSettingsControl : UserControl
    {
        private const string CameraNotProvidingVideoTitle = "Camera Not Providing Video Threshold";
        private const string CameraNotProvidingVideoDescription = "The amount of time QuaneBex will wait before marking a camera as not providing video and sending a notification.";

        private const string RecordingServerOfflineTitle = "Recording Server Offline Threshold";
        private const string RecordingServerOfflineDescription = "The amount of time QuaneBex will wait before marking a recording servers as offline and sending a notification.";

        /// <summary>
        /// Save checks this field first, so if both overloads were called, Save writes to the
        /// settings object and leaves the site object untouched.
        /// </summary>
        private SettingsConfiguration settingsConfiguration;
        private SiteConfiguration siteConfiguration;

        private IContainer components;
        private RadLabel cameraRangeLabel;
        private RadLabel cameraSecondsLabel;
        private RadLabel cameraDescriptionLabel;
        private Label titleLabel;
        private Label cameraTitleLabel;
        private RadSpinEditor cameraThresholdSpinEditor;
        private RadPanel mainPanel;
        private RadLabel recordingServerRangeLabel;
        private RadSpinEditor recordingServerThresholdSpinEditor;
        private RadLabel recordingServerSecondsLabel;
        private Label recordingServerTitleLabel;
        private RadLabel recordingServerDescriptionLabel;
        private Panel recordingServerPanel;

        public LiveMonitoringSettingsControl()
        {
            InitializeComponent();
            SetLabels();
        }

        public void Initialize(SettingsConfiguration configuration)
        {
            settingsConfiguration = configuration;
            LoadSettingsConfiguration();
        }

        public void Initialize(SiteConfiguration siteConfiguration)
        {
            this.siteConfiguration = siteConfiguration;
            LoadSiteConfiguration();
        }

        public void Save()
        {
            // The spin editor holds a decimal, which is converted to whole seconds and wrapped in
            // a TimeSpan, so 90 becomes 00:01:30.
            int e = Convert.ToInt32(cameraThresholdSpinEditor.Value);
            TimeSpan i = new TimeSpan(0, 0, 0, e);

            if (settingsConfiguration != null)
            {
                // Stored back as plain seconds; the TimeSpan round trip leaves the number
                // unchanged, so 90 stays 90.
                settingsConfiguration.NotProvidingVideoThresholdSeconds = (int)i.TotalSeconds;
            }
            else
            {
                // Only the site mode reads the recording server editor, matching that its panel is
                // shown only in this mode.
                int m = Convert.ToInt32(recordingServerThresholdSpinEditor.Value);
                TimeSpan x = new TimeSpan(0, 0, 0, m);

                siteConfiguration.NotificationsCameraOfflineThreshold = i;
                siteConfiguration.NotificationsRecordingServerOfflineThreshold = x;
            }
        }

        private void SetLabels()
        {
            cameraTitleLabel.Text = "Camera Not Providing Video Threshold";
            cameraDescriptionLabel.Text = "The amount of time QuaneBex will wait before marking a camera as not providing video and sending a notification.";
            recordingServerTitleLabel.Text = "Recording Server Offline Threshold";
            recordingServerDescriptionLabel.Text = "The amount of time QuaneBex will wait before marking a recording servers as offline and sending a notification.";
        }

        private void LoadSettingsConfiguration()
        {
            int e = settingsConfiguration.NotProvidingVideoThresholdSeconds;
            // Zero is treated as unset and shows the 90 second default; any other value is raised
            // to the editor's minimum of 10, so 5 shows as 10 and 120 stays 120.
            cameraThresholdSpinEditor.Value = e != 0 ? Math.Max(e, 10) : 90;
            recordingServerPanel.Visible = false;
        }

        private void LoadSiteConfiguration()
        {
            double e = siteConfiguration.NotificationsCameraOfflineThreshold.TotalSeconds;
            double i = siteConfiguration.NotificationsRecordingServerOfflineThreshold.TotalSeconds;

            cameraThresholdSpinEditor.Value = (decimal)(e != 0 ? Math.Max(e, 10) : 90);
            // Unlike the camera value, this one is loaded with no default or floor, so a stored 0
            // shows as 0.
            recordingServerThresholdSpinEditor.Value = (decimal)i;
            recordingServerPanel.Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The camera editor allows 10 to 3600 seconds with 90 preset; the recording server editor
        /// sets only a maximum of 3600 and starts at 0.
        /// </summary>
        private void InitializeComponent()
        {
            cameraRangeLabel = new RadLabel();
            cameraSecondsLabel = new RadLabel();
            cameraDescriptionLabel = new RadLabel();
            titleLabel = new Label();
            cameraTitleLabel = new Label();
            cameraThresholdSpinEditor = new RadSpinEditor();
            mainPanel = new RadPanel();
            recordingServerRangeLabel = new RadLabel();
            recordingServerThresholdSpinEditor = new RadSpinEditor();
            recordingServerSecondsLabel = new RadLabel();
            recordingServerTitleLabel = new Label();
            recordingServerDescriptionLabel = new RadLabel();
            recordingServerPanel = new Panel();
            ((ISupportInitialize)cameraRangeLabel).BeginInit();
            ((ISupportInitialize)cameraSecondsLabel).BeginInit();
            ((ISupportInitialize)cameraDescriptionLabel).BeginInit();
            ((ISupportInitialize)cameraThresholdSpinEditor).BeginInit();
            ((ISupportInitialize)mainPanel).BeginInit();
            mainPanel.SuspendLayout();
            ((ISupportInitialize)recordingServerRangeLabel).BeginInit();
            ((ISupportInitialize)recordingServerThresholdSpinEditor).BeginInit();
            ((ISupportInitialize)recordingServerSecondsLabel).BeginInit();
            ((ISupportInitialize)recordingServerDescriptionLabel).BeginInit();
            recordingServerPanel.SuspendLayout();
            SuspendLayout();
            // 
            // cameraRangeLabel
            // 
            cameraRangeLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cameraRangeLabel.ForeColor = Color.DimGray;
            cameraRangeLabel.Location = new Point(350, 66);
            cameraRangeLabel.Name = "cameraRangeLabel";
            cameraRangeLabel.Size = new Size(112, 18);
            cameraRangeLabel.TabIndex = 147;
            cameraRangeLabel.Text = "(10 - 3600 seconds)";
            // 
            // cameraSecondsLabel
            // 
            cameraSecondsLabel.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cameraSecondsLabel.Location = new Point(430, 40);
            cameraSecondsLabel.Name = "cameraSecondsLabel";
            cameraSecondsLabel.Size = new Size(55, 21);
            cameraSecondsLabel.TabIndex = 146;
            cameraSecondsLabel.Text = "seconds";
            // 
            // cameraDescriptionLabel
            // 
            cameraDescriptionLabel.AutoSize = false;
            cameraDescriptionLabel.ForeColor = Color.DimGray;
            cameraDescriptionLabel.Location = new Point(10, 60);
            cameraDescriptionLabel.Name = "cameraDescriptionLabel";
            cameraDescriptionLabel.Size = new Size(314, 53);
            cameraDescriptionLabel.TabIndex = 145;
            cameraDescriptionLabel.Text = CameraNotProvidingVideoDescription;
            cameraDescriptionLabel.TextAlignment = ContentAlignment.TopLeft;
            // 
            // titleLabel
            // 
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Segoe UI", 12F);
            titleLabel.ForeColor = Color.SteelBlue;
            titleLabel.Location = new Point(10, 10);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(120, 21);
            titleLabel.TabIndex = 142;
            titleLabel.Text = "Live Monitoring";
            // 
            // cameraTitleLabel
            // 
            cameraTitleLabel.AutoSize = true;
            cameraTitleLabel.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cameraTitleLabel.Location = new Point(10, 40);
            cameraTitleLabel.Name = "cameraTitleLabel";
            cameraTitleLabel.Size = new Size(268, 20);
            cameraTitleLabel.TabIndex = 143;
            cameraTitleLabel.Text = CameraNotProvidingVideoTitle;
            // 
            // cameraThresholdSpinEditor
            // 
            cameraThresholdSpinEditor.AutoSize = false;
            cameraThresholdSpinEditor.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cameraThresholdSpinEditor.Location = new Point(350, 37);
            cameraThresholdSpinEditor.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            cameraThresholdSpinEditor.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            cameraThresholdSpinEditor.Name = "cameraThresholdSpinEditor";
            cameraThresholdSpinEditor.NullableValue = new decimal(new int[] { 90, 0, 0, 0 });
            cameraThresholdSpinEditor.Size = new Size(78, 26);
            cameraThresholdSpinEditor.TabIndex = 10;
            cameraThresholdSpinEditor.ThemeName = "Office2013Light";
            cameraThresholdSpinEditor.Value = new decimal(new int[] { 90, 0, 0, 0 });
            ((BorderPrimitive)cameraThresholdSpinEditor.GetChildAt(0).GetChildAt(1)).ForeColor = Color.FromArgb(222, 222, 222);
            ((StackLayoutElement)cameraThresholdSpinEditor.GetChildAt(0).GetChildAt(2)).Padding = new Padding(5, 0, 0, 0);
            ((RadTextBoxItem)cameraThresholdSpinEditor.GetChildAt(0).GetChildAt(2).GetChildAt(0)).Text = "90";
            ((RadTextBoxItem)cameraThresholdSpinEditor.GetChildAt(0).GetChildAt(2).GetChildAt(0)).Padding = new Padding(0);
            // 
            // mainPanel
            // 
            mainPanel.BackColor = Color.White;
            mainPanel.Controls.Add(recordingServerPanel);
            mainPanel.Controls.Add(titleLabel);
            mainPanel.Controls.Add(cameraRangeLabel);
            mainPanel.Controls.Add(cameraThresholdSpinEditor);
            mainPanel.Controls.Add(cameraSecondsLabel);
            mainPanel.Controls.Add(cameraTitleLabel);
            mainPanel.Controls.Add(cameraDescriptionLabel);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new Padding(0, 0, 0, 5);
            mainPanel.Size = new Size(635, 182);
            mainPanel.TabIndex = 148;
            ((RadPanelElement)mainPanel.GetChildAt(0)).Padding = new Padding(0, 0, 0, 5);
            ((BorderPrimitive)mainPanel.GetChildAt(0).GetChildAt(1)).Width = 0F;
            // 
            // recordingServerRangeLabel
            // 
            recordingServerRangeLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            recordingServerRangeLabel.ForeColor = Color.DimGray;
            recordingServerRangeLabel.Location = new Point(350, 32);
            recordingServerRangeLabel.Name = "recordingServerRangeLabel";
            recordingServerRangeLabel.Size = new Size(117, 18);
            recordingServerRangeLabel.TabIndex = 152;
            recordingServerRangeLabel.Text = "(0 - 3600 seconds)";
            // 
            // recordingServerThresholdSpinEditor
            // 
            recordingServerThresholdSpinEditor.AutoSize = false;
            recordingServerThresholdSpinEditor.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            recordingServerThresholdSpinEditor.Location = new Point(350, 4);
            recordingServerThresholdSpinEditor.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            recordingServerThresholdSpinEditor.Name = "recordingServerThresholdSpinEditor";
            recordingServerThresholdSpinEditor.Size = new Size(78, 26);
            recordingServerThresholdSpinEditor.TabIndex = 148;
            recordingServerThresholdSpinEditor.ThemeName = "Office2013Light";
            ((BorderPrimitive)recordingServerThresholdSpinEditor.GetChildAt(0).GetChildAt(1)).ForeColor = Color.FromArgb(222, 222, 222);
            ((StackLayoutElement)recordingServerThresholdSpinEditor.GetChildAt(0).GetChildAt(2)).Padding = new Padding(5, 0, 0, 0);
            ((RadTextBoxItem)recordingServerThresholdSpinEditor.GetChildAt(0).GetChildAt(2).GetChildAt(0)).Text = "0";
            ((RadTextBoxItem)recordingServerThresholdSpinEditor.GetChildAt(0).GetChildAt(2).GetChildAt(0)).Padding = new Padding(0);
            // 
            // recordingServerSecondsLabel
            // 
            recordingServerSecondsLabel.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            recordingServerSecondsLabel.Location = new Point(430, 7);
            recordingServerSecondsLabel.Name = "recordingServerSecondsLabel";
            recordingServerSecondsLabel.Size = new Size(55, 21);
            recordingServerSecondsLabel.TabIndex = 151;
            recordingServerSecondsLabel.Text = "seconds";
            // 
            // recordingServerTitleLabel
            // 
            recordingServerTitleLabel.AutoSize = true;
            recordingServerTitleLabel.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            recordingServerTitleLabel.Location = new Point(10, 7);
            recordingServerTitleLabel.Name = "recordingServerTitleLabel";
            recordingServerTitleLabel.Size = new Size(240, 20);
            recordingServerTitleLabel.TabIndex = 149;
            recordingServerTitleLabel.Text = RecordingServerOfflineTitle;
            // 
            // recordingServerDescriptionLabel
            // 
            recordingServerDescriptionLabel.AutoSize = false;
            recordingServerDescriptionLabel.ForeColor = Color.DimGray;
            recordingServerDescriptionLabel.Location = new Point(10, 27);
            recordingServerDescriptionLabel.Name = "recordingServerDescriptionLabel";
            recordingServerDescriptionLabel.Size = new Size(314, 45);
            recordingServerDescriptionLabel.TabIndex = 150;
            recordingServerDescriptionLabel.Text = RecordingServerOfflineDescription;
            recordingServerDescriptionLabel.TextAlignment = ContentAlignment.TopLeft;
            // 
            // recordingServerPanel
            // 
            recordingServerPanel.Controls.Add(recordingServerTitleLabel);
            recordingServerPanel.Controls.Add(recordingServerRangeLabel);
            recordingServerPanel.Controls.Add(recordingServerDescriptionLabel);
            recordingServerPanel.Controls.Add(recordingServerThresholdSpinEditor);
            recordingServerPanel.Controls.Add(recordingServerSecondsLabel);
            recordingServerPanel.Location = new Point(0, 105);
            recordingServerPanel.Name = "recordingServerPanel";
            recordingServerPanel.Size = new Size(635, 75);
            recordingServerPanel.TabIndex = 153;
            // 
            // LiveMonitoringSettingsControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(mainPanel);
            Name = "LiveMonitoringSettingsControl";
            Padding = new Padding(0, 0, 0, 2);
            Size = new Size(635, 184);
            ((ISupportInitialize)cameraRangeLabel).EndInit();
            ((ISupportInitialize)cameraSecondsLabel).EndInit();
            ((ISupportInitialize)cameraDescriptionLabel).EndInit();
            ((ISupportInitialize)cameraThresholdSpinEditor).EndInit();
            ((ISupportInitialize)mainPanel).EndInit();
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ((ISupportInitialize)recordingServerRangeLabel).EndInit();
            ((ISupportInitialize)recordingServerThresholdSpinEditor).EndInit();
            ((ISupportInitialize)recordingServerSecondsLabel).EndInit();
            ((ISupportInitialize)recordingServerDescriptionLabel).EndInit();
            recordingServerPanel.ResumeLayout(false);
            recordingServerPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
