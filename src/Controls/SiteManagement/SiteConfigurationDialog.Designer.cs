namespace ManagementToolbox.Controls.SiteManagement
{
    partial class SiteConfigurationDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radPanelLicense = new Telerik.WinControls.UI.RadPanel();
            this.radPanelChannels = new Telerik.WinControls.UI.RadPanel();
            this.labelVmsChannelsAvailableValue = new Telerik.WinControls.UI.RadLabel();
            this.labelMilestoneChannelsAvailableValue = new Telerik.WinControls.UI.RadLabel();
            this.labelMilestoneChannelsAvailable = new System.Windows.Forms.Label();
            this.labelVmsChannelsAvailable = new System.Windows.Forms.Label();
            this.radLabelLicenseDescription = new Telerik.WinControls.UI.RadLabel();
            this.labelLicenseHeader = new System.Windows.Forms.Label();
            this.numericUpDownLicenseCount = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabelLicenseCount = new Telerik.WinControls.UI.RadLabel();
            this.radPanelMilestoneSettings = new Telerik.WinControls.UI.RadPanel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelIcon = new Telerik.WinControls.UI.RadLabel();
            this.labelResponse = new System.Windows.Forms.Label();
            this.radLabelVmsDescription = new Telerik.WinControls.UI.RadLabel();
            this.labelVmsHeader = new System.Windows.Forms.Label();
            this.loginControl1 = new ManagementToolbox.Controls.Login.LoginControl();
            this.labelConfigure = new System.Windows.Forms.Label();
            this.radLabelRootElement1 = new Telerik.WinControls.UI.RadLabelRootElement();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.radPanelSiteName = new Telerik.WinControls.UI.RadPanel();
            this.labelSiteNameHeader = new System.Windows.Forms.Label();
            this.textBoxLabel = new Telerik.WinControls.UI.RadTextBox();
            this.labelSiteNameHint = new System.Windows.Forms.Label();
            this.tabPageEmail = new System.Windows.Forms.TabPage();
            this.radPanelEmailSettings = new Telerik.WinControls.UI.RadPanel();
            this.emailSettingsControl1 = new ManagementToolbox.Controls.Admin.Email.EmailSettingsControl();
            this.tabPageNotifications = new System.Windows.Forms.TabPage();
            this.radPanelInterconnect = new Telerik.WinControls.UI.RadPanel();
            this.labelIncludeInterconnect = new System.Windows.Forms.Label();
            this.radToggleSwitchIncludeInterconnect = new Telerik.WinControls.UI.RadToggleSwitch();
            this.labelInterconnectHeader = new System.Windows.Forms.Label();
            this.radPanelNotificationOptions = new Telerik.WinControls.UI.RadPanel();
            this.notificationOptions1 = new ManagementToolbox.Controls.Admin.Email.NotificationOptions();
            this.radPanelLiveMonitoring = new Telerik.WinControls.UI.RadPanel();
            this.liveMonitoringSettingsControl1 = new ManagementToolbox.Controls.Admin.General.LiveMonitoringSettingsControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLicense)).BeginInit();
            this.radPanelLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelChannels)).BeginInit();
            this.radPanelChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelVmsChannelsAvailableValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMilestoneChannelsAvailableValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLicenseDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLicenseCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLicenseCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMilestoneSettings)).BeginInit();
            this.radPanelMilestoneSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelIcon)).BeginInit();
            this.labelIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelVmsDescription)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelSiteName)).BeginInit();
            this.radPanelSiteName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLabel)).BeginInit();
            this.tabPageEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelEmailSettings)).BeginInit();
            this.radPanelEmailSettings.SuspendLayout();
            this.tabPageNotifications.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelInterconnect)).BeginInit();
            this.radPanelInterconnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitchIncludeInterconnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelNotificationOptions)).BeginInit();
            this.radPanelNotificationOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLiveMonitoring)).BeginInit();
            this.radPanelLiveMonitoring.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // radPanelLicense
            // 
            this.radPanelLicense.Controls.Add(this.radPanelChannels);
            this.radPanelLicense.Controls.Add(this.radLabelLicenseDescription);
            this.radPanelLicense.Controls.Add(this.labelLicenseHeader);
            this.radPanelLicense.Controls.Add(this.numericUpDownLicenseCount);
            this.radPanelLicense.Controls.Add(this.radLabelLicenseCount);
            this.radPanelLicense.Location = new System.Drawing.Point(20, 120);
            this.radPanelLicense.Name = "radPanelLicense";
            this.radPanelLicense.Padding = new System.Windows.Forms.Padding(1);
            this.radPanelLicense.Size = new System.Drawing.Size(558, 167);
            this.radPanelLicense.TabIndex = 137;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelLicense.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelLicense.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // radPanelChannels
            // 
            this.radPanelChannels.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.radPanelChannels.Controls.Add(this.labelVmsChannelsAvailableValue);
            this.radPanelChannels.Controls.Add(this.labelMilestoneChannelsAvailableValue);
            this.radPanelChannels.Controls.Add(this.labelMilestoneChannelsAvailable);
            this.radPanelChannels.Controls.Add(this.labelVmsChannelsAvailable);
            this.radPanelChannels.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanelChannels.Location = new System.Drawing.Point(1, 117);
            this.radPanelChannels.Name = "radPanelChannels";
            this.radPanelChannels.Size = new System.Drawing.Size(556, 49);
            this.radPanelChannels.TabIndex = 156;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelChannels.GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelChannels.GetChildAt(0).GetChildAt(0))).NumberOfColors = 1;
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.radPanelChannels.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelChannels.GetChildAt(0).GetChildAt(1))).Width = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelChannels.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelChannels.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // labelVmsChannelsAvailableValue
            // 
            this.labelVmsChannelsAvailableValue.AutoSize = false;
            this.labelVmsChannelsAvailableValue.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.labelVmsChannelsAvailableValue.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVmsChannelsAvailableValue.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelVmsChannelsAvailableValue.Location = new System.Drawing.Point(296, 9);
            this.labelVmsChannelsAvailableValue.Name = "labelVmsChannelsAvailableValue";
            this.labelVmsChannelsAvailableValue.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelVmsChannelsAvailableValue.Size = new System.Drawing.Size(86, 26);
            this.labelVmsChannelsAvailableValue.TabIndex = 154;
            ((Telerik.WinControls.UI.RadLabelElement)(this.labelVmsChannelsAvailableValue.GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            ((Telerik.WinControls.UI.RadLabelElement)(this.labelVmsChannelsAvailableValue.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            // 
            // labelMilestoneChannelsAvailableValue
            // 
            this.labelMilestoneChannelsAvailableValue.AutoSize = false;
            this.labelMilestoneChannelsAvailableValue.BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            this.labelMilestoneChannelsAvailableValue.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMilestoneChannelsAvailableValue.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelMilestoneChannelsAvailableValue.Location = new System.Drawing.Point(173, 9);
            this.labelMilestoneChannelsAvailableValue.Name = "labelMilestoneChannelsAvailableValue";
            this.labelMilestoneChannelsAvailableValue.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelMilestoneChannelsAvailableValue.Size = new System.Drawing.Size(86, 26);
            this.labelMilestoneChannelsAvailableValue.TabIndex = 153;
            ((Telerik.WinControls.UI.RadLabelElement)(this.labelMilestoneChannelsAvailableValue.GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            ((Telerik.WinControls.UI.RadLabelElement)(this.labelMilestoneChannelsAvailableValue.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.Primitives.FillPrimitive)(this.labelMilestoneChannelsAvailableValue.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.FromArgb(247, 251, 255);
            // 
            // labelMilestoneChannelsAvailable
            // 
            this.labelMilestoneChannelsAvailable.AutoSize = true;
            this.labelMilestoneChannelsAvailable.BackColor = System.Drawing.Color.Transparent;
            this.labelMilestoneChannelsAvailable.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMilestoneChannelsAvailable.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelMilestoneChannelsAvailable.Location = new System.Drawing.Point(14, 14);
            this.labelMilestoneChannelsAvailable.Name = "labelMilestoneChannelsAvailable";
            this.labelMilestoneChannelsAvailable.Size = new System.Drawing.Size(112, 17);
            this.labelMilestoneChannelsAvailable.TabIndex = 152;
            // 
            // labelVmsChannelsAvailable
            // 
            this.labelVmsChannelsAvailable.AutoSize = true;
            this.labelVmsChannelsAvailable.BackColor = System.Drawing.Color.Transparent;
            this.labelVmsChannelsAvailable.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVmsChannelsAvailable.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelVmsChannelsAvailable.Location = new System.Drawing.Point(268, 14);
            this.labelVmsChannelsAvailable.Name = "labelVmsChannelsAvailable";
            this.labelVmsChannelsAvailable.Size = new System.Drawing.Size(20, 17);
            this.labelVmsChannelsAvailable.TabIndex = 150;
            // 
            // radLabelLicenseDescription
            // 
            this.radLabelLicenseDescription.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelLicenseDescription.ForeColor = System.Drawing.Color.DimGray;
            this.radLabelLicenseDescription.Location = new System.Drawing.Point(17, 39);
            this.radLabelLicenseDescription.Name = "radLabelLicenseDescription";
            this.radLabelLicenseDescription.Size = new System.Drawing.Size(446, 21);
            this.radLabelLicenseDescription.TabIndex = 155;
            // 
            // labelLicenseHeader
            // 
            this.labelLicenseHeader.AutoSize = true;
            this.labelLicenseHeader.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.labelLicenseHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelLicenseHeader.Location = new System.Drawing.Point(15, 15);
            this.labelLicenseHeader.Name = "labelLicenseHeader";
            this.labelLicenseHeader.Size = new System.Drawing.Size(195, 21);
            this.labelLicenseHeader.TabIndex = 152;
            // 
            // numericUpDownLicenseCount
            // 
            this.numericUpDownLicenseCount.AutoSize = false;
            this.numericUpDownLicenseCount.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownLicenseCount.Location = new System.Drawing.Point(173, 74);
            this.numericUpDownLicenseCount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownLicenseCount.Name = "numericUpDownLicenseCount";
            this.numericUpDownLicenseCount.Size = new System.Drawing.Size(86, 26);
            this.numericUpDownLicenseCount.TabIndex = 2;
            this.numericUpDownLicenseCount.ThousandsSeparator = true;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.numericUpDownLicenseCount.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(222, 222, 222);
            ((Telerik.WinControls.UI.StackLayoutElement)(this.numericUpDownLicenseCount.GetChildAt(0).GetChildAt(2))).Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            ((Telerik.WinControls.UI.RadTextBoxItem)(this.numericUpDownLicenseCount.GetChildAt(0).GetChildAt(2).GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
            // 
            // radLabelLicenseCount
            // 
            this.radLabelLicenseCount.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelLicenseCount.Location = new System.Drawing.Point(19, 76);
            this.radLabelLicenseCount.Name = "radLabelLicenseCount";
            this.radLabelLicenseCount.Size = new System.Drawing.Size(103, 24);
            this.radLabelLicenseCount.TabIndex = 150;
            // 
            // radPanelMilestoneSettings
            // 
            this.radPanelMilestoneSettings.Controls.Add(this.buttonSave);
            this.radPanelMilestoneSettings.Controls.Add(this.labelIcon);
            this.radPanelMilestoneSettings.Controls.Add(this.radLabelVmsDescription);
            this.radPanelMilestoneSettings.Controls.Add(this.labelVmsHeader);
            this.radPanelMilestoneSettings.Controls.Add(this.loginControl1);
            this.radPanelMilestoneSettings.Location = new System.Drawing.Point(20, 293);
            this.radPanelMilestoneSettings.Name = "radPanelMilestoneSettings";
            this.radPanelMilestoneSettings.Size = new System.Drawing.Size(557, 301);
            this.radPanelMilestoneSettings.TabIndex = 139;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelMilestoneSettings.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.BackColor = System.Drawing.Color.White;
            this.buttonSave.FlatAppearance.BorderColor = System.Drawing.Color.SteelBlue;
            this.buttonSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.ForeColor = System.Drawing.Color.SteelBlue;
            this.buttonSave.Location = new System.Drawing.Point(333, 236);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(146, 30);
            this.buttonSave.TabIndex = 110;
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelIcon
            // 
            this.labelIcon.AutoSize = false;
            this.labelIcon.Controls.Add(this.labelResponse);
            this.labelIcon.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIcon.ForeColor = System.Drawing.Color.Tomato;
            this.labelIcon.Location = new System.Drawing.Point(163, 236);
            this.labelIcon.Name = "labelIcon";
            this.labelIcon.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.labelIcon.Size = new System.Drawing.Size(186, 30);
            this.labelIcon.TabIndex = 156;
            this.labelIcon.TextWrap = false;
            this.labelIcon.Visible = false;
            // 
            // labelResponse
            // 
            this.labelResponse.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResponse.ForeColor = System.Drawing.Color.Tomato;
            this.labelResponse.Location = new System.Drawing.Point(6, 3);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.Size = new System.Drawing.Size(22, 20);
            this.labelResponse.TabIndex = 47;
            this.labelResponse.Text = "exclamation-triangle";
            this.labelResponse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabelVmsDescription
            // 
            this.radLabelVmsDescription.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelVmsDescription.ForeColor = System.Drawing.Color.DimGray;
            this.radLabelVmsDescription.Location = new System.Drawing.Point(17, 40);
            this.radLabelVmsDescription.Name = "radLabelVmsDescription";
            this.radLabelVmsDescription.Size = new System.Drawing.Size(406, 21);
            this.radLabelVmsDescription.TabIndex = 154;
            // 
            // labelVmsHeader
            // 
            this.labelVmsHeader.AutoSize = true;
            this.labelVmsHeader.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.labelVmsHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelVmsHeader.Location = new System.Drawing.Point(15, 15);
            this.labelVmsHeader.Name = "labelVmsHeader";
            this.labelVmsHeader.Size = new System.Drawing.Size(140, 21);
            this.labelVmsHeader.TabIndex = 153;
            // 
            // loginControl1
            // 
            this.loginControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.loginControl1.BackColor = System.Drawing.Color.Transparent;
            this.loginControl1.Location = new System.Drawing.Point(3, 67);
            this.loginControl1.Name = "loginControl1";
            this.loginControl1.Size = new System.Drawing.Size(551, 163);
            this.loginControl1.TabIndex = 3;
            // 
            // labelConfigure
            // 
            this.labelConfigure.BackColor = System.Drawing.Color.White;
            this.labelConfigure.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelConfigure.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConfigure.ForeColor = System.Drawing.Color.FromArgb(49, 86, 149);
            this.labelConfigure.Location = new System.Drawing.Point(0, 0);
            this.labelConfigure.Name = "labelConfigure";
            this.labelConfigure.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelConfigure.Size = new System.Drawing.Size(599, 44);
            this.labelConfigure.TabIndex = 140;
            this.labelConfigure.Text = "Add Managed Site";
            this.labelConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radLabelRootElement1
            // 
            this.radLabelRootElement1.Name = "radLabelRootElement1";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageEmail);
            this.tabControl1.Controls.Add(this.tabPageNotifications);
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.Location = new System.Drawing.Point(-4, 37);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(613, 626);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 141;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.White;
            this.tabPageGeneral.Controls.Add(this.radPanelSiteName);
            this.tabPageGeneral.Controls.Add(this.radPanelLicense);
            this.tabPageGeneral.Controls.Add(this.radPanelMilestoneSettings);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 5);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(605, 617);
            this.tabPageGeneral.TabIndex = 0;
            // 
            // radPanelSiteName
            // 
            this.radPanelSiteName.Controls.Add(this.labelSiteNameHeader);
            this.radPanelSiteName.Controls.Add(this.textBoxLabel);
            this.radPanelSiteName.Controls.Add(this.labelSiteNameHint);
            this.radPanelSiteName.Location = new System.Drawing.Point(20, 15);
            this.radPanelSiteName.Name = "radPanelSiteName";
            this.radPanelSiteName.Size = new System.Drawing.Size(558, 99);
            this.radPanelSiteName.TabIndex = 138;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelSiteName.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // labelSiteNameHeader
            // 
            this.labelSiteNameHeader.AutoSize = true;
            this.labelSiteNameHeader.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.labelSiteNameHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelSiteNameHeader.Location = new System.Drawing.Point(15, 13);
            this.labelSiteNameHeader.Name = "labelSiteNameHeader";
            this.labelSiteNameHeader.Size = new System.Drawing.Size(82, 21);
            this.labelSiteNameHeader.TabIndex = 156;
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.AutoSize = false;
            this.textBoxLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(19, 39);
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.textBoxLabel.RootElement.UseDefaultDisabledPaint = true;
            this.textBoxLabel.Size = new System.Drawing.Size(462, 30);
            this.textBoxLabel.TabIndex = 1;
            this.textBoxLabel.WordWrap = false;
            ((Telerik.WinControls.UI.RadTextBoxElement)(this.textBoxLabel.GetChildAt(0))).NullTextColor = System.Drawing.Color.DarkGray;
            ((Telerik.WinControls.UI.RadTextBoxElement)(this.textBoxLabel.GetChildAt(0))).UseDefaultDisabledPaint = true;
            ((Telerik.WinControls.UI.RadTextBoxElement)(this.textBoxLabel.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadTextBoxElement)(this.textBoxLabel.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.textBoxLabel.GetChildAt(0).GetChildAt(2))).ForeColor = System.Drawing.Color.FromArgb(222, 222, 222);
            // 
            // labelSiteNameHint
            // 
            this.labelSiteNameHint.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSiteNameHint.ForeColor = System.Drawing.Color.SlateGray;
            this.labelSiteNameHint.Location = new System.Drawing.Point(16, 72);
            this.labelSiteNameHint.Name = "labelSiteNameHint";
            this.labelSiteNameHint.Size = new System.Drawing.Size(323, 19);
            this.labelSiteNameHint.TabIndex = 157;
            // 
            // tabPageEmail
            // 
            this.tabPageEmail.BackColor = System.Drawing.Color.White;
            this.tabPageEmail.Controls.Add(this.radPanelEmailSettings);
            this.tabPageEmail.Location = new System.Drawing.Point(4, 5);
            this.tabPageEmail.Name = "tabPageEmail";
            this.tabPageEmail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEmail.Size = new System.Drawing.Size(605, 617);
            this.tabPageEmail.TabIndex = 1;
            // 
            // radPanelEmailSettings
            // 
            this.radPanelEmailSettings.Controls.Add(this.emailSettingsControl1);
            this.radPanelEmailSettings.Location = new System.Drawing.Point(20, 15);
            this.radPanelEmailSettings.Name = "radPanelEmailSettings";
            this.radPanelEmailSettings.Padding = new System.Windows.Forms.Padding(1);
            this.radPanelEmailSettings.Size = new System.Drawing.Size(558, 574);
            this.radPanelEmailSettings.TabIndex = 139;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelEmailSettings.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelEmailSettings.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // emailSettingsControl1
            // 
            this.emailSettingsControl1.BackColor = System.Drawing.Color.White;
            this.emailSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailSettingsControl1.Location = new System.Drawing.Point(1, 1);
            this.emailSettingsControl1.Name = "emailSettingsControl1";
            this.emailSettingsControl1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.emailSettingsControl1.Size = new System.Drawing.Size(556, 572);
            this.emailSettingsControl1.TabIndex = 0;
            // 
            // tabPageNotifications
            // 
            this.tabPageNotifications.BackColor = System.Drawing.Color.White;
            this.tabPageNotifications.Controls.Add(this.radPanelInterconnect);
            this.tabPageNotifications.Controls.Add(this.radPanelNotificationOptions);
            this.tabPageNotifications.Controls.Add(this.radPanelLiveMonitoring);
            this.tabPageNotifications.Location = new System.Drawing.Point(4, 5);
            this.tabPageNotifications.Name = "tabPageNotifications";
            this.tabPageNotifications.Size = new System.Drawing.Size(605, 617);
            this.tabPageNotifications.TabIndex = 2;
            // 
            // radPanelInterconnect
            // 
            this.radPanelInterconnect.Controls.Add(this.labelIncludeInterconnect);
            this.radPanelInterconnect.Controls.Add(this.radToggleSwitchIncludeInterconnect);
            this.radPanelInterconnect.Controls.Add(this.labelInterconnectHeader);
            this.radPanelInterconnect.Location = new System.Drawing.Point(21, 212);
            this.radPanelInterconnect.Name = "radPanelInterconnect";
            this.radPanelInterconnect.Size = new System.Drawing.Size(558, 75);
            this.radPanelInterconnect.TabIndex = 141;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelInterconnect.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // labelIncludeInterconnect
            // 
            this.labelIncludeInterconnect.AutoSize = true;
            this.labelIncludeInterconnect.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIncludeInterconnect.Location = new System.Drawing.Point(15, 40);
            this.labelIncludeInterconnect.Name = "labelIncludeInterconnect";
            this.labelIncludeInterconnect.Size = new System.Drawing.Size(143, 20);
            this.labelIncludeInterconnect.TabIndex = 157;
            // 
            // radToggleSwitchIncludeInterconnect
            // 
            this.radToggleSwitchIncludeInterconnect.Location = new System.Drawing.Point(350, 38);
            this.radToggleSwitchIncludeInterconnect.Name = "radToggleSwitchIncludeInterconnect";
            this.radToggleSwitchIncludeInterconnect.Size = new System.Drawing.Size(78, 25);
            this.radToggleSwitchIncludeInterconnect.TabIndex = 158;
            this.radToggleSwitchIncludeInterconnect.TabStop = false;
            ((Telerik.WinControls.UI.RadToggleSwitchElement)(this.radToggleSwitchIncludeInterconnect.GetChildAt(0))).ThumbOffset = 58;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement)(this.radToggleSwitchIncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor2 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement)(this.radToggleSwitchIncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor3 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement)(this.radToggleSwitchIncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor4 = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement)(this.radToggleSwitchIncludeInterconnect.GetChildAt(0).GetChildAt(0))).BackColor = System.Drawing.Color.White;
            // 
            // labelInterconnectHeader
            // 
            this.labelInterconnectHeader.AutoSize = true;
            this.labelInterconnectHeader.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.labelInterconnectHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelInterconnectHeader.Location = new System.Drawing.Point(15, 10);
            this.labelInterconnectHeader.Name = "labelInterconnectHeader";
            this.labelInterconnectHeader.Size = new System.Drawing.Size(96, 21);
            this.labelInterconnectHeader.TabIndex = 156;
            // 
            // radPanelNotificationOptions
            // 
            this.radPanelNotificationOptions.Controls.Add(this.notificationOptions1);
            this.radPanelNotificationOptions.Location = new System.Drawing.Point(20, 293);
            this.radPanelNotificationOptions.Name = "radPanelNotificationOptions";
            this.radPanelNotificationOptions.Padding = new System.Windows.Forms.Padding(1);
            this.radPanelNotificationOptions.Size = new System.Drawing.Size(558, 295);
            this.radPanelNotificationOptions.TabIndex = 140;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelNotificationOptions.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelNotificationOptions.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // notificationOptions1
            // 
            this.notificationOptions1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notificationOptions1.Location = new System.Drawing.Point(1, 1);
            this.notificationOptions1.Name = "notificationOptions1";
            this.notificationOptions1.Size = new System.Drawing.Size(556, 293);
            this.notificationOptions1.TabIndex = 0;
            // 
            // radPanelLiveMonitoring
            // 
            this.radPanelLiveMonitoring.Controls.Add(this.liveMonitoringSettingsControl1);
            this.radPanelLiveMonitoring.Location = new System.Drawing.Point(20, 15);
            this.radPanelLiveMonitoring.Name = "radPanelLiveMonitoring";
            this.radPanelLiveMonitoring.Padding = new System.Windows.Forms.Padding(1);
            this.radPanelLiveMonitoring.Size = new System.Drawing.Size(558, 191);
            this.radPanelLiveMonitoring.TabIndex = 139;
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelLiveMonitoring.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelLiveMonitoring.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            // 
            // liveMonitoringSettingsControl1
            // 
            this.liveMonitoringSettingsControl1.BackColor = System.Drawing.Color.White;
            this.liveMonitoringSettingsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.liveMonitoringSettingsControl1.Location = new System.Drawing.Point(1, 1);
            this.liveMonitoringSettingsControl1.Name = "liveMonitoringSettingsControl1";
            this.liveMonitoringSettingsControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.liveMonitoringSettingsControl1.Size = new System.Drawing.Size(556, 189);
            this.liveMonitoringSettingsControl1.TabIndex = 140;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.Transparent;
            this.panelButtons.Controls.Add(this.buttonBack);
            this.panelButtons.Controls.Add(this.buttonNext);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 656);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(599, 56);
            this.panelButtons.TabIndex = 142;
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBack.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            this.buttonBack.Enabled = false;
            this.buttonBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBack.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.Location = new System.Drawing.Point(231, 13);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(116, 30);
            this.buttonBack.TabIndex = 901;
            this.buttonBack.UseVisualStyleBackColor = false;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNext.BackColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.buttonNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(35, 81, 137);
            this.buttonNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 98, 163);
            this.buttonNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 98, 163);
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNext.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonNext.ForeColor = System.Drawing.Color.White;
            this.buttonNext.Location = new System.Drawing.Point(353, 13);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(116, 30);
            this.buttonNext.TabIndex = 900;
            this.buttonNext.Text = "Next     >";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(207, 207, 207);
            this.buttonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(475, 13);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(103, 30);
            this.buttonCancel.TabIndex = 902;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
            // 
            // SiteConfigurationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(599, 712);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.labelConfigure);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiteConfigurationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Activated += new System.EventHandler(this.SiteConfigurationDialog_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLicense)).EndInit();
            this.radPanelLicense.ResumeLayout(false);
            this.radPanelLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelChannels)).EndInit();
            this.radPanelChannels.ResumeLayout(false);
            this.radPanelChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelVmsChannelsAvailableValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMilestoneChannelsAvailableValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLicenseDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLicenseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelLicenseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMilestoneSettings)).EndInit();
            this.radPanelMilestoneSettings.ResumeLayout(false);
            this.radPanelMilestoneSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelIcon)).EndInit();
            this.labelIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelVmsDescription)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelSiteName)).EndInit();
            this.radPanelSiteName.ResumeLayout(false);
            this.radPanelSiteName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLabel)).EndInit();
            this.tabPageEmail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelEmailSettings)).EndInit();
            this.radPanelEmailSettings.ResumeLayout(false);
            this.tabPageNotifications.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelInterconnect)).EndInit();
            this.radPanelInterconnect.ResumeLayout(false);
            this.radPanelInterconnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radToggleSwitchIncludeInterconnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelNotificationOptions)).EndInit();
            this.radPanelNotificationOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelLiveMonitoring)).EndInit();
            this.radPanelLiveMonitoring.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ManagementToolbox.Controls.Login.LoginControl loginControl1;
        private Telerik.WinControls.UI.RadPanel radPanelLicense;
        private Telerik.WinControls.UI.RadPanel radPanelMilestoneSettings;
        private System.Windows.Forms.Label labelConfigure;
        private Telerik.WinControls.UI.RadSpinEditor numericUpDownLicenseCount;
        private Telerik.WinControls.UI.RadLabel radLabelLicenseCount;
        private System.Windows.Forms.Label labelLicenseHeader;
        private Telerik.WinControls.UI.RadLabel radLabelVmsDescription;
        private System.Windows.Forms.Label labelVmsHeader;
        private System.Windows.Forms.Button buttonSave;
        private Telerik.WinControls.UI.RadLabel labelIcon;
        private System.Windows.Forms.Label labelResponse;
        private Telerik.WinControls.UI.RadLabel radLabelLicenseDescription;
        private Telerik.WinControls.UI.RadPanel radPanelChannels;
        private Telerik.WinControls.UI.RadLabel labelMilestoneChannelsAvailableValue;
        private System.Windows.Forms.Label labelMilestoneChannelsAvailable;
        private System.Windows.Forms.Label labelVmsChannelsAvailable;
        private Telerik.WinControls.UI.RadLabel labelVmsChannelsAvailableValue;
        private Telerik.WinControls.UI.RadLabelRootElement radLabelRootElement1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageEmail;
        private Telerik.WinControls.UI.RadPanel radPanelEmailSettings;
        private ManagementToolbox.Controls.Admin.Email.EmailSettingsControl emailSettingsControl1;
        private System.Windows.Forms.TabPage tabPageNotifications;
        private Telerik.WinControls.UI.RadPanel radPanelLiveMonitoring;
        private ManagementToolbox.Controls.Admin.General.LiveMonitoringSettingsControl liveMonitoringSettingsControl1;
        private Telerik.WinControls.UI.RadPanel radPanelNotificationOptions;
        private ManagementToolbox.Controls.Admin.Email.NotificationOptions notificationOptions1;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.Button buttonCancel;
        private Telerik.WinControls.UI.RadPanel radPanelSiteName;
        private System.Windows.Forms.Label labelSiteNameHeader;
        private Telerik.WinControls.UI.RadTextBox textBoxLabel;
        private System.Windows.Forms.Label labelSiteNameHint;
        private Telerik.WinControls.UI.RadPanel radPanelInterconnect;
        private System.Windows.Forms.Label labelInterconnectHeader;
        private System.Windows.Forms.Label labelIncludeInterconnect;
        private Telerik.WinControls.UI.RadToggleSwitch radToggleSwitchIncludeInterconnect;
    }
}
