namespace ManagementToolbox.Controls.Menu
{
    partial class Sidebar
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.layoutSysMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSysMenu = new Telerik.WinControls.UI.RadLabel();
            this.sysMenuLabelUnderline = new System.Windows.Forms.Label();
            this.itemSystemOverview = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemDashboard = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.layoutDeviceMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSettingsMenu = new Telerik.WinControls.UI.RadLabel();
            this.settingsMenuLabelUnderline = new System.Windows.Forms.Label();
            this.itemDeviceGroups = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemHardwareListing = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemPasswordManager = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemCameraReport = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.layoutReportingMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReportingSettingsMenu = new Telerik.WinControls.UI.RadLabel();
            this.reportingMenuLabelUnderline = new System.Windows.Forms.Label();
            this.itemScheduledReports = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemReportArchives = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.layoutAdditionalMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAdditionalMenus = new Telerik.WinControls.UI.RadLabel();
            this.labelAdditionalMenusUnderline = new System.Windows.Forms.Label();
            this.itemSiteGlobalSettings = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemBoringServices = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.itemAlarmManagement = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.layoutMenu.SuspendLayout();
            this.layoutSysMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSysMenu)).BeginInit();
            this.lblSysMenu.SuspendLayout();
            this.layoutDeviceMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsMenu)).BeginInit();
            this.lblSettingsMenu.SuspendLayout();
            this.layoutReportingMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportingSettingsMenu)).BeginInit();
            this.lblReportingSettingsMenu.SuspendLayout();
            this.layoutAdditionalMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAdditionalMenus)).BeginInit();
            this.lblAdditionalMenus.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutMenu
            // 
            this.layoutMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutMenu.BackColor = System.Drawing.Color.Transparent;
            this.layoutMenu.Controls.Add(this.layoutSysMenu);
            this.layoutMenu.Controls.Add(this.layoutDeviceMenu);
            this.layoutMenu.Controls.Add(this.layoutReportingMenu);
            this.layoutMenu.Controls.Add(this.layoutAdditionalMenu);
            this.layoutMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutMenu.Location = new System.Drawing.Point(-7, 0);
            this.layoutMenu.Name = "layoutMenu";
            this.layoutMenu.Size = new System.Drawing.Size(195, 589);
            this.layoutMenu.TabIndex = 47;
            // 
            // layoutSysMenu
            // 
            this.layoutSysMenu.Controls.Add(this.lblSysMenu);
            this.layoutSysMenu.Controls.Add(this.itemSystemOverview);
            this.layoutSysMenu.Controls.Add(this.itemDashboard);
            this.layoutSysMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutSysMenu.Location = new System.Drawing.Point(3, 3);
            this.layoutSysMenu.Name = "layoutSysMenu";
            this.layoutSysMenu.Size = new System.Drawing.Size(259, 67);
            this.layoutSysMenu.TabIndex = 51;
            // 
            // lblSysMenu
            // 
            this.lblSysMenu.AutoSize = false;
            this.lblSysMenu.Controls.Add(this.sysMenuLabelUnderline);
            this.lblSysMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblSysMenu.Location = new System.Drawing.Point(3, 3);
            this.lblSysMenu.Name = "lblSysMenu";
            this.lblSysMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSysMenu.Size = new System.Drawing.Size(256, 24);
            this.lblSysMenu.TabIndex = 53;
            this.lblSysMenu.Text = "System";
            this.lblSysMenu.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // sysMenuLabelUnderline
            // 
            this.sysMenuLabelUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sysMenuLabelUnderline.BackColor = System.Drawing.Color.DimGray;
            this.sysMenuLabelUnderline.Location = new System.Drawing.Point(6, 21);
            this.sysMenuLabelUnderline.Name = "sysMenuLabelUnderline";
            this.sysMenuLabelUnderline.Size = new System.Drawing.Size(247, 1);
            this.sysMenuLabelUnderline.TabIndex = 34;
            this.sysMenuLabelUnderline.Text = "label1";
            this.sysMenuLabelUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // itemSystemOverview
            // 
            this.itemSystemOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemSystemOverview.BackColor = System.Drawing.Color.Transparent;
            this.itemSystemOverview.FontColor = System.Drawing.Color.White;
            this.itemSystemOverview.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemSystemOverview.HoverFontColor = System.Drawing.Color.White;
            this.itemSystemOverview.Icon = "";
            this.itemSystemOverview.IconColor = System.Drawing.Color.White;
            this.itemSystemOverview.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemSystemOverview.IconLocation = new System.Drawing.Point(10, 6);
            this.itemSystemOverview.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemSystemOverview.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemSystemOverview.Location = new System.Drawing.Point(3, 33);
            this.itemSystemOverview.MenuText = "System Overview";
            this.itemSystemOverview.Name = "itemSystemOverview";
            this.itemSystemOverview.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemSystemOverview.SelectedFontColor = System.Drawing.Color.White;
            this.itemSystemOverview.Size = new System.Drawing.Size(256, 28);
            this.itemSystemOverview.TabIndex = 46;
            this.itemSystemOverview.Click += new System.EventHandler(this.clickedSystemOverview);
            // 
            // itemDashboard
            // 
            this.itemDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemDashboard.BackColor = System.Drawing.Color.Transparent;
            this.itemDashboard.FontColor = System.Drawing.Color.White;
            this.itemDashboard.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemDashboard.HoverFontColor = System.Drawing.Color.White;
            this.itemDashboard.Icon = "";
            this.itemDashboard.IconColor = System.Drawing.Color.White;
            this.itemDashboard.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemDashboard.IconLocation = new System.Drawing.Point(10, 6);
            this.itemDashboard.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemDashboard.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemDashboard.Location = new System.Drawing.Point(265, 3);
            this.itemDashboard.MenuText = "Dashboard View";
            this.itemDashboard.Name = "itemDashboard";
            this.itemDashboard.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemDashboard.SelectedFontColor = System.Drawing.Color.White;
            this.itemDashboard.Size = new System.Drawing.Size(0, 28);
            this.itemDashboard.TabIndex = 54;
            // 
            // layoutDeviceMenu
            // 
            this.layoutDeviceMenu.Controls.Add(this.lblSettingsMenu);
            this.layoutDeviceMenu.Controls.Add(this.itemDeviceGroups);
            this.layoutDeviceMenu.Controls.Add(this.itemHardwareListing);
            this.layoutDeviceMenu.Controls.Add(this.itemPasswordManager);
            this.layoutDeviceMenu.Controls.Add(this.itemCameraReport);
            this.layoutDeviceMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutDeviceMenu.Location = new System.Drawing.Point(3, 76);
            this.layoutDeviceMenu.Name = "layoutDeviceMenu";
            this.layoutDeviceMenu.Size = new System.Drawing.Size(256, 171);
            this.layoutDeviceMenu.TabIndex = 48;
            // 
            // lblSettingsMenu
            // 
            this.lblSettingsMenu.AutoSize = false;
            this.lblSettingsMenu.Controls.Add(this.settingsMenuLabelUnderline);
            this.lblSettingsMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblSettingsMenu.Location = new System.Drawing.Point(3, 3);
            this.lblSettingsMenu.Name = "lblSettingsMenu";
            this.lblSettingsMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSettingsMenu.Size = new System.Drawing.Size(256, 24);
            this.lblSettingsMenu.TabIndex = 51;
            this.lblSettingsMenu.Text = "Devices";
            this.lblSettingsMenu.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // settingsMenuLabelUnderline
            // 
            this.settingsMenuLabelUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsMenuLabelUnderline.BackColor = System.Drawing.Color.DimGray;
            this.settingsMenuLabelUnderline.Location = new System.Drawing.Point(6, 21);
            this.settingsMenuLabelUnderline.Name = "settingsMenuLabelUnderline";
            this.settingsMenuLabelUnderline.Size = new System.Drawing.Size(247, 1);
            this.settingsMenuLabelUnderline.TabIndex = 34;
            this.settingsMenuLabelUnderline.Text = "label1";
            this.settingsMenuLabelUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // itemDeviceGroups
            // 
            this.itemDeviceGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemDeviceGroups.BackColor = System.Drawing.Color.Transparent;
            this.itemDeviceGroups.FontColor = System.Drawing.Color.White;
            this.itemDeviceGroups.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemDeviceGroups.HoverFontColor = System.Drawing.Color.White;
            this.itemDeviceGroups.Icon = "";
            this.itemDeviceGroups.IconColor = System.Drawing.Color.White;
            this.itemDeviceGroups.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemDeviceGroups.IconLocation = new System.Drawing.Point(10, 6);
            this.itemDeviceGroups.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemDeviceGroups.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemDeviceGroups.Location = new System.Drawing.Point(3, 33);
            this.itemDeviceGroups.MenuText = "Device Groups";
            this.itemDeviceGroups.Name = "itemDeviceGroups";
            this.itemDeviceGroups.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemDeviceGroups.SelectedFontColor = System.Drawing.Color.White;
            this.itemDeviceGroups.Size = new System.Drawing.Size(256, 28);
            this.itemDeviceGroups.TabIndex = 27;
            this.itemDeviceGroups.Click += new System.EventHandler(this.clickedDeviceGroups);
            // 
            // itemHardwareListing
            // 
            this.itemHardwareListing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemHardwareListing.BackColor = System.Drawing.Color.Transparent;
            this.itemHardwareListing.FontColor = System.Drawing.Color.White;
            this.itemHardwareListing.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemHardwareListing.HoverFontColor = System.Drawing.Color.White;
            this.itemHardwareListing.Icon = "";
            this.itemHardwareListing.IconColor = System.Drawing.Color.White;
            this.itemHardwareListing.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemHardwareListing.IconLocation = new System.Drawing.Point(10, 6);
            this.itemHardwareListing.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemHardwareListing.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemHardwareListing.Location = new System.Drawing.Point(3, 67);
            this.itemHardwareListing.MenuText = "Hardware Listing";
            this.itemHardwareListing.Name = "itemHardwareListing";
            this.itemHardwareListing.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemHardwareListing.SelectedFontColor = System.Drawing.Color.White;
            this.itemHardwareListing.Size = new System.Drawing.Size(256, 28);
            this.itemHardwareListing.TabIndex = 45;
            this.itemHardwareListing.Click += new System.EventHandler(this.clickedHardwareListing);
            // 
            // itemPasswordManager
            // 
            this.itemPasswordManager.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemPasswordManager.BackColor = System.Drawing.Color.Transparent;
            this.itemPasswordManager.FontColor = System.Drawing.Color.White;
            this.itemPasswordManager.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemPasswordManager.HoverFontColor = System.Drawing.Color.White;
            this.itemPasswordManager.Icon = "";
            this.itemPasswordManager.IconColor = System.Drawing.Color.White;
            this.itemPasswordManager.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPasswordManager.IconLocation = new System.Drawing.Point(10, 6);
            this.itemPasswordManager.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPasswordManager.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemPasswordManager.Location = new System.Drawing.Point(3, 101);
            this.itemPasswordManager.MenuText = "Password Manager";
            this.itemPasswordManager.Name = "itemPasswordManager";
            this.itemPasswordManager.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemPasswordManager.SelectedFontColor = System.Drawing.Color.White;
            this.itemPasswordManager.Size = new System.Drawing.Size(256, 28);
            this.itemPasswordManager.TabIndex = 29;
            this.itemPasswordManager.Click += new System.EventHandler(this.clickedPasswordManager);
            // 
            // itemCameraReport
            // 
            this.itemCameraReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemCameraReport.BackColor = System.Drawing.Color.Transparent;
            this.itemCameraReport.FontColor = System.Drawing.Color.White;
            this.itemCameraReport.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemCameraReport.HoverFontColor = System.Drawing.Color.White;
            this.itemCameraReport.Icon = "";
            this.itemCameraReport.IconColor = System.Drawing.Color.White;
            this.itemCameraReport.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemCameraReport.IconLocation = new System.Drawing.Point(10, 6);
            this.itemCameraReport.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemCameraReport.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemCameraReport.Location = new System.Drawing.Point(3, 135);
            this.itemCameraReport.MenuText = "Camera Report";
            this.itemCameraReport.Name = "itemCameraReport";
            this.itemCameraReport.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemCameraReport.SelectedFontColor = System.Drawing.Color.White;
            this.itemCameraReport.Size = new System.Drawing.Size(256, 28);
            this.itemCameraReport.TabIndex = 38;
            this.itemCameraReport.Click += new System.EventHandler(this.clickedCameraReport);
            // 
            // layoutReportingMenu
            // 
            this.layoutReportingMenu.Controls.Add(this.lblReportingSettingsMenu);
            this.layoutReportingMenu.Controls.Add(this.itemScheduledReports);
            this.layoutReportingMenu.Controls.Add(this.itemReportArchives);
            this.layoutReportingMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutReportingMenu.Location = new System.Drawing.Point(3, 253);
            this.layoutReportingMenu.Name = "layoutReportingMenu";
            this.layoutReportingMenu.Size = new System.Drawing.Size(256, 67);
            this.layoutReportingMenu.TabIndex = 52;
            // 
            // lblReportingSettingsMenu
            // 
            this.lblReportingSettingsMenu.AutoSize = false;
            this.lblReportingSettingsMenu.Controls.Add(this.reportingMenuLabelUnderline);
            this.lblReportingSettingsMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblReportingSettingsMenu.Location = new System.Drawing.Point(3, 3);
            this.lblReportingSettingsMenu.Name = "lblReportingSettingsMenu";
            this.lblReportingSettingsMenu.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblReportingSettingsMenu.Size = new System.Drawing.Size(256, 24);
            this.lblReportingSettingsMenu.TabIndex = 53;
            this.lblReportingSettingsMenu.Text = "Reporting";
            this.lblReportingSettingsMenu.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // reportingMenuLabelUnderline
            // 
            this.reportingMenuLabelUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportingMenuLabelUnderline.BackColor = System.Drawing.Color.DimGray;
            this.reportingMenuLabelUnderline.Location = new System.Drawing.Point(6, 21);
            this.reportingMenuLabelUnderline.Name = "reportingMenuLabelUnderline";
            this.reportingMenuLabelUnderline.Size = new System.Drawing.Size(247, 1);
            this.reportingMenuLabelUnderline.TabIndex = 34;
            this.reportingMenuLabelUnderline.Text = "label1";
            this.reportingMenuLabelUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // itemScheduledReports
            // 
            this.itemScheduledReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemScheduledReports.BackColor = System.Drawing.Color.Transparent;
            this.itemScheduledReports.FontColor = System.Drawing.Color.White;
            this.itemScheduledReports.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemScheduledReports.HoverFontColor = System.Drawing.Color.White;
            this.itemScheduledReports.Icon = "";
            this.itemScheduledReports.IconColor = System.Drawing.Color.White;
            this.itemScheduledReports.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemScheduledReports.IconLocation = new System.Drawing.Point(10, 6);
            this.itemScheduledReports.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemScheduledReports.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemScheduledReports.Location = new System.Drawing.Point(3, 33);
            this.itemScheduledReports.MenuText = "Scheduled Reports";
            this.itemScheduledReports.Name = "itemScheduledReports";
            this.itemScheduledReports.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemScheduledReports.SelectedFontColor = System.Drawing.Color.White;
            this.itemScheduledReports.Size = new System.Drawing.Size(256, 28);
            this.itemScheduledReports.TabIndex = 54;
            this.itemScheduledReports.Click += new System.EventHandler(this.clickedScheduledReports);
            // 
            // itemReportArchives
            // 
            this.itemReportArchives.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemReportArchives.BackColor = System.Drawing.Color.Transparent;
            this.itemReportArchives.FontColor = System.Drawing.Color.White;
            this.itemReportArchives.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemReportArchives.HoverFontColor = System.Drawing.Color.White;
            this.itemReportArchives.Icon = "";
            this.itemReportArchives.IconColor = System.Drawing.Color.White;
            this.itemReportArchives.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemReportArchives.IconLocation = new System.Drawing.Point(10, 6);
            this.itemReportArchives.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemReportArchives.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemReportArchives.Location = new System.Drawing.Point(265, 3);
            this.itemReportArchives.MenuText = "Report Archives";
            this.itemReportArchives.Name = "itemReportArchives";
            this.itemReportArchives.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemReportArchives.SelectedFontColor = System.Drawing.Color.White;
            this.itemReportArchives.Size = new System.Drawing.Size(0, 28);
            this.itemReportArchives.TabIndex = 55;
            this.itemReportArchives.Visible = false;
            // 
            // layoutAdditionalMenu
            // 
            this.layoutAdditionalMenu.Controls.Add(this.lblAdditionalMenus);
            this.layoutAdditionalMenu.Controls.Add(this.itemSiteGlobalSettings);
            this.layoutAdditionalMenu.Controls.Add(this.itemBoringServices);
            this.layoutAdditionalMenu.Controls.Add(this.itemAlarmManagement);
            this.layoutAdditionalMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.layoutAdditionalMenu.Location = new System.Drawing.Point(3, 326);
            this.layoutAdditionalMenu.Name = "layoutAdditionalMenu";
            this.layoutAdditionalMenu.Size = new System.Drawing.Size(259, 149);
            this.layoutAdditionalMenu.TabIndex = 53;
            // 
            // lblAdditionalMenus
            // 
            this.lblAdditionalMenus.AutoSize = false;
            this.lblAdditionalMenus.Controls.Add(this.labelAdditionalMenusUnderline);
            this.lblAdditionalMenus.ForeColor = System.Drawing.Color.Silver;
            this.lblAdditionalMenus.Location = new System.Drawing.Point(3, 3);
            this.lblAdditionalMenus.Name = "lblAdditionalMenus";
            this.lblAdditionalMenus.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblAdditionalMenus.Size = new System.Drawing.Size(253, 24);
            this.lblAdditionalMenus.TabIndex = 53;
            this.lblAdditionalMenus.Text = "Additional";
            this.lblAdditionalMenus.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelAdditionalMenusUnderline
            // 
            this.labelAdditionalMenusUnderline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAdditionalMenusUnderline.BackColor = System.Drawing.Color.DimGray;
            this.labelAdditionalMenusUnderline.Location = new System.Drawing.Point(6, 21);
            this.labelAdditionalMenusUnderline.Name = "labelAdditionalMenusUnderline";
            this.labelAdditionalMenusUnderline.Size = new System.Drawing.Size(244, 1);
            this.labelAdditionalMenusUnderline.TabIndex = 34;
            this.labelAdditionalMenusUnderline.Text = "label1";
            this.labelAdditionalMenusUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // itemSiteGlobalSettings
            // 
            this.itemSiteGlobalSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemSiteGlobalSettings.BackColor = System.Drawing.Color.Transparent;
            this.itemSiteGlobalSettings.FontColor = System.Drawing.Color.White;
            this.itemSiteGlobalSettings.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemSiteGlobalSettings.HoverFontColor = System.Drawing.Color.White;
            this.itemSiteGlobalSettings.Icon = "";
            this.itemSiteGlobalSettings.IconColor = System.Drawing.Color.White;
            this.itemSiteGlobalSettings.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemSiteGlobalSettings.IconLocation = new System.Drawing.Point(10, 6);
            this.itemSiteGlobalSettings.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemSiteGlobalSettings.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemSiteGlobalSettings.Location = new System.Drawing.Point(3, 33);
            this.itemSiteGlobalSettings.MenuText = "Site Global Settings";
            this.itemSiteGlobalSettings.Name = "itemSiteGlobalSettings";
            this.itemSiteGlobalSettings.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemSiteGlobalSettings.SelectedFontColor = System.Drawing.Color.White;
            this.itemSiteGlobalSettings.Size = new System.Drawing.Size(253, 28);
            this.itemSiteGlobalSettings.TabIndex = 55;
            this.itemSiteGlobalSettings.Click += new System.EventHandler(this.clickedManageSites);
            // 
            // itemBoringServices
            // 
            this.itemBoringServices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemBoringServices.BackColor = System.Drawing.Color.Transparent;
            this.itemBoringServices.FontColor = System.Drawing.Color.White;
            this.itemBoringServices.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemBoringServices.HoverFontColor = System.Drawing.Color.White;
            this.itemBoringServices.Icon = "";
            this.itemBoringServices.IconColor = System.Drawing.Color.White;
            this.itemBoringServices.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemBoringServices.IconLocation = new System.Drawing.Point(10, 6);
            this.itemBoringServices.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemBoringServices.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemBoringServices.Location = new System.Drawing.Point(3, 67);
            this.itemBoringServices.MenuText = "Boring Services";
            this.itemBoringServices.Name = "itemBoringServices";
            this.itemBoringServices.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemBoringServices.SelectedFontColor = System.Drawing.Color.White;
            this.itemBoringServices.Size = new System.Drawing.Size(253, 28);
            this.itemBoringServices.TabIndex = 46;
            this.itemBoringServices.Click += new System.EventHandler(this.clickedBoringServices);
            // 
            // itemAlarmManagement
            // 
            this.itemAlarmManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemAlarmManagement.BackColor = System.Drawing.Color.Transparent;
            this.itemAlarmManagement.FontColor = System.Drawing.Color.White;
            this.itemAlarmManagement.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.itemAlarmManagement.HoverFontColor = System.Drawing.Color.White;
            this.itemAlarmManagement.Icon = "";
            this.itemAlarmManagement.IconColor = System.Drawing.Color.White;
            this.itemAlarmManagement.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemAlarmManagement.IconLocation = new System.Drawing.Point(10, 6);
            this.itemAlarmManagement.LabelFont = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemAlarmManagement.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.itemAlarmManagement.Location = new System.Drawing.Point(3, 101);
            this.itemAlarmManagement.MenuText = "Alarm Management";
            this.itemAlarmManagement.Name = "itemAlarmManagement";
            this.itemAlarmManagement.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.itemAlarmManagement.SelectedFontColor = System.Drawing.Color.White;
            this.itemAlarmManagement.Size = new System.Drawing.Size(253, 28);
            this.itemAlarmManagement.TabIndex = 47;
            this.itemAlarmManagement.Click += new System.EventHandler(this.clickedAlarmManagement);
            // 
            // Sidebar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(80)))), ((int)(((byte)(91)))));
            this.Controls.Add(this.layoutMenu);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Sidebar";
            this.Size = new System.Drawing.Size(186, 589);
            this.layoutMenu.ResumeLayout(false);
            this.layoutSysMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSysMenu)).EndInit();
            this.lblSysMenu.ResumeLayout(false);
            this.layoutDeviceMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsMenu)).EndInit();
            this.lblSettingsMenu.ResumeLayout(false);
            this.layoutReportingMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblReportingSettingsMenu)).EndInit();
            this.lblReportingSettingsMenu.ResumeLayout(false);
            this.layoutAdditionalMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblAdditionalMenus)).EndInit();
            this.lblAdditionalMenus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private NavigationMenuItem itemActive;
        private NavigationMenuItem itemSystemOverview;
        private System.Guid _siteId;
        private System.Windows.Forms.FlowLayoutPanel layoutMenu;
        private System.Windows.Forms.FlowLayoutPanel layoutSysMenu;
        private System.Windows.Forms.FlowLayoutPanel layoutDeviceMenu;
        private NavigationMenuItem itemDashboard;
        private System.Windows.Forms.FlowLayoutPanel layoutReportingMenu;
        private NavigationMenuItem itemDeviceGroups;
        private NavigationMenuItem itemHardwareListing;
        private NavigationMenuItem itemPasswordManager;
        private NavigationMenuItem itemCameraReport;
        private System.Windows.Forms.FlowLayoutPanel layoutAdditionalMenu;
        private Telerik.WinControls.UI.RadLabel lblSysMenu;
        private System.Windows.Forms.Label sysMenuLabelUnderline;
        private Telerik.WinControls.UI.RadLabel lblSettingsMenu;
        private System.Windows.Forms.Label settingsMenuLabelUnderline;
        private Telerik.WinControls.UI.RadLabel lblReportingSettingsMenu;
        private System.Windows.Forms.Label reportingMenuLabelUnderline;
        private NavigationMenuItem itemScheduledReports;
        private NavigationMenuItem itemReportArchives;
        private Telerik.WinControls.UI.RadLabel lblAdditionalMenus;
        private System.Windows.Forms.Label labelAdditionalMenusUnderline;
        private NavigationMenuItem itemSiteGlobalSettings;
        private NavigationMenuItem itemBoringServices;
        private NavigationMenuItem itemAlarmManagement;
        private Enum.MenuSidebarItem _selectedItem = Enum.MenuSidebarItem.None;
    }
}
