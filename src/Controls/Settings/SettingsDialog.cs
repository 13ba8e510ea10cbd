/*
 * The constructor clones the controller's settings once and hands that one copy to four settings
 * controls, so they all edit the same object, while the e-mail control gets values read from it.
 * Save first asks the e-mail control for its values and stops when they are invalid. Otherwise
 * each control writes back into the shared copy, and then the copy and the e-mail values go
 * together to the controller's Settings.Save. Cancel leaves the copy unsaved.
 */
using System;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Global;
using ManagementToolbox.Controls.Admin.Email;
using ManagementToolbox.Controls.Admin.General;
using ManagementToolbox.Models.Email;
using ManagementToolbox.Models.UserSettings;

namespace ManagementToolbox.Controls.Settings
{
    /// <summary>
    /// Global settings: one tab for each settings control of Controls/Admin. The controls edit
    /// copies of the stored settings, which are written through IPrivoRio only on Save; the
    /// dialog then closes with OK.
    /// </summary>
    public class SettingsDialog : Form
    {
        #region Private Fields

        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISettingsDialogController _controller;
        /// <summary>
        /// The working copy shared by the settings controls; the controller's stored settings are
        /// not touched until Save.
        /// </summary>
        private readonly SettingsConfiguration _configuration;

        private TabControl tabControl;
        private TabPage tabPageAdvanced;
        private TabPage tabPageDashboard;
        private TabPage tabPageLiveMonitoring;
        private TabPage tabPageEmail;
        private TabPage tabPageNotifications;
        private AdvancedSettingsControl advancedSettingsControl;
        private DashboardSettingsControl dashboardSettingsControl;
        private LiveMonitoringSettingsControl liveMonitoringSettingsControl;
        private EmailSettingsControl emailSettingsControl;
        private NotificationOptions notificationOptions;
        private Panel panelButtons;
        private Button buttonSave;
        private Button buttonCancel;

        #endregion

        #region Constructor

