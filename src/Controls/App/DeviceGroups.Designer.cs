namespace ManagementToolbox.Controls.App
{
    partial class DeviceGroups
    {
        private System.ComponentModel.IContainer components11 = null;
        private System.Windows.Forms.ToolTip toolTip8;
        private System.Windows.Forms.ToolTip toolTip9;
        private System.Windows.Forms.ToolTip toolTip11;
        private System.Windows.Forms.ToolStripPanel toolStripPanel2;
        private System.Windows.Forms.ToolStripPanel toolStripPanel8;
        private System.Windows.Forms.ToolStripPanel toolStripPanel1;
        private System.Windows.Forms.ToolStripPanel toolStripPanel7;
        private System.Windows.Forms.ToolStripContentPanel toolStripContentPanel6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem NavigationMenu_Summary;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem NavigationMenu_EnableDisable;
        private System.Windows.Forms.Label label5;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem NavigationMenu_CameraInformation;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem NavigationMenu_Configuration;
        private System.Windows.Forms.Label label3;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem NavigationMenu_ExportConfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip13;
        private System.Windows.Forms.ToolTip toolTip14;
        private System.Windows.Forms.ToolTip toolTip16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        private Telerik.WinControls.UI.RadLabel radLabel28;
        private System.Windows.Forms.Label label31;
        private Telerik.WinControls.UI.RadTreeView RadTreeView_DevicesTree;
        private Telerik.WinControls.UI.RadContextMenu RadContextMenu_Groups;
        private Telerik.WinControls.UI.RadMenuItem menuItem_clear;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuItem_sep1;
        private Telerik.WinControls.UI.RadMenuItem menuItem_expandall;
        private Telerik.WinControls.UI.RadMenuItem menuItem_collapseall;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuItem_sep2;
        private Telerik.WinControls.UI.RadMenuItem menuItem_customize;
        private Telerik.WinControls.UI.RadMenuItem menuItem_reset;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuItem_sep3;
        private Telerik.WinControls.UI.RadMenuItem menuItem_info;
        private Telerik.WinControls.UI.RadMenuSeparatorItem menuItem_sep4;
        private Telerik.WinControls.UI.RadMenuItem menuItem_other;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_DevicesExpand;
        private System.Windows.Forms.ToolStripMenuItem expandAllLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAddLayersToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ContextMenuStrip_DevicesCollapse;
        private System.Windows.Forms.ToolStripMenuItem expandsAllLayersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllLayersToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private Telerik.WinControls.UI.RadContextMenuManager office2013light1;
        private Telerik.WinControls.UI.RadPanel Ribbon_CamerasDiscovery;
        private Global.SearchInput SearchInput_SearchInput;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadLabel RadLabel_ExpandOrCollapseNodes;
        private Components.DropDownButton DropDownButton_ExpandNodes;
        private Components.DropDownButton DropDownButton_CollapseNodes;
        private Telerik.WinControls.UI.RadLabel RadLabel_DevicesTree;
        void InitializeControls10()
        {
            this.components11 = new System.ComponentModel.Container();
            this.toolTip8 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolTip9 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolTip11 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolStripPanel2 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel8 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanel7 = new System.Windows.Forms.ToolStripPanel();
            this.toolStripContentPanel6 = new System.Windows.Forms.ToolStripContentPanel();
            this.button4 = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.NavigationMenu_Summary = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.NavigationMenu_EnableDisable = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.NavigationMenu_CameraInformation = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.NavigationMenu_Configuration = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.NavigationMenu_ExportConfig = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip13 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolTip14 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolTip16 = new System.Windows.Forms.ToolTip(this.components11);
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.label31 = new System.Windows.Forms.Label();
            this.RadTreeView_DevicesTree = new Telerik.WinControls.UI.RadTreeView();
            this.RadContextMenu_Groups = new Telerik.WinControls.UI.RadContextMenu(this.components11);
            this.menuItem_clear = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_sep1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItem_expandall = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_collapseall = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_sep2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItem_customize = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_reset = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_sep3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItem_info = new Telerik.WinControls.UI.RadMenuItem();
            this.menuItem_sep4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.menuItem_other = new Telerik.WinControls.UI.RadMenuItem();
            this.ContextMenuStrip_DevicesExpand = new System.Windows.Forms.ContextMenuStrip(this.components11);
            this.expandAllLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAddLayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStrip_DevicesCollapse = new System.Windows.Forms.ContextMenuStrip(this.components11);
            this.expandsAllLayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllLayersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components11);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components11);
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.office2013light1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.Ribbon_CamerasDiscovery = new Telerik.WinControls.UI.RadPanel();
            this.SearchInput_SearchInput = new Global.SearchInput();
            this.label2 = new System.Windows.Forms.Label();
            this.RadLabel_ExpandOrCollapseNodes = new Telerik.WinControls.UI.RadLabel();
            this.DropDownButton_ExpandNodes = new Components.DropDownButton();
            this.DropDownButton_CollapseNodes = new Components.DropDownButton();
            this.RadLabel_DevicesTree = new Telerik.WinControls.UI.RadLabel();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            this.radLabel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadTreeView_DevicesTree)).BeginInit();
            this.RadTreeView_DevicesTree.SuspendLayout();
            this.ContextMenuStrip_DevicesExpand.SuspendLayout();
            this.ContextMenuStrip_DevicesCollapse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_CamerasDiscovery)).BeginInit();
            this.Ribbon_CamerasDiscovery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel_ExpandOrCollapseNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel_DevicesTree)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripPanel2
            // 
            this.toolStripPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStripPanel2.Location = new System.Drawing.Point(0, 175);
            this.toolStripPanel2.Name = "toolStripPanel2";
            this.toolStripPanel2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel2.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripPanel2.Size = new System.Drawing.Size(150, 0);
            // 
            // toolStripPanel8
            // 
            this.toolStripPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStripPanel8.Location = new System.Drawing.Point(0, 0);
            this.toolStripPanel8.Name = "toolStripPanel8";
            this.toolStripPanel8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel8.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.toolStripPanel8.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripPanel1
            // 
            this.toolStripPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripPanel1.Location = new System.Drawing.Point(150, 25);
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripPanel1.Size = new System.Drawing.Size(0, 150);
            // 
            // toolStripPanel7
            // 
            this.toolStripPanel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStripPanel7.Location = new System.Drawing.Point(0, 25);
            this.toolStripPanel7.Name = "toolStripPanel7";
            this.toolStripPanel7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.toolStripPanel7.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.toolStripPanel7.Size = new System.Drawing.Size(0, 150);
            // 
            // toolStripContentPanel6
            // 
            this.toolStripContentPanel6.Size = new System.Drawing.Size(150, 150);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(151, 24);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(205, 30);
            this.button4.TabIndex = 64;
            this.button4.TabStop = false;
            this.button4.Text = "Case-Sensitive";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.flowLayoutPanel3.Controls.Add(this.label13);
            this.flowLayoutPanel3.Controls.Add(this.label12);
            this.flowLayoutPanel3.Controls.Add(this.NavigationMenu_Summary);
            this.flowLayoutPanel3.Controls.Add(this.NavigationMenu_EnableDisable);
            this.flowLayoutPanel3.Controls.Add(this.label5);
            this.flowLayoutPanel3.Controls.Add(this.NavigationMenu_CameraInformation);
            this.flowLayoutPanel3.Controls.Add(this.NavigationMenu_Configuration);
            this.flowLayoutPanel3.Controls.Add(this.label3);
            this.flowLayoutPanel3.Controls.Add(this.NavigationMenu_ExportConfig);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(900, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Padding = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.flowLayoutPanel3.Size = new System.Drawing.Size(221, 702);
            this.flowLayoutPanel3.TabIndex = 66;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.DarkGray;
            this.label13.Location = new System.Drawing.Point(8, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(205, 13);
            this.label13.TabIndex = 72;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(8, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(201, 23);
            this.label12.TabIndex = 65;
            this.label12.Text = "Device(s) Actions";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NavigationMenu_Summary
            // 
            this.NavigationMenu_Summary.BackColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Summary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NavigationMenu_Summary.FontColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_Summary.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Summary.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.NavigationMenu_Summary.Icon = "\uE713";
            this.NavigationMenu_Summary.IconColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_Summary.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_Summary.IconLocation = new System.Drawing.Point(2, 7);
            this.NavigationMenu_Summary.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_Summary.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.NavigationMenu_Summary.Location = new System.Drawing.Point(8, 44);
            this.NavigationMenu_Summary.MenuText = "Summary";
            this.NavigationMenu_Summary.Name = "NavigationMenu_Summary";
            this.NavigationMenu_Summary.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Summary.SelectedFontColor = System.Drawing.Color.White;
            this.NavigationMenu_Summary.Size = new System.Drawing.Size(201, 28);
            this.NavigationMenu_Summary.TabIndex = 66;
            this.NavigationMenu_Summary.TabStop = false;
            this.NavigationMenu_Summary.Click += new System.EventHandler(this.contextMenuI19_Click);
            // 
            // NavigationMenu_EnableDisable
            // 
            this.NavigationMenu_EnableDisable.BackColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_EnableDisable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NavigationMenu_EnableDisable.FontColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_EnableDisable.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_EnableDisable.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.NavigationMenu_EnableDisable.Icon = "\uE72E";
            this.NavigationMenu_EnableDisable.IconColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_EnableDisable.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_EnableDisable.IconLocation = new System.Drawing.Point(2, 7);
            this.NavigationMenu_EnableDisable.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_EnableDisable.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.NavigationMenu_EnableDisable.Location = new System.Drawing.Point(8, 78);
            this.NavigationMenu_EnableDisable.MenuText = "Enable & Disable";
            this.NavigationMenu_EnableDisable.Name = "NavigationMenu_EnableDisable";
            this.NavigationMenu_EnableDisable.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_EnableDisable.SelectedFontColor = System.Drawing.Color.White;
            this.NavigationMenu_EnableDisable.Size = new System.Drawing.Size(201, 28);
            this.NavigationMenu_EnableDisable.TabIndex = 74;
            this.NavigationMenu_EnableDisable.TabStop = false;
            this.NavigationMenu_EnableDisable.Visible = false;
            this.NavigationMenu_EnableDisable.Click += new System.EventHandler(this.NavigationMenu_EnableDisable_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(8, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(201, 23);
            this.label5.TabIndex = 6;
            this.label5.Text = "Device(s) Information";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // NavigationMenu_CameraInformation
            // 
            this.NavigationMenu_CameraInformation.BackColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_CameraInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NavigationMenu_CameraInformation.FontColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_CameraInformation.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_CameraInformation.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.NavigationMenu_CameraInformation.Icon = "\uE713";
            this.NavigationMenu_CameraInformation.IconColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_CameraInformation.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_CameraInformation.IconLocation = new System.Drawing.Point(2, 7);
            this.NavigationMenu_CameraInformation.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_CameraInformation.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.NavigationMenu_CameraInformation.Location = new System.Drawing.Point(8, 135);
            this.NavigationMenu_CameraInformation.MenuText = "Summary";
            this.NavigationMenu_CameraInformation.Name = "NavigationMenu_CameraInformation";
            this.NavigationMenu_CameraInformation.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_CameraInformation.SelectedFontColor = System.Drawing.Color.White;
            this.NavigationMenu_CameraInformation.Size = new System.Drawing.Size(201, 28);
            this.NavigationMenu_CameraInformation.TabIndex = 4;
            this.NavigationMenu_CameraInformation.TabStop = false;
            this.NavigationMenu_CameraInformation.Visible = false;
            this.NavigationMenu_CameraInformation.Click += new System.EventHandler(this.contextMenuI12_Click);
            // 
            // NavigationMenu_Configuration
            // 
            this.NavigationMenu_Configuration.BackColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Configuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NavigationMenu_Configuration.FontColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_Configuration.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Configuration.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.NavigationMenu_Configuration.Icon = "\uE713";
            this.NavigationMenu_Configuration.IconColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_Configuration.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_Configuration.IconLocation = new System.Drawing.Point(2, 7);
            this.NavigationMenu_Configuration.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_Configuration.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.NavigationMenu_Configuration.Location = new System.Drawing.Point(8, 169);
            this.NavigationMenu_Configuration.MenuText = "Configuration";
            this.NavigationMenu_Configuration.Name = "NavigationMenu_Configuration";
            this.NavigationMenu_Configuration.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_Configuration.SelectedFontColor = System.Drawing.Color.White;
            this.NavigationMenu_Configuration.Size = new System.Drawing.Size(201, 28);
            this.NavigationMenu_Configuration.TabIndex = 3;
            this.NavigationMenu_Configuration.TabStop = false;
            this.NavigationMenu_Configuration.Visible = false;
            this.NavigationMenu_Configuration.Click += new System.EventHandler(this.NavigationMenu_Configuration_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(8, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(201, 23);
            this.label3.TabIndex = 7;
            this.label3.Text = "Device(s) Shortcut";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // NavigationMenu_ExportConfig
            // 
            this.NavigationMenu_ExportConfig.BackColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_ExportConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NavigationMenu_ExportConfig.FontColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_ExportConfig.HoverBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_ExportConfig.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this.NavigationMenu_ExportConfig.Icon = "\uE790";
            this.NavigationMenu_ExportConfig.IconColor = System.Drawing.Color.DodgerBlue;
            this.NavigationMenu_ExportConfig.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_ExportConfig.IconLocation = new System.Drawing.Point(2, 7);
            this.NavigationMenu_ExportConfig.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NavigationMenu_ExportConfig.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.NavigationMenu_ExportConfig.Location = new System.Drawing.Point(8, 226);
            this.NavigationMenu_ExportConfig.MenuText = "Export Configuration";
            this.NavigationMenu_ExportConfig.Name = "NavigationMenu_ExportConfig";
            this.NavigationMenu_ExportConfig.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            this.NavigationMenu_ExportConfig.SelectedFontColor = System.Drawing.Color.White;
            this.NavigationMenu_ExportConfig.Size = new System.Drawing.Size(201, 28);
            this.NavigationMenu_ExportConfig.TabIndex = 5;
            this.NavigationMenu_ExportConfig.TabStop = false;
            this.NavigationMenu_ExportConfig.Visible = false;
            this.NavigationMenu_ExportConfig.Click += new System.EventHandler(this.NavigationMenu_ExportConfig_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(905, 652);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(2);
            this.label1.Size = new System.Drawing.Size(206, 43);
            this.label1.TabIndex = 76;
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label1.UseMnemonic = false;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel5.Controls.Add(this.radLabel25);
            this.flowLayoutPanel5.Controls.Add(this.radLabel28);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(756, 8);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(371, 30);
            this.flowLayoutPanel5.TabIndex = 107;
            this.flowLayoutPanel5.WrapContents = false;
            // 
            // radLabel25
            // 
            this.radLabel25.Location = new System.Drawing.Point(272, 3);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            // 
            // 
            // 
            this.radLabel25.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radLabel25.Size = new System.Drawing.Size(96, 18);
            this.radLabel25.TabIndex = 119;
            this.radLabel25.Text = "0";
            this.radLabel25.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.radLabel25.Click += new System.EventHandler(this.RadLabel_ResultsCount_Click);
            // 
            // radLabel28
            // 
            this.radLabel28.Controls.Add(this.label31);
            this.radLabel28.Location = new System.Drawing.Point(176, 3);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            // 
            // 
            // 
            this.radLabel28.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radLabel28.Size = new System.Drawing.Size(90, 18);
            this.radLabel28.TabIndex = 118;
            this.radLabel28.Text = "radLabel28";
            this.radLabel28.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.BackColor = System.Drawing.Color.SteelBlue;
            this.label31.Location = new System.Drawing.Point(89, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(1, 17);
            this.label31.TabIndex = 103;
            this.label31.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // RadTreeView_DevicesTree
            // 
            this.RadTreeView_DevicesTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RadTreeView_DevicesTree.CheckBoxes = true;
            this.RadTreeView_DevicesTree.Controls.Add(this.label1);
            this.RadTreeView_DevicesTree.Controls.Add(this.flowLayoutPanel3);
            this.RadTreeView_DevicesTree.ExpandAnimation = Telerik.WinControls.UI.ExpandAnimation.None;
            this.RadTreeView_DevicesTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadTreeView_DevicesTree.Location = new System.Drawing.Point(6, 94);
            this.RadTreeView_DevicesTree.Name = "RadTreeView_DevicesTree";
            this.RadTreeView_DevicesTree.Padding = new System.Windows.Forms.Padding(0, 5, 225, 0);
            this.RadTreeView_DevicesTree.RadContextMenu = this.RadContextMenu_Groups;
            this.RadTreeView_DevicesTree.Size = new System.Drawing.Size(1123, 704);
            this.RadTreeView_DevicesTree.SpacingBetweenNodes = -1;
            this.RadTreeView_DevicesTree.TabIndex = 108;
            this.RadTreeView_DevicesTree.ThemeName = "Office2013";
            this.RadTreeView_DevicesTree.TriStateMode = true;
            this.RadTreeView_DevicesTree.Editing += new Telerik.WinControls.UI.TreeNodeEditingEventHandler(this.RadTreeView_DevicesTree_Editing);
            this.RadTreeView_DevicesTree.EditorInitialized += new Telerik.WinControls.UI.TreeNodeEditorInitializedEventHandler(this.RadTreeView_DevicesTree_EditorInitialized);
            this.RadTreeView_DevicesTree.Edited += new Telerik.WinControls.UI.TreeNodeEditedEventHandler(this.RadTreeView_DevicesTree_Edited);
            this.RadTreeView_DevicesTree.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.RadTreeView_DevicesTree_SelectedNodeChanged);
            this.RadTreeView_DevicesTree.NodeCheckedChanging += new Telerik.WinControls.UI.RadTreeView.RadTreeViewCancelEventHandler(this.RadTreeView_DevicesTree_NodeCheckedChanging);
            this.RadTreeView_DevicesTree.NodeCheckedChanged += new Telerik.WinControls.UI.TreeNodeCheckedEventHandler(this.RadTreeView_DevicesTree_NodeCheckedChanged);
            this.RadTreeView_DevicesTree.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.RadTreeView_DevicesTree_NodeFormatting);
            this.RadTreeView_DevicesTree.ContextMenuOpening += new Telerik.WinControls.UI.TreeViewContextMenuOpeningEventHandler(this.RadTreeView_DevicesTree_ReContextMenuOpening);
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).ExpandAnimation = Telerik.WinControls.UI.ExpandAnimation.None;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).NodeSpacing = -1;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderTopWidth = 0F;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderLeftColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderTopColor = System.Drawing.Color.White;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderRightColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.UI.RadTreeViewElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).BorderBottomColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.RadElement)(this.RadTreeView_DevicesTree.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 5, 225, 0);
            // 
            // RadContextMenu_Groups
            // 
            this.RadContextMenu_Groups.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.menuItem_clear,
            this.menuItem_sep1,
            this.menuItem_expandall,
            this.menuItem_collapseall,
            this.menuItem_sep2,
            this.menuItem_customize,
            this.menuItem_reset,
            this.menuItem_sep3,
            this.menuItem_info,
            this.menuItem_sep4,
            this.menuItem_other});
            // 
            // menuItem_clear
            // 
            this.menuItem_clear.Name = "menuItem_clear";
            this.menuItem_clear.Text = "Clear List";
            // 
            // menuItem_sep1
            // 
            this.menuItem_sep1.Name = "menuItem_sep1";
            this.menuItem_sep1.Text = "menuItem_sep1";
            this.menuItem_sep1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItem_expandall
            // 
            this.menuItem_expandall.Name = "menuItem_expandall";
            this.menuItem_expandall.Text = "Summary";
            // 
            // menuItem_collapseall
            // 
            this.menuItem_collapseall.Name = "menuItem_collapseall";
            this.menuItem_collapseall.Text = "Enable & Disable";
            // 
            // menuItem_sep2
            // 
            this.menuItem_sep2.Name = "menuItem_sep2";
            this.menuItem_sep2.Text = "menuItem_sep2";
            this.menuItem_sep2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItem_customize
            // 
            this.menuItem_customize.Name = "menuItem_customize";
            this.menuItem_customize.Text = "Summary";
            // 
            // menuItem_reset
            // 
            this.menuItem_reset.Name = "menuItem_reset";
            this.menuItem_reset.Text = "Configuration";
            // 
            // menuItem_sep3
            // 
            this.menuItem_sep3.Name = "menuItem_sep3";
            this.menuItem_sep3.Text = "menuItem_sep3";
            this.menuItem_sep3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItem_info
            // 
            this.menuItem_info.Name = "menuItem_info";
            this.menuItem_info.Text = "Export Configuration";
            // 
            // menuItem_sep4
            // 
            this.menuItem_sep4.Name = "menuItem_sep4";
            this.menuItem_sep4.Text = "menuItem_sep4";
            this.menuItem_sep4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // menuItem_other
            // 
            this.menuItem_other.Name = "menuItem_other";
            this.menuItem_other.Text = "Other";
            // 
            // ContextMenuStrip_DevicesExpand
            // 
            this.ContextMenuStrip_DevicesExpand.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllLayerToolStripMenuItem,
            this.collapseAddLayersToolStripMenuItem});
            this.ContextMenuStrip_DevicesExpand.Name = "ContextMenuStrip_DevicesExpand";
            this.ContextMenuStrip_DevicesExpand.Size = new System.Drawing.Size(137, 48);
            // 
            // expandAllLayerToolStripMenuItem
            // 
            this.expandAllLayerToolStripMenuItem.Name = "expandAllLayerToolStripMenuItem";
            this.expandAllLayerToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.expandAllLayerToolStripMenuItem.Text = "Expand all layers";
            this.expandAllLayerToolStripMenuItem.Click += new System.EventHandler(this.expandAllLayerToolStripMenuItem_Click);
            // 
            // collapseAddLayersToolStripMenuItem
            // 
            this.collapseAddLayersToolStripMenuItem.Name = "collapseAddLayersToolStripMenuItem";
            this.collapseAddLayersToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.collapseAddLayersToolStripMenuItem.Text = "Collapse all layers";
            this.collapseAddLayersToolStripMenuItem.Click += new System.EventHandler(this.collapseAddLayersToolStripMenuItem_Click);
            // 
            // ContextMenuStrip_DevicesCollapse
            // 
            this.ContextMenuStrip_DevicesCollapse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandsAllLayersToolStripMenuItem,
            this.collapseAllLayersToolStripMenuItem});
            this.ContextMenuStrip_DevicesCollapse.Name = "ContextMenuStrip_DevicesCollapse";
            this.ContextMenuStrip_DevicesCollapse.Size = new System.Drawing.Size(123, 48);
            // 
            // expandsAllLayersToolStripMenuItem
            // 
            this.expandsAllLayersToolStripMenuItem.Name = "expandsAllLayersToolStripMenuItem";
            this.expandsAllLayersToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.expandsAllLayersToolStripMenuItem.Text = "Expands all";
            this.expandsAllLayersToolStripMenuItem.Click += new System.EventHandler(this.expandsAllLayersToolStripMenuItem_Click);
            // 
            // collapseAllLayersToolStripMenuItem
            // 
            this.collapseAllLayersToolStripMenuItem.Name = "collapseAllLayersToolStripMenuItem";
            this.collapseAllLayersToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.collapseAllLayersToolStripMenuItem.Text = "Collapse all";
            this.collapseAllLayersToolStripMenuItem.Click += new System.EventHandler(this.collapseAllLayersToolStripMenuItem_Click);
            // 
            // Ribbon_CamerasDiscovery
            // 
            this.Ribbon_CamerasDiscovery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Ribbon_CamerasDiscovery.BackColor = System.Drawing.Color.White;
            this.Ribbon_CamerasDiscovery.Controls.Add(this.SearchInput_SearchInput);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.button4);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.label2);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.RadLabel_ExpandOrCollapseNodes);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.DropDownButton_ExpandNodes);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.DropDownButton_CollapseNodes);
            this.Ribbon_CamerasDiscovery.Controls.Add(this.RadLabel_DevicesTree);
            this.Ribbon_CamerasDiscovery.Location = new System.Drawing.Point(6, 36);
            this.Ribbon_CamerasDiscovery.Name = "Ribbon_CamerasDiscovery";
            this.Ribbon_CamerasDiscovery.Size = new System.Drawing.Size(1123, 60);
            this.Ribbon_CamerasDiscovery.TabIndex = 117;
            ((Telerik.WinControls.RadItem)(this.Ribbon_CamerasDiscovery.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            ((Telerik.WinControls.VisualElement)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
            ((Telerik.WinControls.VisualElement)(this.Ribbon_CamerasDiscovery.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // SearchInput_SearchInput
            // 
            this.SearchInput_SearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchInput_SearchInput.BackColor = System.Drawing.Color.White;
            this.SearchInput_SearchInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchInput_SearchInput.ForeColor = System.Drawing.Color.Black;
            this.SearchInput_SearchInput.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchInput_SearchInput.InputFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchInput_SearchInput.Location = new System.Drawing.Point(772, 27);
            this.SearchInput_SearchInput.Name = "SearchInput_SearchInput";
            this.SearchInput_SearchInput.Placeholder = "Start typing to find a camera...";
            this.SearchInput_SearchInput.PlaceholderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearchInput_SearchInput.Size = new System.Drawing.Size(341, 25);
            this.SearchInput_SearchInput.TabIndex = 116;
            this.SearchInput_SearchInput.Click += new System.EventHandler(this.SearchInput_SearchInput_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.SteelBlue;
            this.label2.Location = new System.Drawing.Point(141, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 25);
            this.label2.TabIndex = 127;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // RadLabel_ExpandOrCollapseNodes
            // 
            this.RadLabel_ExpandOrCollapseNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RadLabel_ExpandOrCollapseNodes.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel_ExpandOrCollapseNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_ExpandOrCollapseNodes.ForeColor = System.Drawing.Color.SteelBlue;
            this.RadLabel_ExpandOrCollapseNodes.Location = new System.Drawing.Point(772, 5);
            this.RadLabel_ExpandOrCollapseNodes.Name = "RadLabel_ExpandOrCollapseNodes";
            this.RadLabel_ExpandOrCollapseNodes.Size = new System.Drawing.Size(48, 19);
            this.RadLabel_ExpandOrCollapseNodes.TabIndex = 126;
            this.RadLabel_ExpandOrCollapseNodes.Text = "Actions";
            // 
            // DropDownButton_ExpandNodes
            // 
            this.DropDownButton_ExpandNodes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DropDownButton_ExpandNodes.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.DropDownButton_ExpandNodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DropDownButton_ExpandNodes.Font = new System.Drawing.Font("Segoe MDL2 Assets", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DropDownButton_ExpandNodes.Image = global::ManagementToolbox.Properties.Resources.ExpandAll_16x16;
            this.DropDownButton_ExpandNodes.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DropDownButton_ExpandNodes.Location = new System.Drawing.Point(77, 27);
            this.DropDownButton_ExpandNodes.Menu = this.ContextMenuStrip_DevicesExpand;
            this.DropDownButton_ExpandNodes.Name = "DropDownButton_ExpandNodes";
            this.DropDownButton_ExpandNodes.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.DropDownButton_ExpandNodes.Size = new System.Drawing.Size(55, 25);
            this.DropDownButton_ExpandNodes.TabIndex = 101;
            this.DropDownButton_ExpandNodes.TabStop = false;
            this.DropDownButton_ExpandNodes.Text = "";
            this.DropDownButton_ExpandNodes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DropDownButton_ExpandNodes.UseVisualStyleBackColor = true;
            // 
            // DropDownButton_CollapseNodes
            // 
            this.DropDownButton_CollapseNodes.BackColor = System.Drawing.Color.White;
            this.DropDownButton_CollapseNodes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DropDownButton_CollapseNodes.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.DropDownButton_CollapseNodes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DropDownButton_CollapseNodes.Font = new System.Drawing.Font("Segoe MDL2 Assets", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DropDownButton_CollapseNodes.Location = new System.Drawing.Point(16, 27);
            this.DropDownButton_CollapseNodes.Menu = this.ContextMenuStrip_DevicesCollapse;
            this.DropDownButton_CollapseNodes.Name = "DropDownButton_CollapseNodes";
            this.DropDownButton_CollapseNodes.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.DropDownButton_CollapseNodes.Size = new System.Drawing.Size(55, 25);
            this.DropDownButton_CollapseNodes.TabIndex = 100;
            this.DropDownButton_CollapseNodes.Text = "";
            this.DropDownButton_CollapseNodes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DropDownButton_CollapseNodes.UseVisualStyleBackColor = false;
            // 
            // RadLabel_DevicesTree
            // 
            this.RadLabel_DevicesTree.BackColor = System.Drawing.Color.Transparent;
            this.RadLabel_DevicesTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RadLabel_DevicesTree.ForeColor = System.Drawing.Color.SteelBlue;
            this.RadLabel_DevicesTree.Location = new System.Drawing.Point(16, 5);
            this.RadLabel_DevicesTree.Name = "RadLabel_DevicesTree";
            this.RadLabel_DevicesTree.Size = new System.Drawing.Size(95, 19);
            this.RadLabel_DevicesTree.TabIndex = 125;
            this.RadLabel_DevicesTree.Text = "Devices Groups";
            // 
            // DeviceGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.Ribbon_CamerasDiscovery);
            this.Controls.Add(this.flowLayoutPanel5);
            this.Controls.Add(this.RadTreeView_DevicesTree);
            this.Name = "DeviceGroups";
            this.Size = new System.Drawing.Size(1136, 810);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            this.radLabel28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RadTreeView_DevicesTree)).EndInit();
            this.RadTreeView_DevicesTree.ResumeLayout(false);
            this.ContextMenuStrip_DevicesExpand.ResumeLayout(false);
            this.ContextMenuStrip_DevicesCollapse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Ribbon_CamerasDiscovery)).EndInit();
            this.Ribbon_CamerasDiscovery.ResumeLayout(false);
            this.Ribbon_CamerasDiscovery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel_ExpandOrCollapseNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RadLabel_DevicesTree)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
