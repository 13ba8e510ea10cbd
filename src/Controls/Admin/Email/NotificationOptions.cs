/*
 * Edits three email-notification limits through spin editors: the minimum count of cameras not
 * providing video, the maximum number of emails, and the period in minutes. The constructor builds
 * the controls and sets label texts and defaults. Initialize then loads values from the user
 * settings when they are non-null, otherwise from the site configuration. Save writes back to that
 * same object, so Initialize must run before Save.
 */
namespace ManagementToolbox.Controls.Admin.Email
{
    using System;
    using System.Windows.Forms;

    using TaltaVo.API.Client;

    using ManagementToolbox.Models.UserSettings;

    using Telerik.WinControls.UI;

    public class NotificationOptions : System.Windows.Forms.UserControl
    {
        private const string minimumCamerasLabelText = "Minimum cameras not providing video";
        private const string minimumCamerasLabelToolTip = "This value sets the minimum number of cameras which must stop providing video prior to QuaneBex Live Monitoring sending an email notification.";

        private const string maximumNotificationsLabelText = "Max Notifications within time period";
        private const string maximumNotificationsLabelToolTip = "This value sets the maximum number of emails QuaneBex Live Monitoring will send within the period defined in the 'Time between max notification' setting.";

        private const string notificationsTimeLabelText = "Time between max notifications";
        private const string notificationsTimeLabelToolTip = "This is the time period which QuaneBex Live Monitoring can send the defined maximum number of emails set in 'Max Notifications within time period' setting.";

        /// <summary>
        /// When non-null, LoadData and Save use this instead of _siteConfiguration.
        /// </summary>
        private SettingsConfiguration _userSettings;
        private SiteConfiguration _siteConfiguration;

        private System.ComponentModel.IContainer components;
        private RadPanel radPanel1;
        private RadLabel MaxEmailSpanDetailsLabel;
        private RadLabel MaxEmailSpanLabel;
        private RadLabel MaxEmailsDetailsLabel;
        private RadLabel MaxEmailsLabel;
        private RadLabel MinOfflineCamerasDescription;
        private RadLabel MinCamerasLabel;
        private RadLabel NotificationsTitle;
        private RadLabel SpacerLabel;
        private RadLabel MaxEmailsDescription1;
        private RadSpinEditor MaxEmailsSpinner;
        private RadSpinEditor MinOfflineCamerasSpinner;
        private RadLabel MaxEmailSpanDescription;
        private RadLabel MaxEmailsDescription;
        private RadSpinEditor MaxEmailSpanSpinner;
        private RadLabel MinutesLabel;

        public NotificationOptions()
        {
            // UpdateUI writes to controls that InitializeComponent creates, so it must come
            // second.
            this.InitializeComponent();
            this.UpdateUI();
        }

        public void Initialize(SettingsConfiguration configuration, SiteConfiguration siteConfiguration)
        {
            this._userSettings = configuration;
            this._siteConfiguration = siteConfiguration;
            this.LoadData();
        }

        public void Save()
        {
            // Spinner values are decimals; Convert.ToInt32 rounds any fraction to the nearest
            // integer.
            var minCameras = Convert.ToInt32(this.MinOfflineCamerasSpinner.Value);
            var maxCameras = Convert.ToInt32(this.MaxEmailsSpinner.Value);
            // The period spinner holds minutes: 90 there becomes a 90-minute TimeSpan, stored
            // below as 5400 seconds.
            var time = new TimeSpan(0, 0, Convert.ToInt32(this.MaxEmailSpanSpinner.Value), 0);
            if (this._userSettings != null)
            {
                this._userSettings.MinConcurrentEmailNotifications = minCameras;
                this._userSettings.MaxConcurrentEmailNotifications = maxCameras;
                // User settings keep the period in whole seconds, while the site configuration
                // takes the TimeSpan itself.
                this._userSettings.MaxConcurrentIntervalInSeconds = Convert.ToInt32(time.TotalSeconds);
            }
            else
            {
                this._siteConfiguration.NotificationsMinCameraCount = minCameras;
                this._siteConfiguration.NotificationsMaxCount = maxCameras;
                this._siteConfiguration.NotificationsMaxCountInterval = time;
            }
        }

        private void UpdateUI()
        {
            this.MinCamerasLabel.Text = minimumCamerasLabelText;
            this.MinOfflineCamerasDescription.Text = minimumCamerasLabelToolTip;

            this.MaxEmailsLabel.Text = maximumNotificationsLabelText;
            this.MaxEmailsDetailsLabel.Text = maximumNotificationsLabelToolTip;

            this.MaxEmailSpanLabel.Text = notificationsTimeLabelText;
            this.MaxEmailSpanDetailsLabel.Text = notificationsTimeLabelToolTip;

            // These defaults show until Initialize loads real values; 1 matches this spinner's
            // Minimum.
            this.MinOfflineCamerasSpinner.Value = 1;
            this.MaxEmailsSpinner.Value = 0;
            this.MaxEmailSpanSpinner.Value = 0;
        }