        public SettingsDialog(ISettingsDialogController controller)
        {
            // Creates the controls that the Initialize calls below rely on.
            InitializeComponent();

            _controller = controller;
            _configuration = controller.Settings.Clone();

            advancedSettingsControl.Initialize(_configuration);
            dashboardSettingsControl.Initialize(_configuration);
            liveMonitoringSettingsControl.Initialize(_configuration);
            notificationOptions.Initialize(_configuration, null);
            // The e-mail control works on its own EmailConfiguration built from the copy, so its
            // edits reach the store only through GetConfiguration in buttonSave_Click.
            emailSettingsControl.Initialize(GetEmailConfiguration(_configuration), controller.Encryption, controller.Email, controller.License, true);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The e-mail values are read from the settings copy, which IPrivoRio keeps current on
        /// every save; its EmailConfiguration is only read when the settings file is loaded.
        /// </summary>
        private static EmailConfiguration GetEmailConfiguration(SettingsConfiguration settings)
        {
            // Most names carry over unchanged; the server ones differ, e.g. SmtpServerAddress
            // becomes ServerAddress and SmtpPort becomes Port.
            return new EmailConfiguration
            {
                EmailNotificationsEnabled = settings.EmailNotificationsEnabled,
                AddressFrom = settings.AddressFrom,
                AddressTo = settings.AddressTo,
                AddressCc = settings.AddressCc,
                AddressBcc = settings.AddressBcc,
                CustomSmtpServer = settings.CustomSmtpServer,
                ServerAddress = settings.SmtpServerAddress,
                Port = settings.SmtpPort,
                ConnectionType = settings.SmtpConnectionType,
                Username = settings.SmtpUsername,
                Password = settings.SmtpPassword
            };
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // GetConfiguration checks the e-mail inputs itself and returns null when they are not
            // valid, after telling the user.
            var emailConfiguration = emailSettingsControl.GetConfiguration(true);
            // On null nothing is written and the dialog stays open, switched to the E-mail tab.
            if (emailConfiguration == null)
            {
                tabControl.SelectedTab = tabPageEmail;
                return;
            }

            // Each control writes its inputs into _configuration here; without these calls the
            // Save below would store the values the dialog opened with.
            advancedSettingsControl.Save();
            dashboardSettingsControl.Save();
            liveMonitoringSettingsControl.Save();
            notificationOptions.Save();

            _controller.Settings.Save(_configuration, emailConfiguration);

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Escape, since this button is the form's CancelButton.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The fill-docked tab control is added before the bottom-docked button panel, so the panel
        /// takes its 50 pixels first and the tabs fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageAdvanced = new System.Windows.Forms.TabPage();
            this.advancedSettingsControl = new ManagementToolbox.Controls.Admin.General.AdvancedSettingsControl();
            this.tabPageDashboard = new System.Windows.Forms.TabPage();
            this.dashboardSettingsControl = new ManagementToolbox.Controls.Admin.General.DashboardSettingsControl();
            this.tabPageLiveMonitoring = new System.Windows.Forms.TabPage();
            this.liveMonitoringSettingsControl = new ManagementToolbox.Controls.Admin.General.LiveMonitoringSettingsControl();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.emailSettingsControl = new ManagementToolbox.Controls.Admin.Email.EmailSettingsControl();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.notificationOptions = new ManagementToolbox.Controls.Admin.Email.NotificationOptions();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageAdvanced.SuspendLayout();
            this.tabPageDashboard.SuspendLayout();
            this.tabPageLiveMonitoring.SuspendLayout();
            this.tabPageEmail.SuspendLayout();
            this.tabPageNotifications.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageAdvanced);
            this.tabControl.Controls.Add(this.tabPageDashboard);
            this.tabControl.Controls.Add(this.tabPageLiveMonitoring);
            this.tabControl.Controls.Add(this.tabPageEmail);
            this.tabControl.Controls.Add(this.tabPageNotifications);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(584, 632);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageAdvanced
            // 
            this.tabPageAdvanced.BackColor = System.Drawing.Color.White;
            this.tabPageAdvanced.Controls.Add(this.advancedSettingsControl);
            this.tabPageAdvanced.Name = "tabPageAdvanced";
            this.tabPageAdvanced.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageAdvanced.TabIndex = 0;
            this.tabPageAdvanced.Text = "Advanced";
            // 
            // advancedSettingsControl
            // 
            this.advancedSettingsControl.BackColor = System.Drawing.Color.White;
            this.advancedSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedSettingsControl.Name = "advancedSettingsControl";
            this.advancedSettingsControl.TabIndex = 0;
            // 
            // tabPageDashboard
            // 
            this.tabPageDashboard.BackColor = System.Drawing.Color.White;
            this.tabPageDashboard.Controls.Add(this.dashboardSettingsControl);
            this.tabPageDashboard.Name = "tabPageDashboard";
            this.tabPageDashboard.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageDashboard.TabIndex = 1;
            this.tabPageDashboard.Text = "Dashboard";
            // 
            // dashboardSettingsControl
            // 
            this.dashboardSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboardSettingsControl.Name = "dashboardSettingsControl";
            this.dashboardSettingsControl.TabIndex = 0;
            // 
            // tabPageLiveMonitoring
            // 
            this.tabPageLiveMonitoring.BackColor = System.Drawing.Color.White;
            this.tabPageLiveMonitoring.Controls.Add(this.liveMonitoringSettingsControl);
            this.tabPageLiveMonitoring.Name = "tabPageLiveMonitoring";
            this.tabPageLiveMonitoring.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageLiveMonitoring.TabIndex = 2;
            this.tabPageLiveMonitoring.Text = "Live Monitoring";
            // 
            // liveMonitoringSettingsControl
            // 
            this.liveMonitoringSettingsControl.BackColor = System.Drawing.Color.White;
            this.liveMonitoringSettingsControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.liveMonitoringSettingsControl.Name = "liveMonitoringSettingsControl";
            this.liveMonitoringSettingsControl.TabIndex = 0;
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.BackColor = System.Drawing.Color.White;
            this.tabPageEmail.Controls.Add(this.emailSettingsControl);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageEmail.TabIndex = 3;
            this.tabPageEmail.Text = "E-mail";
            // 
            // emailSettingsControl
            // 
            this.emailSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailSettingsControl.Name = "emailSettingsControl";
            this.emailSettingsControl.TabIndex = 0;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.BackColor = System.Drawing.Color.White;
            this.tabPageNotifications.Controls.Add(this.notificationOptions);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Padding = new System.Windows.Forms.Padding(10);
            this.tabPageNotifications.TabIndex = 4;
            this.tabPageNotifications.Text = "Notifications";
            // 
            // notificationOptions
            // 
            this.notificationOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notificationOptions.Name = "notificationOptions";
            this.notificationOptions.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 632);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(584, 50);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(374, 10);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(95, 30);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(479, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 30);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 682);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.tabControl.ResumeLayout(false);
            this.tabPageAdvanced.ResumeLayout(false);
            this.tabPageDashboard.ResumeLayout(false);
            this.tabPageLiveMonitoring.ResumeLayout(false);
            this.tabPageEmail.ResumeLayout(false);
            this.tabPageNotifications.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
