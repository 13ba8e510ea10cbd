/*
 * Builds the main borderless window: a left panel with a brand strip, a top-down stack of
 * navigation menu groups and a login and status block; a white header with alert and window
 * buttons; and a fill panel holding a tab control with nine pages. The constructor only runs
 * InitializeComponent, which creates every control, suspends layout on each container, sets
 * properties and nests children, then resumes layout. The tab control's 0×1 fixed item size and
 * its -5,-5 offset keep the tab strip out of sight, so the shown page changes only through its
 * selected index. The account and tools menu groups, both server path panels, and the alert
 * buttons and warnings all start hidden.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ManagementToolbox
{
    public class App : System.Windows.Forms.Form
    {
        #region Fields
        /// <summary>
        /// Owns the image list and the desktop alert, which are created with it as their container,
        /// so disposing it releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLeftMenu;
        private System.Windows.Forms.Panel pnlMainContainer;
        /// <summary>
        /// Pages are added in this order: landing page at index 0, then device groups, hardware
        /// listing, password manager, alarms, recording status, monitored rules, dynamic roles and
        /// dashboard at index 8. SelectedIndex starts at 0, so the landing page shows first.
        /// </summary>
        private System.Windows.Forms.TabControl tabMainMenu;
        private System.Windows.Forms.TabPage tabLandingPage;
        private System.Windows.Forms.TabPage tabDeviceGroups;
        private System.Windows.Forms.TabPage tabHardwareListing;
        private System.Windows.Forms.TabPage tabPasswordManager;
        private System.Windows.Forms.Label lblVmsLoginMsg;
        /// <summary>
        /// Sits on the landing page, anchored only to the top, so it keeps its horizontal position
        /// when the window resizes.
        /// </summary>
        private ManagementToolbox.Components.CustomPanel pnlVmsLogin;
        private System.Windows.Forms.Panel pnlLandingPage;
        private System.Windows.Forms.Label lblLandingLogo;
        private System.Windows.Forms.Label lblLandingSubtitle;
        private System.Windows.Forms.Label lblLandingTitle;
        private ManagementToolbox.Controls.App.DeviceGroups deviceGroups1;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiVmsDataReport;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiDbRestore;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiAccountInfo;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiPasswordManagement;
        private System.Windows.Forms.Panel pnlVmsInfo;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Button btnVmsLogin;
        private System.Windows.Forms.Label lblLoginStatus;
        private System.Windows.Forms.Label lblLicense;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.Label lblProdVer;
        private System.Windows.Forms.Label lblProdVerTitle;
        private System.Windows.Forms.Label lblVmsIcon;
        private System.Windows.Forms.Label lblVmsTitle;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeaderMinimize;
        private System.Windows.Forms.Label lblHeaderSettings;
        private System.Windows.Forms.Label lblHeaderClose;
        private System.Windows.Forms.Panel pnlBrand;
        private System.Windows.Forms.Label lblLogoSub;
        /// <summary>
        /// Its menu label reads "Recording status", and it is the third item in the VMS menu group.
        /// </summary>
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiSpotlight;
        private ManagementToolbox.Controls.App.HardwareListing hardwareListing1;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Labelled "VMS Setting Backup". It starts hidden inside the tools group, which is hidden
        /// too, so showing it needs both made visible.
        /// </summary>
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiSavedConfigTooTools;
        private ManagementToolbox.Controls.App.PasswordManagement passwordManagement;
        private System.Windows.Forms.Panel pnlHeaderButtons;
        private System.Windows.Forms.TabPage tabRecordingStatus;
        private System.Windows.Forms.TabPage tabMonitoredRules;
        private ManagementToolbox.Components.CustomDataGridView dgMonitoredRules;
        private System.Windows.Forms.TabPage tabDynamicRoles;
        private ManagementToolbox.Components.CustomDataGridView dgDynamicRoles;
        private System.Windows.Forms.TabPage tabAlarms;
        private ManagementToolbox.Controls.App.AlarmManagement alarmManagement1;
        /// <summary>
        /// Stacks four groups top to bottom: toolbox, VMS menus, account and tools. A flow layout
        /// skips hidden controls, so later groups move up while the account group stays hidden.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpMainMenu;
        private System.Windows.Forms.Panel hrLine1;
        private System.Windows.Forms.Label lblVmsMenuLine;
        private System.Windows.Forms.Label lblVmsMenu;
        private System.Windows.Forms.Panel pnlAccountHeader;
        private System.Windows.Forms.Label lblAccountLine;
        private System.Windows.Forms.Label lblAccountMenu;
        private System.Windows.Forms.Panel pnlToolsHeader;
        private System.Windows.Forms.Label lblToolsLine;
        private System.Windows.Forms.Label lblToolsMenu;
        /// <summary>
        /// Hosted on the recording status page with auto-scroll on.
        /// </summary>
        private ManagementToolbox.Controls.App.CameraReport cameraReport1;
        private System.Windows.Forms.Button btnHeaderAlert;
        private System.Windows.Forms.Label lblHeaderWarning;
        private System.Windows.Forms.Label lblLandingWarning;
        private System.Windows.Forms.Button btnLandingAlert;
        private System.Windows.Forms.Panel pnlLandingInner;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblRefreshVm;
        private System.Windows.Forms.Label lblVmsConfig;
        private System.Windows.Forms.Label lblVideosrvPath;
        private System.Windows.Forms.Label lblManagementsrvPath;
        private System.Windows.Forms.Label lblVmsManagement;
        private System.Windows.Forms.FlowLayoutPanel flpMainTools;
        private System.Windows.Forms.Panel pnlVmsVideosrv;
        private System.Windows.Forms.Panel pnlVmsManagementsrv;
        private System.Windows.Forms.TabPage tabDashboard;
        private ManagementToolbox.Controls.App.Dashboard dashboard;
        private System.Windows.Forms.FlowLayoutPanel flpToolMainMenu;
        private System.Windows.Forms.Panel pnlLogo;
        private System.Windows.Forms.Label lblLogoLine;
        private System.Windows.Forms.Label lblLogoMessage;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiToolbox;
        private System.Windows.Forms.FlowLayoutPanel flpMenutools;
        private System.Windows.Forms.FlowLayoutPanel flpAccountMenu;
        private System.Windows.Forms.FlowLayoutPanel flpToolsToggle;
        /// <summary>
        /// A RadLabel, which is wrapped in BeginInit/EndInit during setup because it implements
        /// ISupportInitialize.
        /// </summary>
        private RadLabel lblUpdateBadge;
        /// <summary>
        /// Desktop alert with one image-only button, no fade or popup animation, and no pin or
        /// options button. Caption and content start empty.
        /// </summary>
        private RadDesktopAlert dtaToolUpdateAlert;
        private RadButtonElement dtaButtonElement1;
        private System.Windows.Forms.PictureBox picBrandLogo;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem nmiLPRRule;
        /// <summary>
        /// Starts hidden with empty text in the top-left of the header.
        /// </summary>
        private System.Windows.Forms.Button btnHeaderAction;
        #endregion

        #region Constructors
        public App()
        {
            // Every control field stays null until this returns, so any later setup must come
            // after it.
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // True only when called through Dispose(), not from a finalizer, so components are
            // released only on that path.
            if (disposing)
            {
                // Null only if construction failed before InitializeComponent assigned it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call also disposes the child controls added to this form.
            base.Dispose(disposing);
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(App));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlLeftMenu = new System.Windows.Forms.Panel();
            this.flpMainMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.flpToolMainMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLogo = new System.Windows.Forms.Panel();
            this.lblLogoLine = new System.Windows.Forms.Label();
            this.lblLogoMessage = new System.Windows.Forms.Label();
            this.nmiToolbox = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flpMenutools = new System.Windows.Forms.FlowLayoutPanel();
            this.hrLine1 = new System.Windows.Forms.Panel();
            this.lblVmsMenuLine = new System.Windows.Forms.Label();
            this.lblVmsMenu = new System.Windows.Forms.Label();
            this.nmiDbRestore = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmiSpotlight = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmiVmsDataReport = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmiPasswordManagement = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flpAccountMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAccountHeader = new System.Windows.Forms.Panel();
            this.lblAccountLine = new System.Windows.Forms.Label();
            this.lblAccountMenu = new System.Windows.Forms.Label();
            this.nmiLPRRule = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmiAccountInfo = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flpToolsToggle = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlToolsHeader = new System.Windows.Forms.Panel();
            this.lblToolsLine = new System.Windows.Forms.Label();
            this.lblToolsMenu = new System.Windows.Forms.Label();
            this.nmiSavedConfigTooTools = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.pnlBrand = new System.Windows.Forms.Panel();
            this.picBrandLogo = new System.Windows.Forms.PictureBox();
            this.lblLogoSub = new System.Windows.Forms.Label();
            this.pnlVmsInfo = new System.Windows.Forms.Panel();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnVmsLogin = new System.Windows.Forms.Button();
            this.lblLoginStatus = new System.Windows.Forms.Label();
            this.lblLicense = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.lblProdVer = new System.Windows.Forms.Label();
            this.lblProdVerTitle = new System.Windows.Forms.Label();
            this.lblVmsIcon = new System.Windows.Forms.Label();
            this.lblVmsTitle = new System.Windows.Forms.Label();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.tabMainMenu = new System.Windows.Forms.TabControl();
            this.tabLandingPage = new System.Windows.Forms.TabPage();
            this.pnlVmsLogin = new ManagementToolbox.Components.CustomPanel();
            this.lblVmsLoginMsg = new System.Windows.Forms.Label();
            this.pnlLandingPage = new System.Windows.Forms.Panel();
            this.lblLandingWarning = new System.Windows.Forms.Label();
            this.btnLandingAlert = new System.Windows.Forms.Button();
            this.lblLandingTitle = new System.Windows.Forms.Label();
            this.lblLandingLogo = new System.Windows.Forms.Label();
            this.lblLandingSubtitle = new System.Windows.Forms.Label();
            this.pnlLandingInner = new System.Windows.Forms.Panel();
            this.flpMainTools = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlVmsVideosrv = new System.Windows.Forms.Panel();
            this.lblVmsConfig = new System.Windows.Forms.Label();
            this.lblVideosrvPath = new System.Windows.Forms.Label();
            this.pnlVmsManagementsrv = new System.Windows.Forms.Panel();
            this.lblVmsManagement = new System.Windows.Forms.Label();
            this.lblManagementsrvPath = new System.Windows.Forms.Label();
            this.lblRefreshVm = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.tabDeviceGroups = new System.Windows.Forms.TabPage();
            this.deviceGroups1 = new ManagementToolbox.Controls.App.DeviceGroups();
            this.tabHardwareListing = new System.Windows.Forms.TabPage();
            this.hardwareListing1 = new ManagementToolbox.Controls.App.HardwareListing();
            this.tabPasswordManager = new System.Windows.Forms.TabPage();
            this.passwordManagement = new ManagementToolbox.Controls.App.PasswordManagement();
            this.tabAlarms = new System.Windows.Forms.TabPage();
            this.alarmManagement1 = new ManagementToolbox.Controls.App.AlarmManagement();
            this.tabRecordingStatus = new System.Windows.Forms.TabPage();
            this.cameraReport1 = new ManagementToolbox.Controls.App.CameraReport();
            this.tabMonitoredRules = new System.Windows.Forms.TabPage();
            this.dgMonitoredRules = new ManagementToolbox.Components.CustomDataGridView();
            this.tabDynamicRoles = new System.Windows.Forms.TabPage();
            this.dgDynamicRoles = new ManagementToolbox.Components.CustomDataGridView();
            this.tabDashboard = new System.Windows.Forms.TabPage();
            this.dashboard = new ManagementToolbox.Controls.App.Dashboard();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.btnHeaderAction = new System.Windows.Forms.Button();
            this.lblHeaderWarning = new System.Windows.Forms.Label();
            this.btnHeaderAlert = new System.Windows.Forms.Button();
            this.pnlHeaderButtons = new System.Windows.Forms.Panel();
            this.lblUpdateBadge = new Telerik.WinControls.UI.RadLabel();
            this.lblHeaderClose = new System.Windows.Forms.Label();
            this.lblHeaderSettings = new System.Windows.Forms.Label();
            this.lblHeaderMinimize = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dtaToolUpdateAlert = new Telerik.WinControls.UI.RadDesktopAlert(this.components);
            this.dtaButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            this.pnlLeftMenu.SuspendLayout();
            this.flpMainMenu.SuspendLayout();
            this.flpToolMainMenu.SuspendLayout();
            this.pnlLogo.SuspendLayout();
            this.flpMenutools.SuspendLayout();
            this.hrLine1.SuspendLayout();
            this.flpAccountMenu.SuspendLayout();
            this.pnlAccountHeader.SuspendLayout();
            this.flpToolsToggle.SuspendLayout();
            this.pnlToolsHeader.SuspendLayout();
            this.pnlBrand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBrandLogo)).BeginInit();
            this.pnlVmsInfo.SuspendLayout();
            this.pnlMainContainer.SuspendLayout();
            this.tabMainMenu.SuspendLayout();
            this.tabLandingPage.SuspendLayout();
            this.pnlVmsLogin.SuspendLayout();
            this.pnlLandingPage.SuspendLayout();
            this.pnlLandingInner.SuspendLayout();
            this.flpMainTools.SuspendLayout();
            this.pnlVmsVideosrv.SuspendLayout();
            this.pnlVmsManagementsrv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tabDeviceGroups.SuspendLayout();
            this.tabHardwareListing.SuspendLayout();
            this.tabPasswordManager.SuspendLayout();
            this.tabAlarms.SuspendLayout();
            this.tabRecordingStatus.SuspendLayout();
            this.tabMonitoredRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMonitoredRules)).BeginInit();
            this.tabDynamicRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDynamicRoles)).BeginInit();
            this.tabDashboard.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlHeaderButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateBadge)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftMenu
            // 
            this.pnlLeftMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(80)))), ((int)(((byte)(91)))));
            this.pnlLeftMenu.Controls.Add(this.flpMainMenu);
            this.pnlLeftMenu.Controls.Add(this.pnlBrand);
            this.pnlLeftMenu.Controls.Add(this.pnlVmsInfo);
            this.pnlLeftMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftMenu.Location = new System.Drawing.Point(2, 2);
            this.pnlLeftMenu.Name = "pnlLeftMenu";
            this.pnlLeftMenu.Size = new System.Drawing.Size(192, 873);
            this.pnlLeftMenu.TabIndex = 1;
            // 
            // flpMainMenu
            // 
            this.flpMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.flpMainMenu.BackColor = System.Drawing.Color.Transparent;
            this.flpMainMenu.Controls.Add(this.flpToolMainMenu);
            this.flpMainMenu.Controls.Add(this.flpMenutools);
            this.flpMainMenu.Controls.Add(this.flpAccountMenu);
            this.flpMainMenu.Controls.Add(this.flpToolsToggle);
            this.flpMainMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMainMenu.Location = new System.Drawing.Point(-7, 50);
            this.flpMainMenu.Name = "flpMainMenu";
            this.flpMainMenu.Size = new System.Drawing.Size(199, 646);
            this.flpMainMenu.TabIndex = 47;
            // 
            // flpToolMainMenu
            // 
            this.flpToolMainMenu.Controls.Add(this.pnlLogo);
            this.flpToolMainMenu.Controls.Add(this.nmiToolbox);
            this.flpToolMainMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpToolMainMenu.Location = new System.Drawing.Point(3, 3);
            this.flpToolMainMenu.Name = "flpToolMainMenu";
            this.flpToolMainMenu.Size = new System.Drawing.Size(200, 65);
            this.flpToolMainMenu.TabIndex = 51;
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.lblLogoLine);
            this.pnlLogo.Controls.Add(this.lblLogoMessage);
            this.pnlLogo.Location = new System.Drawing.Point(3, 3);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new System.Drawing.Size(193, 25);
            this.pnlLogo.TabIndex = 47;
            // 
            // lblLogoLine
            // 
            this.lblLogoLine.BackColor = System.Drawing.Color.Gray;
            this.lblLogoLine.Location = new System.Drawing.Point(75, 13);
            this.lblLogoLine.Name = "lblLogoLine";
            this.lblLogoLine.Size = new System.Drawing.Size(108, 1);
            this.lblLogoLine.TabIndex = 33;
            this.lblLogoLine.Text = "lblVerNumber";
            this.lblLogoLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogoMessage
            // 
            this.lblLogoMessage.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogoMessage.ForeColor = System.Drawing.Color.Silver;
            this.lblLogoMessage.Location = new System.Drawing.Point(5, 6);
            this.lblLogoMessage.Name = "lblLogoMessage";
            this.lblLogoMessage.Size = new System.Drawing.Size(116, 13);
            this.lblLogoMessage.TabIndex = 32;
            this.lblLogoMessage.Text = "Evtelio Toolbox";
            this.lblLogoMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nmiToolbox
            // 
            this.nmiToolbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiToolbox.BackColor = System.Drawing.Color.Transparent;
            this.nmiToolbox.FontColor = System.Drawing.Color.White;
            this.nmiToolbox.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiToolbox.HoverFontColor = System.Drawing.Color.White;
            this.nmiToolbox.Icon = "❯";
            this.nmiToolbox.IconColor = System.Drawing.Color.White;
            this.nmiToolbox.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiToolbox.IconLocation = new System.Drawing.Point(10, 6);
            this.nmiToolbox.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiToolbox.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiToolbox.Location = new System.Drawing.Point(3, 34);
            this.nmiToolbox.MenuText = "Toolbox";
            this.nmiToolbox.Name = "nmiToolbox";
            this.nmiToolbox.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiToolbox.SelectedFontColor = System.Drawing.Color.White;
            this.nmiToolbox.Size = new System.Drawing.Size(193, 28);
            this.nmiToolbox.TabIndex = 46;
            // 
            // flpMenutools
            // 
            this.flpMenutools.Controls.Add(this.hrLine1);
            this.flpMenutools.Controls.Add(this.nmiDbRestore);
            this.flpMenutools.Controls.Add(this.nmiSpotlight);
            this.flpMenutools.Controls.Add(this.nmiVmsDataReport);
            this.flpMenutools.Controls.Add(this.nmiPasswordManagement);
            this.flpMenutools.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMenutools.Location = new System.Drawing.Point(3, 74);
            this.flpMenutools.Name = "flpMenutools";
            this.flpMenutools.Size = new System.Drawing.Size(200, 190);
            this.flpMenutools.TabIndex = 48;
            // 
            // hrLine1
            // 
            this.hrLine1.Controls.Add(this.lblVmsMenuLine);
            this.hrLine1.Controls.Add(this.lblVmsMenu);
            this.hrLine1.Location = new System.Drawing.Point(3, 3);
            this.hrLine1.Name = "hrLine1";
            this.hrLine1.Size = new System.Drawing.Size(193, 25);
            this.hrLine1.TabIndex = 0;
            // 
            // lblVmsMenuLine
            // 
            this.lblVmsMenuLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVmsMenuLine.BackColor = System.Drawing.Color.Gray;
            this.lblVmsMenuLine.Location = new System.Drawing.Point(63, 13);
            this.lblVmsMenuLine.Name = "lblVmsMenuLine";
            this.lblVmsMenuLine.Size = new System.Drawing.Size(120, 1);
            this.lblVmsMenuLine.TabIndex = 33;
            this.lblVmsMenuLine.Text = "lblVerNumber";
            this.lblVmsMenuLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVmsMenu
            // 
            this.lblVmsMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVmsMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblVmsMenu.Location = new System.Drawing.Point(5, 6);
            this.lblVmsMenu.Name = "lblVmsMenu";
            this.lblVmsMenu.Size = new System.Drawing.Size(116, 13);
            this.lblVmsMenu.TabIndex = 32;
            this.lblVmsMenu.Text = "VMS Menus";
            this.lblVmsMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nmiDbRestore
            // 
            this.nmiDbRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiDbRestore.BackColor = System.Drawing.Color.Transparent;
            this.nmiDbRestore.FontColor = System.Drawing.Color.White;
            this.nmiDbRestore.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiDbRestore.HoverFontColor = System.Drawing.Color.White;
            this.nmiDbRestore.Icon = "❯";
            this.nmiDbRestore.IconColor = System.Drawing.Color.White;
            this.nmiDbRestore.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiDbRestore.IconLocation = new System.Drawing.Point(10, 6);
            this.nmiDbRestore.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiDbRestore.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiDbRestore.Location = new System.Drawing.Point(3, 34);
            this.nmiDbRestore.MenuText = "Database Restore";
            this.nmiDbRestore.Name = "nmiDbRestore";
            this.nmiDbRestore.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiDbRestore.SelectedFontColor = System.Drawing.Color.White;
            this.nmiDbRestore.Size = new System.Drawing.Size(193, 28);
            this.nmiDbRestore.TabIndex = 27;
            // 
            // nmiSpotlight
            // 
            this.nmiSpotlight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiSpotlight.BackColor = System.Drawing.Color.Transparent;
            this.nmiSpotlight.FontColor = System.Drawing.Color.White;
            this.nmiSpotlight.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiSpotlight.HoverFontColor = System.Drawing.Color.White;
            this.nmiSpotlight.Icon = "❯";
            this.nmiSpotlight.IconColor = System.Drawing.Color.White;
            this.nmiSpotlight.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiSpotlight.IconLocation = new System.Drawing.Point(10, 6);
            this.nmiSpotlight.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiSpotlight.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiSpotlight.Location = new System.Drawing.Point(3, 68);
            this.nmiSpotlight.MenuText= "Recording status";
            this.nmiSpotlight.Name = "nmiSpotlight";
            this.nmiSpotlight.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiSpotlight.SelectedFontColor = System.Drawing.Color.White;
            this.nmiSpotlight.Size = new System.Drawing.Size(193, 28);
            this.nmiSpotlight.TabIndex = 45;
            // 
            // nmiVmsDataReport
            // 
            this.nmiVmsDataReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiVmsDataReport.BackColor = System.Drawing.Color.Transparent;
            this.nmiVmsDataReport.FontColor = System.Drawing.Color.White;
            this.nmiVmsDataReport.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiVmsDataReport.HoverFontColor = System.Drawing.Color.White;
            this.nmiVmsDataReport.Icon = "❯";
            this.nmiVmsDataReport.IconColor = System.Drawing.Color.White;
            this.nmiVmsDataReport.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiVmsDataReport.IconLocation = new System.Drawing.Point(10, 6);
            this.nmiVmsDataReport.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiVmsDataReport.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiVmsDataReport.Location = new System.Drawing.Point(3, 102);
            this.nmiVmsDataReport.MenuText = "VMS Data Report";
            this.nmiVmsDataReport.Name = "nmiVmsDataReport";
            this.nmiVmsDataReport.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiVmsDataReport.SelectedFontColor = System.Drawing.Color.White;
            this.nmiVmsDataReport.Size = new System.Drawing.Size(193, 28);
            this.nmiVmsDataReport.TabIndex = 29;
            // 
            // nmiPasswordManagement
            // 
            this.nmiPasswordManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiPasswordManagement.BackColor = System.Drawing.Color.Transparent;
            this.nmiPasswordManagement.FontColor = System.Drawing.Color.White;
            this.nmiPasswordManagement.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiPasswordManagement.HoverFontColor = System.Drawing.Color.White;
            this.nmiPasswordManagement.Icon = "❯";
            this.nmiPasswordManagement.IconColor = System.Drawing.Color.White;
            this.nmiPasswordManagement.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiPasswordManagement.IconLocation = new System.Drawing.Point(10, 6);
            this.nmiPasswordManagement.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiPasswordManagement.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiPasswordManagement.Location = new System.Drawing.Point(3, 136);
            this.nmiPasswordManagement.MenuText = "Password Management";
            this.nmiPasswordManagement.Name = "nmiPasswordManagement";
            this.nmiPasswordManagement.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiPasswordManagement.SelectedFontColor = System.Drawing.Color.White;
            this.nmiPasswordManagement.Size = new System.Drawing.Size(193, 28);
            this.nmiPasswordManagement.TabIndex = 38;
            // 
            // flpAccountMenu
            // 
            this.flpAccountMenu.Controls.Add(this.pnlAccountHeader);
            this.flpAccountMenu.Controls.Add(this.nmiLPRRule);
            this.flpAccountMenu.Controls.Add(this.nmiAccountInfo);
            this.flpAccountMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAccountMenu.Location = new System.Drawing.Point(3, 270);
            this.flpAccountMenu.Name = "flpAccountMenu";
            this.flpAccountMenu.Size = new System.Drawing.Size(200, 110);
            this.flpAccountMenu.TabIndex = 49;
            this.flpAccountMenu.Visible = false;
            // 
            // pnlAccountHeader
            // 
            this.pnlAccountHeader.Controls.Add(this.lblAccountLine);
            this.pnlAccountHeader.Controls.Add(this.lblAccountMenu);
            this.pnlAccountHeader.Location = new System.Drawing.Point(3, 3);
            this.pnlAccountHeader.Name = "pnlAccountHeader";
            this.pnlAccountHeader.Size = new System.Drawing.Size(193, 25);
            this.pnlAccountHeader.TabIndex = 46;
            // 
            // lblAccountLine
            // 
            this.lblAccountLine.BackColor = System.Drawing.Color.Gray;
            this.lblAccountLine.Location = new System.Drawing.Point(63, 13);
            this.lblAccountLine.Name = "lblAccountLine";
            this.lblAccountLine.Size = new System.Drawing.Size(120, 1);
            this.lblAccountLine.TabIndex = 38;
            this.lblAccountLine.Text = "lblVerNumber";
            this.lblAccountLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAccountMenu
            // 
            this.lblAccountMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccountMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblAccountMenu.Location = new System.Drawing.Point(5, 6);
            this.lblAccountMenu.Name = "lblAccountMenu";
            this.lblAccountMenu.Size = new System.Drawing.Size(116, 13);
            this.lblAccountMenu.TabIndex = 37;
            this.lblAccountMenu.Text = "";
            this.lblAccountMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nmiLPRRule
            // 
            this.nmiLPRRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiLPRRule.BackColor = System.Drawing.Color.Transparent;
            this.nmiLPRRule.FontColor = System.Drawing.Color.White;
            this.nmiLPRRule.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiLPRRule.HoverFontColor = System.Drawing.Color.White;
            this.nmiLPRRule.Icon = "❯";
            this.nmiLPRRule.IconColor = System.Drawing.Color.White;
            this.nmiLPRRule.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiLPRRule.IconLocation = new System.Drawing.Point(10, 8);
            this.nmiLPRRule.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiLPRRule.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiLPRRule.Location = new System.Drawing.Point(3, 34);
            this.nmiLPRRule.MenuText = "LPR Recorded Hours";
            this.nmiLPRRule.Name = "nmiLPRRule";
            this.nmiLPRRule.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiLPRRule.SelectedFontColor = System.Drawing.Color.White;
            this.nmiLPRRule.Size = new System.Drawing.Size(193, 33);
            this.nmiLPRRule.TabIndex = 32;
            // 
            // nmiAccountInfo
            // 
            this.nmiAccountInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiAccountInfo.BackColor = System.Drawing.Color.Transparent;
            this.nmiAccountInfo.FontColor = System.Drawing.Color.White;
            this.nmiAccountInfo.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiAccountInfo.HoverFontColor = System.Drawing.Color.White;
            this.nmiAccountInfo.Icon = "❯";
            this.nmiAccountInfo.IconColor = System.Drawing.Color.White;
            this.nmiAccountInfo.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiAccountInfo.IconLocation = new System.Drawing.Point(10, 8);
            this.nmiAccountInfo.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiAccountInfo.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiAccountInfo.Location = new System.Drawing.Point(3, 73);
            this.nmiAccountInfo.MenuText = "My Account";
            this.nmiAccountInfo.Name = "nmiAccountInfo";
            this.nmiAccountInfo.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiAccountInfo.SelectedFontColor = System.Drawing.Color.White;
            this.nmiAccountInfo.Size = new System.Drawing.Size(193, 33);
            this.nmiAccountInfo.TabIndex = 39;
            this.nmiAccountInfo.Visible = false;
            // 
            // flpToolsToggle
            // 
            this.flpToolsToggle.Controls.Add(this.pnlToolsHeader);
            this.flpToolsToggle.Controls.Add(this.nmiSavedConfigTooTools);
            this.flpToolsToggle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpToolsToggle.Location = new System.Drawing.Point(3, 386);
            this.flpToolsToggle.Name = "flpToolsToggle";
            this.flpToolsToggle.Size = new System.Drawing.Size(200, 70);
            this.flpToolsToggle.TabIndex = 50;
            this.flpToolsToggle.Visible = false;
            // 
            // pnlToolsHeader
            // 
            this.pnlToolsHeader.Controls.Add(this.lblToolsLine);
            this.pnlToolsHeader.Controls.Add(this.lblToolsMenu);
            this.pnlToolsHeader.Location = new System.Drawing.Point(3, 3);
            this.pnlToolsHeader.Name = "pnlToolsHeader";
            this.pnlToolsHeader.Size = new System.Drawing.Size(193, 25);
            this.pnlToolsHeader.TabIndex = 47;
            this.pnlToolsHeader.Visible = false;
            // 
            // lblToolsLine
            // 
            this.lblToolsLine.BackColor = System.Drawing.Color.Gray;
            this.lblToolsLine.Location = new System.Drawing.Point(63, 13);
            this.lblToolsLine.Name = "lblToolsLine";
            this.lblToolsLine.Size = new System.Drawing.Size(120, 1);
            this.lblToolsLine.TabIndex = 33;
            this.lblToolsLine.Text = "lblVerNumber";
            this.lblToolsLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblToolsLine.Visible = false;
            // 
            // lblToolsMenu
            // 
            this.lblToolsMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToolsMenu.ForeColor = System.Drawing.Color.Silver;
            this.lblToolsMenu.Location = new System.Drawing.Point(5, 6);
            this.lblToolsMenu.Name = "lblToolsMenu";
            this.lblToolsMenu.Size = new System.Drawing.Size(116, 13);
            this.lblToolsMenu.TabIndex = 32;
            this.lblToolsMenu.Text = "❯";
            this.lblToolsMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblToolsMenu.Visible = false;
            // 
            // nmiSavedConfigTooTools
            // 
            this.nmiSavedConfigTooTools.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nmiSavedConfigTooTools.BackColor = System.Drawing.Color.Transparent;
            this.nmiSavedConfigTooTools.FontColor = System.Drawing.Color.White;
            this.nmiSavedConfigTooTools.HoverBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(54)))), ((int)(((byte)(62)))));
            this.nmiSavedConfigTooTools.HoverFontColor = System.Drawing.Color.White;
            this.nmiSavedConfigTooTools.Icon = "❯";
            this.nmiSavedConfigTooTools.IconColor = System.Drawing.Color.White;
            this.nmiSavedConfigTooTools.IconFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiSavedConfigTooTools.IconLocation = new System.Drawing.Point(10, 8);
            this.nmiSavedConfigTooTools.LabelFont = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmiSavedConfigTooTools.LabelPadding = new System.Windows.Forms.Padding(35, 0, 0, 0);
            this.nmiSavedConfigTooTools.Location = new System.Drawing.Point(3, 34);
            this.nmiSavedConfigTooTools.MenuText = "VMS Setting Backup";
            this.nmiSavedConfigTooTools.Name = "nmiSavedConfigTooTools";
            this.nmiSavedConfigTooTools.SelectedBackgroundColor = System.Drawing.Color.DodgerBlue;
            this.nmiSavedConfigTooTools.SelectedFontColor = System.Drawing.Color.White;
            this.nmiSavedConfigTooTools.Size = new System.Drawing.Size(193, 33);
            this.nmiSavedConfigTooTools.TabIndex = 46;
            this.nmiSavedConfigTooTools.Visible = false;
            // 
            // pnlBrand
            // 
            this.pnlBrand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(67)))), ((int)(((byte)(75)))));
            this.pnlBrand.Controls.Add(this.picBrandLogo);
            this.pnlBrand.Controls.Add(this.lblLogoSub);
            this.pnlBrand.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBrand.Location = new System.Drawing.Point(0, 0);
            this.pnlBrand.Name = "pnlBrand";
            this.pnlBrand.Size = new System.Drawing.Size(192, 51);
            this.pnlBrand.TabIndex = 44;
            // 
            // picBrandLogo
            // 
            this.picBrandLogo.BackColor = System.Drawing.Color.Transparent;
            this.picBrandLogo.Image = global::ManagementToolbox.Properties.Resources.logo_32a;
            this.picBrandLogo.Location = new System.Drawing.Point(10, 12);
            this.picBrandLogo.Name = "picBrandLogo";
            this.picBrandLogo.Padding = new System.Windows.Forms.Padding(5);
            this.picBrandLogo.Size = new System.Drawing.Size(24, 24);
            this.picBrandLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBrandLogo.TabIndex = 40;
            this.picBrandLogo.TabStop = false;
            // 
            // lblLogoSub
            // 
            this.lblLogoSub.BackColor = System.Drawing.Color.Transparent;
            this.lblLogoSub.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblLogoSub.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLogoSub.ForeColor = System.Drawing.Color.AliceBlue;
            this.lblLogoSub.Location = new System.Drawing.Point(1, 0);
            this.lblLogoSub.Name = "lblLogoSub";
            this.lblLogoSub.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.lblLogoSub.Size = new System.Drawing.Size(191, 47);
            this.lblLogoSub.TabIndex = 38;
            this.lblLogoSub.Text = "Toolbox";
            this.lblLogoSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlVmsInfo
            // 
            this.pnlVmsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVmsInfo.Controls.Add(this.lblAccount);
            this.pnlVmsInfo.Controls.Add(this.lblCopyright);
            this.pnlVmsInfo.Controls.Add(this.btnVmsLogin);
            this.pnlVmsInfo.Controls.Add(this.lblLoginStatus);
            this.pnlVmsInfo.Controls.Add(this.lblLicense);
            this.pnlVmsInfo.Controls.Add(this.lblServer);
            this.pnlVmsInfo.Controls.Add(this.lblProdVer);
            this.pnlVmsInfo.Controls.Add(this.lblProdVerTitle);
            this.pnlVmsInfo.Controls.Add(this.lblVmsIcon);
            this.pnlVmsInfo.Controls.Add(this.lblVmsTitle);
            this.pnlVmsInfo.Location = new System.Drawing.Point(-3, 688);
            this.pnlVmsInfo.Name = "pnlVmsInfo";
            this.pnlVmsInfo.Size = new System.Drawing.Size(193, 184);
            this.pnlVmsInfo.TabIndex = 43;
            // 
            // lblAccount
            // 
            this.lblAccount.ForeColor = System.Drawing.Color.White;
            this.lblAccount.Location = new System.Drawing.Point(56, 60);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(140, 13);
            this.lblAccount.TabIndex = 30;
            this.lblAccount.Text = "收費會員";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCopyright
            // 
            this.lblCopyright.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCopyright.Location = new System.Drawing.Point(1, 60);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(52, 13);
            this.lblCopyright.TabIndex = 29;
            this.lblCopyright.Text = "會員等級 :";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnVmsLogin
            // 
            this.btnVmsLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(95)))), ((int)(((byte)(108)))));
            this.btnVmsLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVmsLogin.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnVmsLogin.FlatAppearance.BorderSize = 0;
            this.btnVmsLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(98)))));
            this.btnVmsLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(115)))), ((int)(((byte)(130)))));
            this.btnVmsLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVmsLogin.ForeColor = System.Drawing.Color.White;
            this.btnVmsLogin.Location = new System.Drawing.Point(25, 135);
            this.btnVmsLogin.Name = "btnVmsLogin";
            this.btnVmsLogin.Size = new System.Drawing.Size(145, 29);
            this.btnVmsLogin.TabIndex = 28;
            this.btnVmsLogin.Text = "登入";
            this.btnVmsLogin.UseVisualStyleBackColor = false;
            // 
            // lblLoginStatus
            // 
            this.lblLoginStatus.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblLoginStatus.Location = new System.Drawing.Point(4, 105);
            this.lblLoginStatus.Name = "lblLoginStatus";
            this.lblLoginStatus.Size = new System.Drawing.Size(186, 13);
            this.lblLoginStatus.TabIndex = 27;
            this.lblLoginStatus.Text = "";
            this.lblLoginStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLicense
            // 
            this.lblLicense.ForeColor = System.Drawing.Color.White;
            this.lblLicense.Location = new System.Drawing.Point(56, 80);
            this.lblLicense.Name = "lblLicense";
            this.lblLicense.Size = new System.Drawing.Size(140, 13);
            this.lblLicense.TabIndex = 26;
            this.lblLicense.Text = "2023-03-31 到期";
            this.lblLicense.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServer
            // 
            this.lblServer.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblServer.Location = new System.Drawing.Point(1, 80);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(52, 13);
            this.lblServer.TabIndex = 25;
            this.lblServer.Text = "會員到期 :";
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProdVer
            // 
            this.lblProdVer.ForeColor = System.Drawing.Color.White;
            this.lblProdVer.Location = new System.Drawing.Point(56, 41);
            this.lblProdVer.Name = "lblProdVer";
            this.lblProdVer.Size = new System.Drawing.Size(140, 13);
            this.lblProdVer.TabIndex = 24;
            this.lblProdVer.Text = "-";
            this.lblProdVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProdVerTitle
            // 
            this.lblProdVerTitle.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblProdVerTitle.Location = new System.Drawing.Point(1, 41);
            this.lblProdVerTitle.Name = "lblProdVerTitle";
            this.lblProdVerTitle.Size = new System.Drawing.Size(52, 13);
            this.lblProdVerTitle.TabIndex = 23;
            this.lblProdVerTitle.Text = "-";
            this.lblProdVerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVmsIcon
            // 
            this.lblVmsIcon.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsIcon.ForeColor = System.Drawing.Color.YellowGreen;
            this.lblVmsIcon.Location = new System.Drawing.Point(8, 11);
            this.lblVmsIcon.Name = "lblVmsIcon";
            this.lblVmsIcon.Size = new System.Drawing.Size(24, 24);
            this.lblVmsIcon.TabIndex = 22;
            this.lblVmsIcon.Text = "";
            this.lblVmsIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVmsTitle
            // 
            this.lblVmsTitle.AutoSize = true;
            this.lblVmsTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsTitle.ForeColor = System.Drawing.Color.White;
            this.lblVmsTitle.Location = new System.Drawing.Point(32, 18);
            this.lblVmsTitle.Name = "lblVmsTitle";
            this.lblVmsTitle.Size = new System.Drawing.Size(153, 13);
            this.lblVmsTitle.TabIndex = 21;
            this.lblVmsTitle.Text = "";
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.tabMainMenu);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(194, 53);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(1139, 822);
            this.pnlMainContainer.TabIndex = 3;
            // 
            // tabMainMenu
            // 
            this.tabMainMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMainMenu.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabMainMenu.Controls.Add(this.tabLandingPage);
            this.tabMainMenu.Controls.Add(this.tabDeviceGroups);
            this.tabMainMenu.Controls.Add(this.tabHardwareListing);
            this.tabMainMenu.Controls.Add(this.tabPasswordManager);
            this.tabMainMenu.Controls.Add(this.tabAlarms);
            this.tabMainMenu.Controls.Add(this.tabRecordingStatus);
            this.tabMainMenu.Controls.Add(this.tabMonitoredRules);
            this.tabMainMenu.Controls.Add(this.tabDynamicRoles);
            this.tabMainMenu.Controls.Add(this.tabDashboard);
            this.tabMainMenu.ItemSize = new System.Drawing.Size(0, 1);
            this.tabMainMenu.Location = new System.Drawing.Point(-5, -5);
            this.tabMainMenu.Name = "tabMainMenu";
            this.tabMainMenu.Padding = new System.Drawing.Point(0, 0);
            this.tabMainMenu.SelectedIndex = 0;
            this.tabMainMenu.Size = new System.Drawing.Size(1148, 839);
            this.tabMainMenu.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMainMenu.TabIndex = 3;
            this.tabMainMenu.TabStop = false;
            // 
            // tabLandingPage
            // 
            this.tabLandingPage.BackColor = System.Drawing.Color.AliceBlue;
            this.tabLandingPage.Controls.Add(this.pnlVmsLogin);
            this.tabLandingPage.Controls.Add(this.pnlLandingPage);
            this.tabLandingPage.Controls.Add(this.pnlLandingInner);
            this.tabLandingPage.Location = new System.Drawing.Point(4, 5);
            this.tabLandingPage.Name = "tabLandingPage";
            this.tabLandingPage.Size = new System.Drawing.Size(1140, 830);
            this.tabLandingPage.TabIndex = 3;
            this.tabLandingPage.Text = "LandingPage";
            // 
            // pnlVmsLogin
            // 
            this.pnlVmsLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlVmsLogin.BackColor = System.Drawing.Color.Transparent;
            this.pnlVmsLogin.BorderColor = System.Drawing.Color.LightBlue;
            this.pnlVmsLogin.Controls.Add(this.lblVmsLoginMsg);
            this.pnlVmsLogin.Location = new System.Drawing.Point(336, 339);
            this.pnlVmsLogin.Name = "pnlVmsLogin";
            this.pnlVmsLogin.Size = new System.Drawing.Size(471, 285);
            this.pnlVmsLogin.TabIndex = 7;
            // 
            // lblVmsLoginMsg
            // 
            this.lblVmsLoginMsg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblVmsLoginMsg.BackColor = System.Drawing.Color.White;
            this.lblVmsLoginMsg.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsLoginMsg.ForeColor = System.Drawing.Color.Black;
            this.lblVmsLoginMsg.Location = new System.Drawing.Point(1, 1);
            this.lblVmsLoginMsg.Name = "lblVmsLoginMsg";
            this.lblVmsLoginMsg.Size = new System.Drawing.Size(469, 62);
            this.lblVmsLoginMsg.TabIndex = 6;
            this.lblVmsLoginMsg.Text = "需先登入\r\n正在取得VMS訊息...";
            this.lblVmsLoginMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLandingPage
            // 
            this.pnlLandingPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLandingPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlLandingPage.Controls.Add(this.lblLandingWarning);
            this.pnlLandingPage.Controls.Add(this.btnLandingAlert);
            this.pnlLandingPage.Controls.Add(this.lblLandingTitle);
            this.pnlLandingPage.Controls.Add(this.lblLandingLogo);
            this.pnlLandingPage.Controls.Add(this.lblLandingSubtitle);
            this.pnlLandingPage.Location = new System.Drawing.Point(42, 15);
            this.pnlLandingPage.Name = "pnlLandingPage";
            this.pnlLandingPage.Size = new System.Drawing.Size(1057, 298);
            this.pnlLandingPage.TabIndex = 8;
            // 
            // lblLandingWarning
            // 
            this.lblLandingWarning.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLandingWarning.AutoSize = true;
            this.lblLandingWarning.Font = new System.Drawing.Font("Microsoft YaHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLandingWarning.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblLandingWarning.Location = new System.Drawing.Point(406, 263);
            this.lblLandingWarning.Name = "lblLandingWarning";
            this.lblLandingWarning.Size = new System.Drawing.Size(28, 20);
            this.lblLandingWarning.TabIndex = 46;
            this.lblLandingWarning.Text = "";
            this.lblLandingWarning.Visible = false;
            // 
            // btnLandingAlert
            // 
            this.btnLandingAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLandingAlert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLandingAlert.FlatAppearance.BorderColor = System.Drawing.Color.MistyRose;
            this.btnLandingAlert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.btnLandingAlert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Snow;
            this.btnLandingAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLandingAlert.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLandingAlert.ForeColor = System.Drawing.Color.Red;
            this.btnLandingAlert.Location = new System.Drawing.Point(398, 254);
            this.btnLandingAlert.Name = "btnLandingAlert";
            this.btnLandingAlert.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.btnLandingAlert.Size = new System.Drawing.Size(248, 40);
            this.btnLandingAlert.TabIndex = 45;
            this.btnLandingAlert.Text = "";
            this.btnLandingAlert.UseVisualStyleBackColor = true;
            this.btnLandingAlert.Visible = false;
            // 
            // lblLandingTitle
            // 
            this.lblLandingTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLandingTitle.AutoSize = true;
            this.lblLandingTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblLandingTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLandingTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblLandingTitle.Location = new System.Drawing.Point(332, 184);
            this.lblLandingTitle.Name = "lblLandingTitle";
            this.lblLandingTitle.Size = new System.Drawing.Size(395, 37);
            this.lblLandingTitle.TabIndex = 5;
            this.lblLandingTitle.Text = "";
            this.lblLandingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLandingLogo
            // 
            this.lblLandingLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLandingLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLandingLogo.Image = ((System.Drawing.Image)(resources.GetObject("lblLandingLogo.Image")));
            this.lblLandingLogo.Location = new System.Drawing.Point(401, 4);
            this.lblLandingLogo.Name = "lblLandingLogo";
            this.lblLandingLogo.Size = new System.Drawing.Size(256, 195);
            this.lblLandingLogo.TabIndex = 7;
            // 
            // lblLandingSubtitle
            // 
            this.lblLandingSubtitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLandingSubtitle.AutoSize = true;
            this.lblLandingSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.lblLandingSubtitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLandingSubtitle.ForeColor = System.Drawing.Color.SlateGray;
            this.lblLandingSubtitle.Location = new System.Drawing.Point(376, 221);
            this.lblLandingSubtitle.Name = "lblLandingSubtitle";
            this.lblLandingSubtitle.Size = new System.Drawing.Size(306, 21);
            this.lblLandingSubtitle.TabIndex = 6;
            this.lblLandingSubtitle.Text = "";
            // 
            // pnlLandingInner
            // 
            this.pnlLandingInner.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLandingInner.Controls.Add(this.flpMainTools);
            this.pnlLandingInner.Controls.Add(this.lblRefreshVm);
            this.pnlLandingInner.Controls.Add(this.lblVersion);
            this.pnlLandingInner.Controls.Add(this.picLogo);
            this.pnlLandingInner.Location = new System.Drawing.Point(289, 318);
            this.pnlLandingInner.Name = "pnlLandingInner";
            this.pnlLandingInner.Size = new System.Drawing.Size(580, 330);
            this.pnlLandingInner.TabIndex = 10;
            // 
            // flpMainTools
            // 
            this.flpMainTools.Controls.Add(this.pnlVmsVideosrv);
            this.flpMainTools.Controls.Add(this.pnlVmsManagementsrv);
            this.flpMainTools.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMainTools.Location = new System.Drawing.Point(115, 232);
            this.flpMainTools.Name = "flpMainTools";
            this.flpMainTools.Size = new System.Drawing.Size(367, 82);
            this.flpMainTools.TabIndex = 53;
            this.flpMainTools.Visible = false;
            this.flpMainTools.WrapContents = false;
            // 
            // pnlVmsVideosrv
            // 
            this.pnlVmsVideosrv.Controls.Add(this.lblVmsConfig);
            this.pnlVmsVideosrv.Controls.Add(this.lblVideosrvPath);
            this.pnlVmsVideosrv.Location = new System.Drawing.Point(3, 3);
            this.pnlVmsVideosrv.Name = "pnlVmsVideosrv";
            this.pnlVmsVideosrv.Size = new System.Drawing.Size(364, 36);
            this.pnlVmsVideosrv.TabIndex = 52;
            this.pnlVmsVideosrv.Visible = false;
            // 
            // lblVmsConfig
            // 
            this.lblVmsConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVmsConfig.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblVmsConfig.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblVmsConfig.Location = new System.Drawing.Point(36, 4);
            this.lblVmsConfig.Name = "lblVmsConfig";
            this.lblVmsConfig.Size = new System.Drawing.Size(325, 28);
            this.lblVmsConfig.TabIndex = 3;
            this.lblVmsConfig.Text = "Management Client";
            this.lblVmsConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVideosrvPath
            // 
            this.lblVideosrvPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblVideosrvPath.AutoSize = true;
            this.lblVideosrvPath.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVideosrvPath.ForeColor = System.Drawing.Color.SlateGray;
            this.lblVideosrvPath.Location = new System.Drawing.Point(10, 11);
            this.lblVideosrvPath.Name = "lblVideosrvPath";
            this.lblVideosrvPath.Size = new System.Drawing.Size(24, 16);
            this.lblVideosrvPath.TabIndex = 48;
            this.lblVideosrvPath.Text = "...";
            // 
            // pnlVmsManagementsrv
            // 
            this.pnlVmsManagementsrv.Controls.Add(this.lblVmsManagement);
            this.pnlVmsManagementsrv.Controls.Add(this.lblManagementsrvPath);
            this.pnlVmsManagementsrv.Location = new System.Drawing.Point(3, 45);
            this.pnlVmsManagementsrv.Name = "pnlVmsManagementsrv";
            this.pnlVmsManagementsrv.Size = new System.Drawing.Size(364, 36);
            this.pnlVmsManagementsrv.TabIndex = 51;
            this.pnlVmsManagementsrv.Visible = false;
            // 
            // lblVmsManagement
            // 
            this.lblVmsManagement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVmsManagement.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVmsManagement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblVmsManagement.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblVmsManagement.Location = new System.Drawing.Point(36, 4);
            this.lblVmsManagement.Name = "lblVmsManagement";
            this.lblVmsManagement.Size = new System.Drawing.Size(325, 28);
            this.lblVmsManagement.TabIndex = 49;
            this.lblVmsManagement.Text = "Management Server";
            this.lblVmsManagement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblManagementsrvPath
            // 
            this.lblManagementsrvPath.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblManagementsrvPath.AutoSize = true;
            this.lblManagementsrvPath.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManagementsrvPath.ForeColor = System.Drawing.Color.SlateGray;
            this.lblManagementsrvPath.Location = new System.Drawing.Point(10, 11);
            this.lblManagementsrvPath.Name = "lblManagementsrvPath";
            this.lblManagementsrvPath.Size = new System.Drawing.Size(24, 16);
            this.lblManagementsrvPath.TabIndex = 50;
            this.lblManagementsrvPath.Text = "...";
            // 
            // lblRefreshVm
            // 
            this.lblRefreshVm.Font = new System.Drawing.Font("Microsoft YaHei UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefreshVm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblRefreshVm.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblRefreshVm.Location = new System.Drawing.Point(1, 151);
            this.lblRefreshVm.Name = "lblRefreshVm";
            this.lblRefreshVm.Size = new System.Drawing.Size(579, 43);
            this.lblRefreshVm.TabIndex = 2;
            this.lblRefreshVm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("Microsoft YaHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))));
            this.lblVersion.Location = new System.Drawing.Point(3, 109);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(574, 48);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Evtelio Toolbox";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::ManagementToolbox.Properties.Resources.loading_v3;
            this.picLogo.InitialImage = null;
            this.picLogo.Location = new System.Drawing.Point(233, 4);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(98, 103);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // tabDeviceGroups
            // 
            this.tabDeviceGroups.BackColor = System.Drawing.Color.AliceBlue;
            this.tabDeviceGroups.Controls.Add(this.deviceGroups1);
            this.tabDeviceGroups.Location = new System.Drawing.Point(4, 5);
            this.tabDeviceGroups.Name = "tabDeviceGroups";
            this.tabDeviceGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabDeviceGroups.Size = new System.Drawing.Size(1140, 830);
            this.tabDeviceGroups.TabIndex = 0;
            this.tabDeviceGroups.Text = "Device Groups";
            // 
            // deviceGroups1
            // 
            this.deviceGroups1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceGroups1.BackColor = System.Drawing.Color.Transparent;
            this.deviceGroups1.Location = new System.Drawing.Point(3, 0);
            this.deviceGroups1.Name = "deviceGroups1";
            this.deviceGroups1.Size = new System.Drawing.Size(1137, 822);
            this.deviceGroups1.TabIndex = 0;
            // 
            // tabHardwareListing
            // 
            this.tabHardwareListing.BackColor = System.Drawing.Color.AliceBlue;
            this.tabHardwareListing.Controls.Add(this.hardwareListing1);
            this.tabHardwareListing.Location = new System.Drawing.Point(4, 5);
            this.tabHardwareListing.Name = "tabHardwareListing";
            this.tabHardwareListing.Size = new System.Drawing.Size(1140, 830);
            this.tabHardwareListing.TabIndex = 1;
            this.tabHardwareListing.Text = "Hardware Listing";
            // 
            // hardwareListing1
            // 
            this.hardwareListing1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hardwareListing1.BackColor = System.Drawing.Color.AliceBlue;
            this.hardwareListing1.Location = new System.Drawing.Point(3, 0);
            this.hardwareListing1.Name = "hardwareListing1";
            this.hardwareListing1.Size = new System.Drawing.Size(1137, 822);
            this.hardwareListing1.TabIndex = 1;
            // 
            // tabPasswordManager
            // 
            this.tabPasswordManager.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPasswordManager.Controls.Add(this.passwordManagement);
            this.tabPasswordManager.Location = new System.Drawing.Point(4, 5);
            this.tabPasswordManager.Name = "tabPasswordManager";
            this.tabPasswordManager.Size = new System.Drawing.Size(1140, 830);
            this.tabPasswordManager.TabIndex = 2;
            this.tabPasswordManager.Text = "Password Manager";
            // 
            // passwordManagement
            // 
            this.passwordManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passwordManagement.BackColor = System.Drawing.Color.AliceBlue;
            this.passwordManagement.Location = new System.Drawing.Point(3, 0);
            this.passwordManagement.Name = "passwordManagement";
            this.passwordManagement.Size = new System.Drawing.Size(1137, 822);
            this.passwordManagement.TabIndex = 1;
            // 
            // tabAlarms
            // 
            this.tabAlarms.BackColor = System.Drawing.Color.AliceBlue;
            this.tabAlarms.Controls.Add(this.alarmManagement1);
            this.tabAlarms.Location = new System.Drawing.Point(4, 5);
            this.tabAlarms.Name = "tabAlarms";
            this.tabAlarms.Size = new System.Drawing.Size(1140, 830);
            this.tabAlarms.TabIndex = 4;
            this.tabAlarms.Text = "Alarm Management";
            // 
            // alarmManagement1
            // 
            this.alarmManagement1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alarmManagement1.BackColor = System.Drawing.Color.AliceBlue;
            this.alarmManagement1.Location = new System.Drawing.Point(3, 3);
            this.alarmManagement1.Name = "alarmManagement1";
            this.alarmManagement1.Size = new System.Drawing.Size(1137, 819);
            this.alarmManagement1.TabIndex = 1;
            // 
            // tabRecordingStatus
            // 
            this.tabRecordingStatus.BackColor = System.Drawing.Color.AliceBlue;
            this.tabRecordingStatus.Controls.Add(this.cameraReport1);
            this.tabRecordingStatus.Location = new System.Drawing.Point(4, 5);
            this.tabRecordingStatus.Name = "tabRecordingStatus";
            this.tabRecordingStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecordingStatus.Size = new System.Drawing.Size(1140, 830);
            this.tabRecordingStatus.TabIndex = 7;
            // 
            // cameraReport1
            // 
            this.cameraReport1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cameraReport1.AutoScroll = true;
            this.cameraReport1.BackColor = System.Drawing.Color.AliceBlue;
            this.cameraReport1.Location = new System.Drawing.Point(3, 0);
            this.cameraReport1.Name = "cameraReport1";
            this.cameraReport1.Size = new System.Drawing.Size(1137, 822);
            this.cameraReport1.TabIndex = 0;
            // 
            // tabMonitoredRules
            // 
            this.tabMonitoredRules.BackColor = System.Drawing.Color.AliceBlue;
            this.tabMonitoredRules.Controls.Add(this.dgMonitoredRules);
            this.tabMonitoredRules.Location = new System.Drawing.Point(4, 5);
            this.tabMonitoredRules.Name = "tabMonitoredRules";
            this.tabMonitoredRules.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonitoredRules.Size = new System.Drawing.Size(1140, 830);
            this.tabMonitoredRules.TabIndex = 8;
            this.tabMonitoredRules.Text = "Monitored Rules";
            // 
            // dgMonitoredRules
            // 
            this.dgMonitoredRules.AllowUserToAddRows = false;
            this.dgMonitoredRules.AllowUserToDeleteRows = false;
            this.dgMonitoredRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMonitoredRules.BackgroundColor = System.Drawing.Color.White;
            this.dgMonitoredRules.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMonitoredRules.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgMonitoredRules.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgMonitoredRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMonitoredRules.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgMonitoredRules.GridColor = System.Drawing.Color.AliceBlue;
            this.dgMonitoredRules.Location = new System.Drawing.Point(11, 36);
            this.dgMonitoredRules.MultiSelect = false;
            this.dgMonitoredRules.Name = "dgMonitoredRules";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMonitoredRules.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMonitoredRules.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgMonitoredRules.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMonitoredRules.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMonitoredRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMonitoredRules.ShowCellErrors = false;
            this.dgMonitoredRules.ShowCellToolTips = false;
            this.dgMonitoredRules.ShowEditingIcon = false;
            this.dgMonitoredRules.ShowRowErrors = false;
            this.dgMonitoredRules.Size = new System.Drawing.Size(1117, 765);
            this.dgMonitoredRules.TabIndex = 84;
            this.dgMonitoredRules.TabStop = false;
            // 
            // tabDynamicRoles
            // 
            this.tabDynamicRoles.BackColor = System.Drawing.Color.AliceBlue;
            this.tabDynamicRoles.Controls.Add(this.dgDynamicRoles);
            this.tabDynamicRoles.Location = new System.Drawing.Point(4, 5);
            this.tabDynamicRoles.Name = "tabDynamicRoles";
            this.tabDynamicRoles.Padding = new System.Windows.Forms.Padding(3);
            this.tabDynamicRoles.Size = new System.Drawing.Size(1140, 830);
            this.tabDynamicRoles.TabIndex = 9;
            this.tabDynamicRoles.Text = "Dynamic Roles";
            // 
            // dgDynamicRoles
            // 
            this.dgDynamicRoles.AllowUserToAddRows = false;
            this.dgDynamicRoles.AllowUserToDeleteRows = false;
            this.dgDynamicRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgDynamicRoles.BackgroundColor = System.Drawing.Color.White;
            this.dgDynamicRoles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgDynamicRoles.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgDynamicRoles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgDynamicRoles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDynamicRoles.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgDynamicRoles.GridColor = System.Drawing.Color.AliceBlue;
            this.dgDynamicRoles.Location = new System.Drawing.Point(11, 33);
            this.dgDynamicRoles.MultiSelect = false;
            this.dgDynamicRoles.Name = "dgDynamicRoles";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft JhengHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDynamicRoles.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDynamicRoles.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgDynamicRoles.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDynamicRoles.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDynamicRoles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDynamicRoles.ShowCellErrors = false;
            this.dgDynamicRoles.ShowCellToolTips = false;
            this.dgDynamicRoles.ShowEditingIcon = false;
            this.dgDynamicRoles.ShowRowErrors = false;
            this.dgDynamicRoles.Size = new System.Drawing.Size(1117, 765);
            this.dgDynamicRoles.TabIndex = 85;
            this.dgDynamicRoles.TabStop = false;
            // 
            // tabDashboard
            // 
            this.tabDashboard.Controls.Add(this.dashboard);
            this.tabDashboard.Location = new System.Drawing.Point(4, 5);
            this.tabDashboard.Name = "tabDashboard";
            this.tabDashboard.Padding = new System.Windows.Forms.Padding(3);
            this.tabDashboard.Size = new System.Drawing.Size(1140, 830);
            this.tabDashboard.TabIndex = 10;
            this.tabDashboard.Text = "Evtelio Toolbox";
            this.tabDashboard.UseVisualStyleBackColor = true;
            // 
            // dashboard
            // 
            this.dashboard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dashboard.BackColor = System.Drawing.Color.AliceBlue;
            this.dashboard.Location = new System.Drawing.Point(3, 0);
            this.dashboard.Name = "dashboard";
            this.dashboard.Size = new System.Drawing.Size(1137, 822);
            this.dashboard.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.btnHeaderAction);
            this.pnlHeader.Controls.Add(this.lblHeaderWarning);
            this.pnlHeader.Controls.Add(this.btnHeaderAlert);
            this.pnlHeader.Controls.Add(this.pnlHeaderButtons);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(194, 2);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1139, 51);
            this.pnlHeader.TabIndex = 9;
            // 
            // btnHeaderAction
            // 
            this.btnHeaderAction.Location = new System.Drawing.Point(25, 15);
            this.btnHeaderAction.Name = "btnHeaderAction";
            this.btnHeaderAction.Size = new System.Drawing.Size(121, 23);
            this.btnHeaderAction.TabIndex = 45;
            this.btnHeaderAction.Text = "";
            this.btnHeaderAction.UseVisualStyleBackColor = true;
            this.btnHeaderAction.Visible = false;
            // 
            // lblHeaderWarning
            // 
            this.lblHeaderWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderWarning.AutoSize = true;
            this.lblHeaderWarning.Font = new System.Drawing.Font("Microsoft YaHei UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderWarning.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblHeaderWarning.Location = new System.Drawing.Point(794, 14);
            this.lblHeaderWarning.Name = "lblHeaderWarning";
            this.lblHeaderWarning.Size = new System.Drawing.Size(28, 20);
            this.lblHeaderWarning.TabIndex = 44;
            this.lblHeaderWarning.Text = "";
            this.lblHeaderWarning.Visible = false;
            // 
            // btnHeaderAlert
            // 
            this.btnHeaderAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHeaderAlert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHeaderAlert.FlatAppearance.BorderColor = System.Drawing.Color.MistyRose;
            this.btnHeaderAlert.FlatAppearance.MouseDownBackColor = System.Drawing.Color.MistyRose;
            this.btnHeaderAlert.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Snow;
            this.btnHeaderAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHeaderAlert.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHeaderAlert.ForeColor = System.Drawing.Color.Red;
            this.btnHeaderAlert.Location = new System.Drawing.Point(787, 5);
            this.btnHeaderAlert.Name = "btnHeaderAlert";
            this.btnHeaderAlert.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.btnHeaderAlert.Size = new System.Drawing.Size(196, 40);
            this.btnHeaderAlert.TabIndex = 43;
            this.btnHeaderAlert.Text = "";
            this.btnHeaderAlert.UseVisualStyleBackColor = true;
            this.btnHeaderAlert.Visible = false;
            // 
            // pnlHeaderButtons
            // 
            this.pnlHeaderButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHeaderButtons.Controls.Add(this.lblUpdateBadge);
            this.pnlHeaderButtons.Controls.Add(this.lblHeaderClose);
            this.pnlHeaderButtons.Controls.Add(this.lblHeaderSettings);
            this.pnlHeaderButtons.Controls.Add(this.lblHeaderMinimize);
            this.pnlHeaderButtons.Location = new System.Drawing.Point(988, 0);
            this.pnlHeaderButtons.Name = "pnlHeaderButtons";
            this.pnlHeaderButtons.Size = new System.Drawing.Size(151, 51);
            this.pnlHeaderButtons.TabIndex = 42;
            // 
            // lblUpdateBadge
            // 
            this.lblUpdateBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUpdateBadge.AutoSize = false;
            this.lblUpdateBadge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpdateBadge.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F);
            this.lblUpdateBadge.Location = new System.Drawing.Point(18, 15);
            this.lblUpdateBadge.Name = "lblUpdateBadge";
            this.lblUpdateBadge.Size = new System.Drawing.Size(28, 20);
            this.lblUpdateBadge.TabIndex = 19;
            this.lblUpdateBadge.Text = "";
            this.lblUpdateBadge.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderClose
            // 
            this.lblHeaderClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderClose.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHeaderClose.ForeColor = System.Drawing.Color.DimGray;
            this.lblHeaderClose.Location = new System.Drawing.Point(116, 13);
            this.lblHeaderClose.Name = "lblHeaderClose";
            this.lblHeaderClose.Size = new System.Drawing.Size(24, 22);
            this.lblHeaderClose.TabIndex = 16;
            this.lblHeaderClose.Text = "";
            this.lblHeaderClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderSettings
            // 
            this.lblHeaderSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderSettings.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHeaderSettings.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderSettings.ForeColor = System.Drawing.Color.DimGray;
            this.lblHeaderSettings.Location = new System.Drawing.Point(56, 13);
            this.lblHeaderSettings.Name = "lblHeaderSettings";
            this.lblHeaderSettings.Size = new System.Drawing.Size(24, 22);
            this.lblHeaderSettings.TabIndex = 17;
            this.lblHeaderSettings.Text = "";
            this.lblHeaderSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderMinimize
            // 
            this.lblHeaderMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeaderMinimize.BackColor = System.Drawing.Color.Transparent;
            this.lblHeaderMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHeaderMinimize.Font = new System.Drawing.Font("Microsoft YaHei UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderMinimize.ForeColor = System.Drawing.Color.DimGray;
            this.lblHeaderMinimize.Location = new System.Drawing.Point(86, 13);
            this.lblHeaderMinimize.Name = "lblHeaderMinimize";
            this.lblHeaderMinimize.Size = new System.Drawing.Size(24, 22);
            this.lblHeaderMinimize.TabIndex = 18;
            this.lblHeaderMinimize.Text = "";
            this.lblHeaderMinimize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "evtelio32.png");
            this.imageList.Images.SetKeyName(1, "minelix.png");
            this.imageList.Images.SetKeyName(2, "minelixonline.png");
            // 
            // dtaToolUpdateAlert
            // 
            this.dtaToolUpdateAlert.ButtonItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.dtaButtonElement1});
            this.dtaToolUpdateAlert.CaptionText = "";
            this.dtaToolUpdateAlert.ContentText = "";
            this.dtaToolUpdateAlert.FadeAnimationType = Telerik.WinControls.UI.FadeAnimationType.None;
            this.dtaToolUpdateAlert.Opacity = 1F;
            this.dtaToolUpdateAlert.PopupAnimation = false;
            this.dtaToolUpdateAlert.ShowOptionsButton = false;
            this.dtaToolUpdateAlert.ShowPinButton = false;
            this.dtaToolUpdateAlert.ThemeName = "";
            // 
            // dtaButtonElement1
            // 
            this.dtaButtonElement1.BackColor = System.Drawing.Color.Transparent;
            this.dtaButtonElement1.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.dtaButtonElement1.ForeColor = System.Drawing.Color.SteelBlue;
            this.dtaButtonElement1.Name = "dtaButtonElement1";
            this.dtaButtonElement1.PositionOffset = new System.Drawing.SizeF(5F, 0F);
            this.dtaButtonElement1.StretchHorizontally = false;
            this.dtaButtonElement1.StretchVertically = false;
            this.dtaButtonElement1.Text = "dtaButtonElement1";
            // 
            // App
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1335, 877);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlLeftMenu);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "App";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evtelio Toolbox v";
            this.pnlLeftMenu.ResumeLayout(false);
            this.flpMainMenu.ResumeLayout(false);
            this.flpToolMainMenu.ResumeLayout(false);
            this.pnlLogo.ResumeLayout(false);
            this.flpMenutools.ResumeLayout(false);
            this.hrLine1.ResumeLayout(false);
            this.flpAccountMenu.ResumeLayout(false);
            this.pnlAccountHeader.ResumeLayout(false);
            this.flpToolsToggle.ResumeLayout(false);
            this.pnlToolsHeader.ResumeLayout(false);
            this.pnlBrand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBrandLogo)).EndInit();
            this.pnlVmsInfo.ResumeLayout(false);
            this.pnlVmsInfo.PerformLayout();
            this.pnlMainContainer.ResumeLayout(false);
            this.tabMainMenu.ResumeLayout(false);
            this.tabLandingPage.ResumeLayout(false);
            this.pnlVmsLogin.ResumeLayout(false);
            this.pnlLandingPage.ResumeLayout(false);
            this.pnlLandingPage.PerformLayout();
            this.pnlLandingInner.ResumeLayout(false);
            this.flpMainTools.ResumeLayout(false);
            this.pnlVmsVideosrv.ResumeLayout(false);
            this.pnlVmsVideosrv.PerformLayout();
            this.pnlVmsManagementsrv.ResumeLayout(false);
            this.pnlVmsManagementsrv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tabDeviceGroups.ResumeLayout(false);
            this.tabHardwareListing.ResumeLayout(false);
            this.tabPasswordManager.ResumeLayout(false);
            this.tabAlarms.ResumeLayout(false);
            this.tabRecordingStatus.ResumeLayout(false);
            this.tabMonitoredRules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMonitoredRules)).EndInit();
            this.tabDynamicRoles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDynamicRoles)).EndInit();
            this.tabDashboard.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlHeaderButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateBadge)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