        private void LoadData()
        {
            if (this._userSettings != null)
            {
                // Math.Max raises a stored 0 or negative count to 1, the spinner's lowest allowed
                // value.
                this.MinOfflineCamerasSpinner.Value = Math.Max(this._userSettings.MinConcurrentEmailNotifications, 1);
                this.MaxEmailsSpinner.Value = this._userSettings.MaxConcurrentEmailNotifications;
                // The period is shown in whole minutes: 5400 seconds gives 90, while 130 seconds
                // gives about 2.17 minutes, which rounds to 2, so saving again stores 120.
                var ts = new TimeSpan(0, 0, 0, this._userSettings.MaxConcurrentIntervalInSeconds);
                var mins = ts.TotalMinutes;
                this.MaxEmailSpanSpinner.Value = Convert.ToInt32(mins);
            }
            else
            {
                this.MinOfflineCamerasSpinner.Value = Math.Max(this._siteConfiguration.NotificationsMinCameraCount, 1);
                this.MaxEmailsSpinner.Value = this._siteConfiguration.NotificationsMaxCount;
                // The TimeSpan gets the same whole-minute rounding as the user-settings branch.
                this.MaxEmailSpanSpinner.Value =
                    Convert.ToInt32(this._siteConfiguration.NotificationsMaxCountInterval.TotalMinutes);
            }
        }

        /// <inheritdoc cref="UserControl" />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel and its labels and spinners, with maximums of 10000 cameras, 1000
        /// emails and 3600 minutes. Every BeginInit and SuspendLayout here is matched by an EndInit
        /// and ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.MinutesLabel = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailSpanSpinner = new Telerik.WinControls.UI.RadSpinEditor();
            this.MaxEmailSpanDescription = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailsDescription = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailsDescription1 = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailsSpinner = new Telerik.WinControls.UI.RadSpinEditor();
            this.MinOfflineCamerasSpinner = new Telerik.WinControls.UI.RadSpinEditor();
            this.MaxEmailSpanDetailsLabel = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailSpanLabel = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailsDetailsLabel = new Telerik.WinControls.UI.RadLabel();
            this.MaxEmailsLabel = new Telerik.WinControls.UI.RadLabel();
            this.MinOfflineCamerasDescription = new Telerik.WinControls.UI.RadLabel();
            this.MinCamerasLabel = new Telerik.WinControls.UI.RadLabel();
            this.NotificationsTitle = new Telerik.WinControls.UI.RadLabel();
            this.SpacerLabel = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinutesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDescription1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinOfflineCamerasSpinner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanDetailsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDetailsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinOfflineCamerasDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinCamerasLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificationsTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacerLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.White;
            this.radPanel1.Controls.Add(this.MinutesLabel);
            this.radPanel1.Controls.Add(this.MaxEmailSpanSpinner);
            this.radPanel1.Controls.Add(this.MaxEmailSpanDescription);
            this.radPanel1.Controls.Add(this.MaxEmailsDescription);
            this.radPanel1.Controls.Add(this.MaxEmailsDescription1);
            this.radPanel1.Controls.Add(this.MaxEmailsSpinner);
            this.radPanel1.Controls.Add(this.MinOfflineCamerasSpinner);
            this.radPanel1.Controls.Add(this.MaxEmailSpanDetailsLabel);
            this.radPanel1.Controls.Add(this.MaxEmailSpanLabel);
            this.radPanel1.Controls.Add(this.MaxEmailsDetailsLabel);
            this.radPanel1.Controls.Add(this.MaxEmailsLabel);
            this.radPanel1.Controls.Add(this.MinOfflineCamerasDescription);
            this.radPanel1.Controls.Add(this.MinCamerasLabel);
            this.radPanel1.Controls.Add(this.NotificationsTitle);
            this.radPanel1.Controls.Add(this.SpacerLabel);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(574, 286);
            this.radPanel1.TabIndex = 130;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanel1.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // MinutesLabel
            // 
            this.MinutesLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinutesLabel.Location = new System.Drawing.Point(431, 206);
            this.MinutesLabel.Name = "MinutesLabel";
            this.MinutesLabel.Size = new System.Drawing.Size(54, 21);
            this.MinutesLabel.TabIndex = 152;
            this.MinutesLabel.Text = "Minutes";
            // 
            // MaxEmailSpanSpinner
            // 
            this.MaxEmailSpanSpinner.AutoSize = false;
            this.MaxEmailSpanSpinner.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailSpanSpinner.Location = new System.Drawing.Point(350, 203);
            this.MaxEmailSpanSpinner.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.MaxEmailSpanSpinner.Name = "MaxEmailSpanSpinner";
            this.MaxEmailSpanSpinner.Size = new System.Drawing.Size(78, 26);
            this.MaxEmailSpanSpinner.TabIndex = 149;
            this.MaxEmailSpanSpinner.ThemeName = "Office2013Light";
            ((Telerik.WinControls.VisualElement)(this.MaxEmailSpanSpinner.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            ((Telerik.WinControls.RadElement)(this.MaxEmailSpanSpinner.GetChildAt(0).GetChildAt(2))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.RadItem)(this.MaxEmailSpanSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Text = "";
            ((Telerik.WinControls.RadElement)(this.MaxEmailSpanSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            // 
            // MaxEmailSpanDescription
            // 
            this.MaxEmailSpanDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailSpanDescription.ForeColor = System.Drawing.Color.DimGray;
            this.MaxEmailSpanDescription.Location = new System.Drawing.Point(350, 231);
            this.MaxEmailSpanDescription.Name = "MaxEmailSpanDescription";
            this.MaxEmailSpanDescription.Size = new System.Drawing.Size(103, 18);
            this.MaxEmailSpanDescription.TabIndex = 151;
            this.MaxEmailSpanDescription.Text = "(0 - no limit) minutes";
            // 
            // MaxEmailsDescription
            // 
            this.MaxEmailsDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailsDescription.ForeColor = System.Drawing.Color.DimGray;
            this.MaxEmailsDescription.Location = new System.Drawing.Point(350, 152);
            this.MaxEmailsDescription.Name = "MaxEmailsDescription";
            this.MaxEmailsDescription.Size = new System.Drawing.Size(147, 18);
            this.MaxEmailsDescription.TabIndex = 150;
            this.MaxEmailsDescription.Text = "(0 - no limit) emails every";
            // 
            // MaxEmailsDescription1
            // 
            this.MaxEmailsDescription1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailsDescription1.ForeColor = System.Drawing.Color.DimGray;
            this.MaxEmailsDescription1.Location = new System.Drawing.Point(350, 70);
            this.MaxEmailsDescription1.Name = "MaxEmailsDescription1";
            this.MaxEmailsDescription1.Size = new System.Drawing.Size(66, 18);
            this.MaxEmailsDescription1.TabIndex = 149;
            this.MaxEmailsDescription1.Text = "(0 - no limit)";
            // 
            // MaxEmailsSpinner
            // 
            this.MaxEmailsSpinner.AutoSize = false;
            this.MaxEmailsSpinner.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailsSpinner.Location = new System.Drawing.Point(350, 122);
            this.MaxEmailsSpinner.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.MaxEmailsSpinner.Name = "MaxEmailsSpinner";
            this.MaxEmailsSpinner.Size = new System.Drawing.Size(78, 26);
            this.MaxEmailsSpinner.TabIndex = 148;
            this.MaxEmailsSpinner.ThemeName = "Office2013Light";
            this.MaxEmailsSpinner.ThousandsSeparator = true;
            ((Telerik.WinControls.VisualElement)(this.MaxEmailsSpinner.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            ((Telerik.WinControls.RadElement)(this.MaxEmailsSpinner.GetChildAt(0).GetChildAt(2))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.RadItem)(this.MaxEmailsSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Text = "";
            ((Telerik.WinControls.RadElement)(this.MaxEmailsSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            // 
            // MinOfflineCamerasSpinner
            // 
            this.MinOfflineCamerasSpinner.AutoSize = false;
            this.MinOfflineCamerasSpinner.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinOfflineCamerasSpinner.Location = new System.Drawing.Point(350, 42);
            this.MinOfflineCamerasSpinner.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.MinOfflineCamerasSpinner.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MinOfflineCamerasSpinner.Name = "MinOfflineCamerasSpinner";
            this.MinOfflineCamerasSpinner.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MinOfflineCamerasSpinner.Size = new System.Drawing.Size(78, 26);
            this.MinOfflineCamerasSpinner.TabIndex = 147;
            this.MinOfflineCamerasSpinner.ThemeName = "Office2013Light";
            this.MinOfflineCamerasSpinner.ThousandsSeparator = true;
            this.MinOfflineCamerasSpinner.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            ((Telerik.WinControls.VisualElement)(this.MinOfflineCamerasSpinner.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            ((Telerik.WinControls.RadElement)(this.MinOfflineCamerasSpinner.GetChildAt(0).GetChildAt(2))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.RadItem)(this.MinOfflineCamerasSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Text = "";
            ((Telerik.WinControls.RadElement)(this.MinOfflineCamerasSpinner.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            // 
            // MaxEmailSpanDetailsLabel
            // 
            this.MaxEmailSpanDetailsLabel.AutoSize = false;
            this.MaxEmailSpanDetailsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MaxEmailSpanDetailsLabel.Location = new System.Drawing.Point(10, 226);
            this.MaxEmailSpanDetailsLabel.Name = "MaxEmailSpanDetailsLabel";
            this.MaxEmailSpanDetailsLabel.Size = new System.Drawing.Size(306, 53);
            this.MaxEmailSpanDetailsLabel.TabIndex = 141;
            this.MaxEmailSpanDetailsLabel.Text = notificationsTimeLabelToolTip;
            this.MaxEmailSpanDetailsLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // MaxEmailSpanLabel
            // 
            this.MaxEmailSpanLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailSpanLabel.Location = new System.Drawing.Point(10, 204);
            this.MaxEmailSpanLabel.Name = "MaxEmailSpanLabel";
            this.MaxEmailSpanLabel.Size = new System.Drawing.Size(224, 24);
            this.MaxEmailSpanLabel.TabIndex = 139;
            this.MaxEmailSpanLabel.Text = notificationsTimeLabelText;
            // 
            // MaxEmailsDetailsLabel
            // 
            this.MaxEmailsDetailsLabel.AutoSize = false;
            this.MaxEmailsDetailsLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MaxEmailsDetailsLabel.Location = new System.Drawing.Point(10, 145);
            this.MaxEmailsDetailsLabel.Name = "MaxEmailsDetailsLabel";
            this.MaxEmailsDetailsLabel.Size = new System.Drawing.Size(306, 53);
            this.MaxEmailsDetailsLabel.TabIndex = 138;
            this.MaxEmailsDetailsLabel.Text = "This value sets the minimum number of total cameras which must be seen as offline" +
    " for all MILE servers being connected to, and the maximum number of emails Booin" +
    "g Toolbox Live Monitoring will send.";
            this.MaxEmailsDetailsLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // MaxEmailsLabel
            // 
            this.MaxEmailsLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxEmailsLabel.Location = new System.Drawing.Point(10, 123);
            this.MaxEmailsLabel.Name = "MaxEmailsLabel";
            this.MaxEmailsLabel.Size = new System.Drawing.Size(256, 24);
            this.MaxEmailsLabel.TabIndex = 136;
            this.MaxEmailsLabel.Text = maximumNotificationsLabelText;
            // 
            // MinOfflineCamerasDescription
            // 
            this.MinOfflineCamerasDescription.AutoSize = false;
            this.MinOfflineCamerasDescription.ForeColor = System.Drawing.Color.DimGray;
            this.MinOfflineCamerasDescription.Location = new System.Drawing.Point(10, 64);
            this.MinOfflineCamerasDescription.Name = "MinOfflineCamerasDescription";
            this.MinOfflineCamerasDescription.Size = new System.Drawing.Size(306, 53);
            this.MinOfflineCamerasDescription.TabIndex = 135;
            this.MinOfflineCamerasDescription.Text = minimumCamerasLabelToolTip;
            this.MinOfflineCamerasDescription.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // MinCamerasLabel
            // 
            this.MinCamerasLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinCamerasLabel.Location = new System.Drawing.Point(10, 43);
            this.MinCamerasLabel.Name = "MinCamerasLabel";
            this.MinCamerasLabel.Size = new System.Drawing.Size(272, 24);
            this.MinCamerasLabel.TabIndex = 133;
            this.MinCamerasLabel.Text = minimumCamerasLabelText;
            // 
            // NotificationsTitle
            // 
            this.NotificationsTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotificationsTitle.ForeColor = System.Drawing.Color.SteelBlue;
            this.NotificationsTitle.Location = new System.Drawing.Point(10, 10);
            this.NotificationsTitle.Name = "NotificationsTitle";
            this.NotificationsTitle.Size = new System.Drawing.Size(152, 25);
            this.NotificationsTitle.TabIndex = 132;
            this.NotificationsTitle.Text = "Notification Settings";
            // 
            // SpacerLabel
            // 
            this.SpacerLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpacerLabel.Location = new System.Drawing.Point(28, 121);
            this.SpacerLabel.Name = "SpacerLabel";
            this.SpacerLabel.Size = new System.Drawing.Size(2, 2);
            this.SpacerLabel.TabIndex = 113;
            // 
            // NotificationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel1);
            this.Name = "NotificationOptions";
            this.Size = new System.Drawing.Size(574, 286);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinutesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDescription1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinOfflineCamerasSpinner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanDetailsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailSpanLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsDetailsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxEmailsLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinOfflineCamerasDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinCamerasLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificationsTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpacerLabel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
