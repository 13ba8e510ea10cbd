/*
 * Lays out a four-tab bulk device editor with grids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Views
{
    
    public partial class DeviceSettingsForm : Form
    {
        /// <summary>
        /// Layout stays suspended until all controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this._backgroundPanel = new System.Windows.Forms.Panel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._headerPanel = new System.Windows.Forms.Panel();
            this._title = new System.Windows.Forms.Label();
            this._headerMessage = new System.Windows.Forms.Label();
            this._dgCameraList = new ManagementToolbox.Components.CustomDataGridView();
            this._actionsPanel = new System.Windows.Forms.Panel();
            this._buttonCloseDevices = new System.Windows.Forms.Button();
            this._buttonApplySettings = new System.Windows.Forms.Button();
            this._buttonExportSettings = new System.Windows.Forms.Button();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._tabList = new System.Windows.Forms.TabControl();
            this._tabPageEncoders = new System.Windows.Forms.TabPage();
            this._devicesHeaderPanel = new System.Windows.Forms.Panel();
            this._labelBulkEdit = new System.Windows.Forms.Label();
            this._filterAllChannelsEncoders = new System.Windows.Forms.LinkLabel();
            this._buttonCollapseAll = new ManagementToolbox.Components.DropDownButton();
            this._contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this._menuCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonToggleHidden = new System.Windows.Forms.Button();
            this._buttonExpandAll = new ManagementToolbox.Components.DropDownButton();
            this._contextMenuExpandAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._menuItemExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this._menuColapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this._comboSearchOption = new System.Windows.Forms.ComboBox();
            this._labelFilterOption = new System.Windows.Forms.Label();
            this._comboFilterOptions = new System.Windows.Forms.ComboBox();
            this._labelSearch = new System.Windows.Forms.Label();
            this._multiSettingsGrid = new ManagementToolbox.Components.CustomDataGridView();
            this._tabPageCameraStreams = new System.Windows.Forms.TabPage();
            this._streamHeaderPanel = new System.Windows.Forms.Panel();
            this._filterAllChannelsCameras = new System.Windows.Forms.LinkLabel();
            this._labelStreamBulkEdit = new System.Windows.Forms.Label();
            this._streamFlow = new System.Windows.Forms.FlowLayoutPanel();
            this._textBoxStreamFilter = new System.Windows.Forms.TextBox();
            this._comboFilterOptionsStreams = new System.Windows.Forms.ComboBox();
            this._labelFilterOptionStrean = new System.Windows.Forms.Label();
            this._comboRestream = new System.Windows.Forms.ComboBox();
            this._labelRestream = new System.Windows.Forms.Label();
            this._buttonToggleHiddenStreams = new System.Windows.Forms.Button();
            this._buttonCollapseAllStream = new ManagementToolbox.Components.DropDownButton();
            this._buttonExpandAllStreams = new ManagementToolbox.Components.DropDownButton();
            this._cameraStreamGrid = new ManagementToolbox.Components.CustomDataGridView();
            this._tabPageCameraSettings = new System.Windows.Forms.TabPage();
            this._settingsHeaderPanel = new System.Windows.Forms.Panel();
            this._filterAllChannelsCams = new System.Windows.Forms.LinkLabel();
            this._labelBulkEditCamSettings = new System.Windows.Forms.Label();
            this._buttonToggleHiddenCamSettings = new System.Windows.Forms.Button();
            this._flowPanelCameraSettings = new System.Windows.Forms.FlowLayoutPanel();
            this._cameraSettingsFilterPanel = new System.Windows.Forms.Panel();
            this._numericFps = new System.Windows.Forms.NumericUpDown();
            this._lblFps = new System.Windows.Forms.Label();
            this._lblKbps = new System.Windows.Forms.Label();
            this._numericKbps = new System.Windows.Forms.NumericUpDown();
            this._comboFilterOption = new System.Windows.Forms.ComboBox();
            this._labelFilterCamSettings = new System.Windows.Forms.Label();
            this._comboChangeIPType = new System.Windows.Forms.ComboBox();
            this._labelChangeIPType = new System.Windows.Forms.Label();
            this._buttonCollapseAllCams = new ManagementToolbox.Components.DropDownButton();
            this._buttonExpandAllCamSettings = new ManagementToolbox.Components.DropDownButton();
            this._camSettingsGrid = new ManagementToolbox.Components.CustomDataGridView();
            this._tabPageMetadataStreams = new System.Windows.Forms.TabPage();
            this._metadataHeaderPanel = new System.Windows.Forms.Panel();
            this._filterAllChannelMetadata = new System.Windows.Forms.LinkLabel();
            this._labelBulkEditMetaData = new System.Windows.Forms.Label();
            this._buttonToggleHiddenMetadata = new System.Windows.Forms.Button();
            this._comboMetadataFilterOptions = new System.Windows.Forms.ComboBox();
            this._labelFilterMetadataOptions = new System.Windows.Forms.Label();
            this._comboLinkTo = new System.Windows.Forms.ComboBox();
            this._labelLinkTo = new System.Windows.Forms.Label();
            this._buttonCollapseAllMetadata = new ManagementToolbox.Components.DropDownButton();
            this._buttonExpandAllMetadata = new ManagementToolbox.Components.DropDownButton();
            this._metaDataGrid = new ManagementToolbox.Components.CustomDataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this._backgroundPanel.SuspendLayout();
            this._contentPanel.SuspendLayout();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dgCameraList)).BeginInit();
            this._actionsPanel.SuspendLayout();
            this._tabList.SuspendLayout();
            this._tabPageEncoders.SuspendLayout();
            this._devicesHeaderPanel.SuspendLayout();
            this._contextMenu.SuspendLayout();
            this._contextMenuExpandAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._multiSettingsGrid)).BeginInit();
            this._tabPageCameraStreams.SuspendLayout();
            this._streamHeaderPanel.SuspendLayout();
            this._streamFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cameraStreamGrid)).BeginInit();
            this._tabPageCameraSettings.SuspendLayout();
            this._settingsHeaderPanel.SuspendLayout();
            this._flowPanelCameraSettings.SuspendLayout();
            this._cameraSettingsFilterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numericFps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericKbps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._camSettingsGrid)).BeginInit();
            this._tabPageMetadataStreams.SuspendLayout();
            this._metadataHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._metaDataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _backgroundPanel
            // 
            this._backgroundPanel.Controls.Add(this._tabList);
            this._backgroundPanel.Controls.Add(this._actionsPanel);
            this._backgroundPanel.Controls.Add(this._mainPanel);
            this._backgroundPanel.Controls.Add(this._contentPanel);
            this._backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._backgroundPanel.Location = new System.Drawing.Point(0, 0);
            this._backgroundPanel.Name = "_backgroundPanel";
            this._backgroundPanel.Size = new System.Drawing.Size(875, 648);
            this._backgroundPanel.TabIndex = 0;
            // 
            // _contentPanel
            // 
            this._contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._contentPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._contentPanel.Controls.Add(this._headerPanel);
            this._contentPanel.Controls.Add(this._dgCameraList);
            this._contentPanel.Location = new System.Drawing.Point(12, 7);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Size = new System.Drawing.Size(853, 573);
            this._contentPanel.TabIndex = 29;
            this._contentPanel.Visible = false;
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.Transparent;
            this._headerPanel.Controls.Add(this._title);
            this._headerPanel.Controls.Add(this._headerMessage);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(853, 38);
            this._headerPanel.TabIndex = 16;
            // 
            // _title
            // 
            this._title.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._title.ForeColor = System.Drawing.Color.Black;
            this._title.Location = new System.Drawing.Point(3, 7);
            this._title.Name = "_title";
            this._title.Size = new System.Drawing.Size(177, 29);
            this._title.TabIndex = 14;
            this._title.Text = "Device Settings";
            this._title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _headerMessage
            // 
            this._headerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._headerMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._headerMessage.ForeColor = System.Drawing.Color.Black;
            this._headerMessage.Location = new System.Drawing.Point(659, 11);
            this._headerMessage.Name = "_headerMessage";
            this._headerMessage.Size = new System.Drawing.Size(187, 23);
            this._headerMessage.TabIndex = 0;
            this._headerMessage.Text = "has been disabled.";
            this._headerMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _dgCameraList
            // 
            this._dgCameraList.AllowUserToAddRows = false;
            this._dgCameraList.AllowUserToDeleteRows = false;
            this._dgCameraList.AllowUserToResizeColumns = false;
            this._dgCameraList.AllowUserToResizeRows = false;
            this._dgCameraList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dgCameraList.BackgroundColor = System.Drawing.Color.White;
            this._dgCameraList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._dgCameraList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._dgCameraList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgCameraList.DefaultCellStyle = dataGridViewCellStyle1;
            this._dgCameraList.GridColor = System.Drawing.Color.AliceBlue;
            this._dgCameraList.Location = new System.Drawing.Point(1, 43);
            this._dgCameraList.MultiSelect = false;
            this._dgCameraList.Name = "_dgCameraList";
            this._dgCameraList.ReadOnly = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgCameraList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this._dgCameraList.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._dgCameraList.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this._dgCameraList.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this._dgCameraList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this._dgCameraList.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this._dgCameraList.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._dgCameraList.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._dgCameraList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgCameraList.ShowCellErrors = false;
            this._dgCameraList.ShowCellToolTips = false;
            this._dgCameraList.ShowEditingIcon = false;
            this._dgCameraList.ShowRowErrors = false;
            this._dgCameraList.Size = new System.Drawing.Size(851, 530);
            this._dgCameraList.TabIndex = 13;
            this._dgCameraList.TabStop = false;
            // 
            // _actionsPanel
            // 
            this._actionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._actionsPanel.BackColor = System.Drawing.Color.Transparent;
            this._actionsPanel.Controls.Add(this._buttonCloseDevices);
            this._actionsPanel.Controls.Add(this._buttonApplySettings);
            this._actionsPanel.Controls.Add(this._buttonExportSettings);
            this._actionsPanel.Location = new System.Drawing.Point(0, 586);
            this._actionsPanel.Name = "_actionsPanel";
            this._actionsPanel.Size = new System.Drawing.Size(875, 50);
            this._actionsPanel.TabIndex = 28;
            // 
            // _buttonCloseDevices
            // 
            this._buttonCloseDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCloseDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this._buttonCloseDevices.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonCloseDevices.Enabled = false;
            this._buttonCloseDevices.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(81)))), ((int)(((byte)(137)))));
            this._buttonCloseDevices.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this._buttonCloseDevices.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
            this._buttonCloseDevices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonCloseDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._buttonCloseDevices.ForeColor = System.Drawing.Color.White;
            this._buttonCloseDevices.Location = new System.Drawing.Point(631, 10);
            this._buttonCloseDevices.Name = "_buttonCloseDevices";
            this._buttonCloseDevices.Size = new System.Drawing.Size(121, 30);
            this._buttonCloseDevices.TabIndex = 19;
            this._buttonCloseDevices.TabStop = false;
            this._buttonCloseDevices.Text = "Close Devices";
            this._buttonCloseDevices.UseVisualStyleBackColor = false;
            this._buttonCloseDevices.Click += new System.EventHandler(this._buttonCloseDevices_Click);
            // 
            // _buttonApplySettings
            // 
            this._buttonApplySettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonApplySettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this._buttonApplySettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonApplySettings.Enabled = false;
            this._buttonApplySettings.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this._buttonApplySettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonApplySettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonApplySettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonApplySettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._buttonApplySettings.Location = new System.Drawing.Point(512, 10);
            this._buttonApplySettings.Name = "_buttonApplySettings";
            this._buttonApplySettings.Size = new System.Drawing.Size(113, 30);
            this._buttonApplySettings.TabIndex = 17;
            this._buttonApplySettings.TabStop = false;
            this._buttonApplySettings.Text = "Apply Settings";
            this._buttonApplySettings.UseVisualStyleBackColor = false;
            this._buttonApplySettings.Click += new System.EventHandler(this._buttonApplySettings_Click);
            // 
            // _buttonExportSettings
            // 
            this._buttonExportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonExportSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonExportSettings.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this._buttonExportSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonExportSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonExportSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonExportSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._buttonExportSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this._buttonExportSettings.Location = new System.Drawing.Point(758, 10);
            this._buttonExportSettings.Name = "_buttonExportSettings";
            this._buttonExportSettings.Size = new System.Drawing.Size(103, 30);
            this._buttonExportSettings.TabIndex = 18;
            this._buttonExportSettings.TabStop = false;
            this._buttonExportSettings.Text = "Export Settings";
            this._buttonExportSettings.UseVisualStyleBackColor = true;
            this._buttonExportSettings.Click += new System.EventHandler(this._buttonExportSettings_Click);
            // 
            // _mainPanel
            // 
            this._mainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._mainPanel.BackColor = System.Drawing.Color.White;
            this._mainPanel.Location = new System.Drawing.Point(12, 7);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(851, 573);
            this._mainPanel.TabIndex = 0;
            // 
            // _tabList
            // 
            this._tabList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabList.Controls.Add(this._tabPageEncoders);
            this._tabList.Controls.Add(this._tabPageCameraStreams);
            this._tabList.Controls.Add(this._tabPageCameraSettings);
            this._tabList.Controls.Add(this._tabPageMetadataStreams);
            this._tabList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._tabList.ItemSize = new System.Drawing.Size(72, 30);
            this._tabList.Location = new System.Drawing.Point(12, 7);
            this._tabList.Name = "_tabList";
            this._tabList.Padding = new System.Drawing.Point(15, 2);
            this._tabList.SelectedIndex = 0;
            this._tabList.Size = new System.Drawing.Size(853, 573);
            this._tabList.TabIndex = 0;
            this._tabList.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this._tabList_Selecting);
            // 
            // _tabPageEncoders
            // 
            this._tabPageEncoders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._tabPageEncoders.Controls.Add(this._devicesHeaderPanel);
            this._tabPageEncoders.Controls.Add(this._buttonCollapseAll);
            this._tabPageEncoders.Controls.Add(this._buttonToggleHidden);
            this._tabPageEncoders.Controls.Add(this._buttonExpandAll);
            this._tabPageEncoders.Controls.Add(this._comboSearchOption);
            this._tabPageEncoders.Controls.Add(this._labelFilterOption);
            this._tabPageEncoders.Controls.Add(this._comboFilterOptions);
            this._tabPageEncoders.Controls.Add(this._labelSearch);
            this._tabPageEncoders.Controls.Add(this._multiSettingsGrid);
            this._tabPageEncoders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._tabPageEncoders.ForeColor = System.Drawing.SystemColors.ControlText;
            this._tabPageEncoders.Location = new System.Drawing.Point(4, 34);
            this._tabPageEncoders.Name = "_tabPageEncoders";
            this._tabPageEncoders.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageEncoders.Size = new System.Drawing.Size(845, 535);
            this._tabPageEncoders.TabIndex = 0;
            this._tabPageEncoders.Text = "Devices";
            // 
            // _devicesHeaderPanel
            // 
            this._devicesHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._devicesHeaderPanel.AutoSize = true;
            this._devicesHeaderPanel.BackColor = System.Drawing.Color.White;
            this._devicesHeaderPanel.Controls.Add(this._labelBulkEdit);
            this._devicesHeaderPanel.Controls.Add(this._filterAllChannelsEncoders);
            this._devicesHeaderPanel.Location = new System.Drawing.Point(-4, 41);
            this._devicesHeaderPanel.Name = "_devicesHeaderPanel";
            this._devicesHeaderPanel.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this._devicesHeaderPanel.Size = new System.Drawing.Size(850, 23);
            this._devicesHeaderPanel.TabIndex = 101;
            // 
            // _labelBulkEdit
            // 
            this._labelBulkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelBulkEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._labelBulkEdit.ForeColor = System.Drawing.Color.Black;
            this._labelBulkEdit.Location = new System.Drawing.Point(659, 0);
            this._labelBulkEdit.Name = "_labelBulkEdit";
            this._labelBulkEdit.Size = new System.Drawing.Size(173, 23);
            this._labelBulkEdit.TabIndex = 0;
            this._labelBulkEdit.Text = "Bulk Edit Devices";
            this._labelBulkEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _filterAllChannelsEncoders
            // 
            this._filterAllChannelsEncoders.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._filterAllChannelsEncoders.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._filterAllChannelsEncoders.LinkColor = System.Drawing.Color.DodgerBlue;
            this._filterAllChannelsEncoders.Location = new System.Drawing.Point(7, 0);
            this._filterAllChannelsEncoders.Name = "_filterAllChannelsEncoders";
            this._filterAllChannelsEncoders.Size = new System.Drawing.Size(96, 23);
            this._filterAllChannelsEncoders.TabIndex = 1;
            this._filterAllChannelsEncoders.TabStop = true;
            this._filterAllChannelsEncoders.Text = "Reset";
            this._filterAllChannelsEncoders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._filterAllChannelsEncoders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._filterAllChannels_LinkClicked);
            // 
            // _buttonCollapseAll
            // 
            this._buttonCollapseAll.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this._buttonCollapseAll.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this._buttonCollapseAll.Image = global::ManagementToolbox.Properties.Resources.ExpandAll_16x16;
            this._buttonCollapseAll.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this._buttonCollapseAll.Location = new System.Drawing.Point(68, 9);
            this._buttonCollapseAll.Menu = this._contextMenu;
            this._buttonCollapseAll.Name = "_buttonCollapseAll";
            this._buttonCollapseAll.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonCollapseAll.Size = new System.Drawing.Size(55, 25);
            this._buttonCollapseAll.TabIndex = 99;
            this._buttonCollapseAll.TabStop = false;
            this._buttonCollapseAll.Text = "...";
            this._buttonCollapseAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._buttonCollapseAll.UseVisualStyleBackColor = true;
            // 
            // _contextMenu
            // 
            this._contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuExpandAll,
            this._menuCollapseAll});
            this._contextMenu.Name = "contextMenu";
            this._contextMenu.Size = new System.Drawing.Size(137, 48);
            // 
            // _menuExpandAll
            // 
            this._menuExpandAll.Name = "_menuExpandAll";
            this._menuExpandAll.Size = new System.Drawing.Size(136, 22);
            this._menuExpandAll.Text = "Expand all";
            this._menuExpandAll.Click += new System.EventHandler(this._menuExpandAll_Click);
            // 
            // _menuCollapseAll
            // 
            this._menuCollapseAll.Name = "_menuCollapseAll";
            this._menuCollapseAll.Size = new System.Drawing.Size(136, 22);
            this._menuCollapseAll.Text = "Collapse all";
            this._menuCollapseAll.Click += new System.EventHandler(this._menuCollapseAll_Click);
            // 
            // _buttonToggleHidden
            // 
            this._buttonToggleHidden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonToggleHidden.BackColor = System.Drawing.Color.White;
            this._buttonToggleHidden.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonToggleHidden.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHidden.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonToggleHidden.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this._buttonToggleHidden.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonToggleHidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._buttonToggleHidden.ForeColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHidden.Location = new System.Drawing.Point(719, 10);
            this._buttonToggleHidden.Name = "_buttonToggleHidden";
            this._buttonToggleHidden.Size = new System.Drawing.Size(110, 23);
            this._buttonToggleHidden.TabIndex = 92;
            this._buttonToggleHidden.TabStop = false;
            this._buttonToggleHidden.Text = "Show Hidden";
            this._buttonToggleHidden.UseVisualStyleBackColor = false;
            this._buttonToggleHidden.Click += new System.EventHandler(this._buttonHideDevicesList_Click);
            // 
            // _buttonExpandAll
            // 
            this._buttonExpandAll.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this._buttonExpandAll.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonExpandAll.Location = new System.Drawing.Point(7, 9);
            this._buttonExpandAll.Menu = this._contextMenuExpandAll;
            this._buttonExpandAll.Name = "_buttonExpandAll";
            this._buttonExpandAll.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonExpandAll.Size = new System.Drawing.Size(55, 25);
            this._buttonExpandAll.TabIndex = 12;
            this._buttonExpandAll.Text = "Edit";
            this._buttonExpandAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonExpandAll.UseVisualStyleBackColor = true;
            // 
            // _contextMenuExpandAll
            // 
            this._contextMenuExpandAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemExpandAll,
            this._menuColapseAll});
            this._contextMenuExpandAll.Name = "_contextMenuExpandAll";
            this._contextMenuExpandAll.Size = new System.Drawing.Size(123, 48);
            // 
            // _menuItemExpandAll
            // 
            this._menuItemExpandAll.Name = "_menuItemExpandAll";
            this._menuItemExpandAll.Size = new System.Drawing.Size(122, 22);
            this._menuItemExpandAll.Text = "Expand all";
            this._menuItemExpandAll.Click += new System.EventHandler(this._menuItemExpandAll_Click);
            // 
            // _menuColapseAll
            // 
            this._menuColapseAll.Name = "_menuColapseAll";
            this._menuColapseAll.Size = new System.Drawing.Size(122, 22);
            this._menuColapseAll.Text = "Collapse all";
            this._menuColapseAll.Click += new System.EventHandler(this._menuColapseAll_Click);
            // 
            // _comboSearchOption
            // 
            this._comboSearchOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboSearchOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboSearchOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboSearchOption.FormattingEnabled = true;
            this._comboSearchOption.Location = new System.Drawing.Point(568, 10);
            this._comboSearchOption.Name = "_comboSearchOption";
            this._comboSearchOption.Size = new System.Drawing.Size(145, 23);
            this._comboSearchOption.TabIndex = 10;
            // 
            // _labelFilterOption
            // 
            this._labelFilterOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelFilterOption.AutoSize = true;
            this._labelFilterOption.Location = new System.Drawing.Point(517, 12);
            this._labelFilterOption.Name = "_labelFilterOption";
            this._labelFilterOption.Size = new System.Drawing.Size(45, 17);
            this._labelFilterOption.TabIndex = 9;
            this._labelFilterOption.Text = "Devices";
            // 
            // _comboFilterOptions
            // 
            this._comboFilterOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboFilterOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboFilterOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboFilterOptions.FormattingEnabled = true;
            this._comboFilterOptions.Location = new System.Drawing.Point(364, 10);
            this._comboFilterOptions.Name = "_comboFilterOptions";
            this._comboFilterOptions.Size = new System.Drawing.Size(144, 23);
            this._comboFilterOptions.TabIndex = 8;
            // 
            // _labelSearch
            // 
            this._labelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelSearch.AutoSize = true;
            this._labelSearch.Location = new System.Drawing.Point(271, 12);
            this._labelSearch.Name = "_labelSearch";
            this._labelSearch.Size = new System.Drawing.Size(87, 17);
            this._labelSearch.TabIndex = 7;
            this._labelSearch.Text = "Search Option:";
            // 
            // _multiSettingsGrid
            // 
            this._multiSettingsGrid.AllowUserToAddRows = false;
            this._multiSettingsGrid.AllowUserToDeleteRows = false;
            this._multiSettingsGrid.AllowUserToResizeRows = false;
            this._multiSettingsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._multiSettingsGrid.BackgroundColor = System.Drawing.Color.White;
            this._multiSettingsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._multiSettingsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._multiSettingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._multiSettingsGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this._multiSettingsGrid.GridColor = System.Drawing.Color.AliceBlue;
            this._multiSettingsGrid.Location = new System.Drawing.Point(0, 70);
            this._multiSettingsGrid.MultiSelect = false;
            this._multiSettingsGrid.Name = "_multiSettingsGrid";
            this._multiSettingsGrid.ReadOnly = true;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._multiSettingsGrid.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this._multiSettingsGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._multiSettingsGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._multiSettingsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._multiSettingsGrid.ShowCellErrors = false;
            this._multiSettingsGrid.ShowCellToolTips = false;
            this._multiSettingsGrid.ShowEditingIcon = false;
            this._multiSettingsGrid.ShowRowErrors = false;
            this._multiSettingsGrid.Size = new System.Drawing.Size(849, 467);
            this._multiSettingsGrid.TabIndex = 5;
            this._multiSettingsGrid.TabStop = false;
            // 
            // _tabPageCameraStreams
            // 
            this._tabPageCameraStreams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._tabPageCameraStreams.Controls.Add(this._streamHeaderPanel);
            this._tabPageCameraStreams.Controls.Add(this._streamFlow);
            this._tabPageCameraStreams.Controls.Add(this._buttonToggleHiddenStreams);
            this._tabPageCameraStreams.Controls.Add(this._buttonCollapseAllStream);
            this._tabPageCameraStreams.Controls.Add(this._buttonExpandAllStreams);
            this._tabPageCameraStreams.Controls.Add(this._cameraStreamGrid);
            this._tabPageCameraStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._tabPageCameraStreams.Location = new System.Drawing.Point(4, 34);
            this._tabPageCameraStreams.Name = "_tabPageCameraStreams";
            this._tabPageCameraStreams.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageCameraStreams.Size = new System.Drawing.Size(845, 535);
            this._tabPageCameraStreams.TabIndex = 2;
            this._tabPageCameraStreams.Text = "Camera Streams";
            // 
            // _streamHeaderPanel
            // 
            this._streamHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._streamHeaderPanel.BackColor = System.Drawing.Color.White;
            this._streamHeaderPanel.Controls.Add(this._filterAllChannelsCameras);
            this._streamHeaderPanel.Controls.Add(this._labelStreamBulkEdit);
            this._streamHeaderPanel.Location = new System.Drawing.Point(-4, 41);
            this._streamHeaderPanel.Name = "_streamHeaderPanel";
            this._streamHeaderPanel.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this._streamHeaderPanel.Size = new System.Drawing.Size(850, 23);
            this._streamHeaderPanel.TabIndex = 102;
            // 
            // _filterAllChannelsCameras
            // 
            this._filterAllChannelsCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._filterAllChannelsCameras.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._filterAllChannelsCameras.LinkColor = System.Drawing.Color.DodgerBlue;
            this._filterAllChannelsCameras.Location = new System.Drawing.Point(7, 0);
            this._filterAllChannelsCameras.Name = "_filterAllChannelsCameras";
            this._filterAllChannelsCameras.Size = new System.Drawing.Size(96, 23);
            this._filterAllChannelsCameras.TabIndex = 2;
            this._filterAllChannelsCameras.TabStop = true;
            this._filterAllChannelsCameras.Text = "Reset";
            this._filterAllChannelsCameras.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._filterAllChannelsCameras.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._filterAllChannels_LinkClicked);
            // 
            // _labelStreamBulkEdit
            // 
            this._labelStreamBulkEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelStreamBulkEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._labelStreamBulkEdit.ForeColor = System.Drawing.Color.Black;
            this._labelStreamBulkEdit.Location = new System.Drawing.Point(659, 0);
            this._labelStreamBulkEdit.Name = "_labelStreamBulkEdit";
            this._labelStreamBulkEdit.Size = new System.Drawing.Size(173, 23);
            this._labelStreamBulkEdit.TabIndex = 0;
            this._labelStreamBulkEdit.Text = "Bulk Edit Devices";
            this._labelStreamBulkEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _streamFlow
            // 
            this._streamFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._streamFlow.Controls.Add(this._textBoxStreamFilter);
            this._streamFlow.Controls.Add(this._comboFilterOptionsStreams);
            this._streamFlow.Controls.Add(this._labelFilterOptionStrean);
            this._streamFlow.Controls.Add(this._comboRestream);
            this._streamFlow.Controls.Add(this._labelRestream);
            this._streamFlow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._streamFlow.Location = new System.Drawing.Point(227, -5);
            this._streamFlow.Name = "_streamFlow";
            this._streamFlow.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this._streamFlow.Size = new System.Drawing.Size(489, 57);
            this._streamFlow.TabIndex = 100;
            // 
            // _textBoxStreamFilter
            // 
            this._textBoxStreamFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._textBoxStreamFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._textBoxStreamFilter.Location = new System.Drawing.Point(413, 15);
            this._textBoxStreamFilter.Name = "_textBoxStreamFilter";
            this._textBoxStreamFilter.Size = new System.Drawing.Size(73, 23);
            this._textBoxStreamFilter.TabIndex = 19;
            this._textBoxStreamFilter.Visible = false;
            this._textBoxStreamFilter.TextChanged += new System.EventHandler(this._textBoxStreamFilter_TextChanged);
            this._textBoxStreamFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._textBoxStreamFilter_KeyPress);
            // 
            // _comboFilterOptionsStreams
            // 
            this._comboFilterOptionsStreams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboFilterOptionsStreams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboFilterOptionsStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboFilterOptionsStreams.FormattingEnabled = true;
            this._comboFilterOptionsStreams.Location = new System.Drawing.Point(283, 15);
            this._comboFilterOptionsStreams.Name = "_comboFilterOptionsStreams";
            this._comboFilterOptionsStreams.Size = new System.Drawing.Size(124, 23);
            this._comboFilterOptionsStreams.TabIndex = 17;
            this._comboFilterOptionsStreams.SelectedIndexChanged += new System.EventHandler(this._comboFilterOptionsStreams_SelectedIndexChanged);
            // 
            // _labelFilterOptionStrean
            // 
            this._labelFilterOptionStrean.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelFilterOptionStrean.Location = new System.Drawing.Point(249, 12);
            this._labelFilterOptionStrean.Name = "_labelFilterOptionStrean";
            this._labelFilterOptionStrean.Size = new System.Drawing.Size(28, 25);
            this._labelFilterOptionStrean.TabIndex = 16;
            this._labelFilterOptionStrean.Text = "Show:";
            this._labelFilterOptionStrean.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _comboRestream
            // 
            this._comboRestream.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboRestream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboRestream.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboRestream.FormattingEnabled = true;
            this._comboRestream.Location = new System.Drawing.Point(99, 15);
            this._comboRestream.Name = "_comboRestream";
            this._comboRestream.Size = new System.Drawing.Size(144, 23);
            this._comboRestream.TabIndex = 15;
            // 
            // _labelRestream
            // 
            this._labelRestream.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelRestream.Location = new System.Drawing.Point(6, 12);
            this._labelRestream.Name = "_labelRestream";
            this._labelRestream.Size = new System.Drawing.Size(87, 25);
            this._labelRestream.TabIndex = 14;
            this._labelRestream.Text = "Search Option:";
            this._labelRestream.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonToggleHiddenStreams
            // 
            this._buttonToggleHiddenStreams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonToggleHiddenStreams.BackColor = System.Drawing.Color.White;
            this._buttonToggleHiddenStreams.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonToggleHiddenStreams.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenStreams.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonToggleHiddenStreams.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this._buttonToggleHiddenStreams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonToggleHiddenStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._buttonToggleHiddenStreams.ForeColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenStreams.Location = new System.Drawing.Point(719, 10);
            this._buttonToggleHiddenStreams.Name = "_buttonToggleHiddenStreams";
            this._buttonToggleHiddenStreams.Size = new System.Drawing.Size(110, 23);
            this._buttonToggleHiddenStreams.TabIndex = 95;
            this._buttonToggleHiddenStreams.TabStop = false;
            this._buttonToggleHiddenStreams.Text = "Show Hidden";
            this._buttonToggleHiddenStreams.UseVisualStyleBackColor = false;
            this._buttonToggleHiddenStreams.Click += new System.EventHandler(this._buttonToggleHiddenStreams_Click);
            // 
            // _buttonCollapseAllStream
            // 
            this._buttonCollapseAllStream.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonCollapseAllStream.Image = global::ManagementToolbox.Properties.Resources.ExpandAll_16x16;
            this._buttonCollapseAllStream.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this._buttonCollapseAllStream.Location = new System.Drawing.Point(68, 9);
            this._buttonCollapseAllStream.Menu = this._contextMenu;
            this._buttonCollapseAllStream.Name = "_buttonCollapseAllStream";
            this._buttonCollapseAllStream.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonCollapseAllStream.Size = new System.Drawing.Size(55, 25);
            this._buttonCollapseAllStream.TabIndex = 99;
            this._buttonCollapseAllStream.Text = "...";
            this._buttonCollapseAllStream.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCollapseAllStream.UseVisualStyleBackColor = true;
            // 
            // _buttonExpandAllStreams
            // 
            this._buttonExpandAllStreams.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonExpandAllStreams.Location = new System.Drawing.Point(7, 9);
            this._buttonExpandAllStreams.Menu = this._contextMenuExpandAll;
            this._buttonExpandAllStreams.Name = "_buttonExpandAllStreams";
            this._buttonExpandAllStreams.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonExpandAllStreams.Size = new System.Drawing.Size(55, 25);
            this._buttonExpandAllStreams.TabIndex = 92;
            this._buttonExpandAllStreams.Text = "Edit";
            this._buttonExpandAllStreams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonExpandAllStreams.UseVisualStyleBackColor = true;
            // 
            // _cameraStreamGrid
            // 
            this._cameraStreamGrid.AllowUserToAddRows = false;
            this._cameraStreamGrid.AllowUserToDeleteRows = false;
            this._cameraStreamGrid.AllowUserToResizeRows = false;
            this._cameraStreamGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cameraStreamGrid.BackgroundColor = System.Drawing.Color.White;
            this._cameraStreamGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._cameraStreamGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._cameraStreamGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._cameraStreamGrid.DefaultCellStyle = dataGridViewCellStyle5;
            this._cameraStreamGrid.GridColor = System.Drawing.Color.AliceBlue;
            this._cameraStreamGrid.Location = new System.Drawing.Point(-2, 70);
            this._cameraStreamGrid.MultiSelect = false;
            this._cameraStreamGrid.Name = "_cameraStreamGrid";
            this._cameraStreamGrid.ReadOnly = true;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._cameraStreamGrid.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this._cameraStreamGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._cameraStreamGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._cameraStreamGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._cameraStreamGrid.ShowCellErrors = false;
            this._cameraStreamGrid.ShowCellToolTips = false;
            this._cameraStreamGrid.ShowEditingIcon = false;
            this._cameraStreamGrid.ShowRowErrors = false;
            this._cameraStreamGrid.Size = new System.Drawing.Size(851, 466);
            this._cameraStreamGrid.TabIndex = 12;
            this._cameraStreamGrid.TabStop = false;
            // 
            // _tabPageCameraSettings
            // 
            this._tabPageCameraSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._tabPageCameraSettings.Controls.Add(this._settingsHeaderPanel);
            this._tabPageCameraSettings.Controls.Add(this._buttonToggleHiddenCamSettings);
            this._tabPageCameraSettings.Controls.Add(this._flowPanelCameraSettings);
            this._tabPageCameraSettings.Controls.Add(this._buttonCollapseAllCams);
            this._tabPageCameraSettings.Controls.Add(this._buttonExpandAllCamSettings);
            this._tabPageCameraSettings.Controls.Add(this._camSettingsGrid);
            this._tabPageCameraSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._tabPageCameraSettings.Location = new System.Drawing.Point(4, 34);
            this._tabPageCameraSettings.Name = "_tabPageCameraSettings";
            this._tabPageCameraSettings.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageCameraSettings.Size = new System.Drawing.Size(845, 535);
            this._tabPageCameraSettings.TabIndex = 1;
            this._tabPageCameraSettings.Text = "IP Settings";
            // 
            // _settingsHeaderPanel
            // 
            this._settingsHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._settingsHeaderPanel.BackColor = System.Drawing.Color.White;
            this._settingsHeaderPanel.Controls.Add(this._filterAllChannelsCams);
            this._settingsHeaderPanel.Controls.Add(this._labelBulkEditCamSettings);
            this._settingsHeaderPanel.Location = new System.Drawing.Point(-4, 41);
            this._settingsHeaderPanel.Name = "_settingsHeaderPanel";
            this._settingsHeaderPanel.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this._settingsHeaderPanel.Size = new System.Drawing.Size(850, 23);
            this._settingsHeaderPanel.TabIndex = 103;
            // 
            // _filterAllChannelsCams
            // 
            this._filterAllChannelsCams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._filterAllChannelsCams.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._filterAllChannelsCams.LinkColor = System.Drawing.Color.DodgerBlue;
            this._filterAllChannelsCams.Location = new System.Drawing.Point(7, 0);
            this._filterAllChannelsCams.Name = "_filterAllChannelsCams";
            this._filterAllChannelsCams.Size = new System.Drawing.Size(96, 23);
            this._filterAllChannelsCams.TabIndex = 3;
            this._filterAllChannelsCams.TabStop = true;
            this._filterAllChannelsCams.Text = "Reset";
            this._filterAllChannelsCams.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._filterAllChannelsCams.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._filterAllChannels_LinkClicked);
            // 
            // _labelBulkEditCamSettings
            // 
            this._labelBulkEditCamSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelBulkEditCamSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._labelBulkEditCamSettings.ForeColor = System.Drawing.Color.Black;
            this._labelBulkEditCamSettings.Location = new System.Drawing.Point(659, 0);
            this._labelBulkEditCamSettings.Name = "_labelBulkEditCamSettings";
            this._labelBulkEditCamSettings.Size = new System.Drawing.Size(173, 23);
            this._labelBulkEditCamSettings.TabIndex = 0;
            this._labelBulkEditCamSettings.Text = "Bulk Edit Devices";
            this._labelBulkEditCamSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonToggleHiddenCamSettings
            // 
            this._buttonToggleHiddenCamSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonToggleHiddenCamSettings.BackColor = System.Drawing.Color.White;
            this._buttonToggleHiddenCamSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonToggleHiddenCamSettings.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenCamSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonToggleHiddenCamSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this._buttonToggleHiddenCamSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonToggleHiddenCamSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._buttonToggleHiddenCamSettings.ForeColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenCamSettings.Location = new System.Drawing.Point(719, 10);
            this._buttonToggleHiddenCamSettings.Name = "_buttonToggleHiddenCamSettings";
            this._buttonToggleHiddenCamSettings.Size = new System.Drawing.Size(110, 23);
            this._buttonToggleHiddenCamSettings.TabIndex = 96;
            this._buttonToggleHiddenCamSettings.TabStop = false;
            this._buttonToggleHiddenCamSettings.Text = "Show Hidden";
            this._buttonToggleHiddenCamSettings.UseVisualStyleBackColor = false;
            this._buttonToggleHiddenCamSettings.Click += new System.EventHandler(this._buttonToggleHiddenCamSettings_Click);
            // 
            // _flowPanelCameraSettings
            // 
            this._flowPanelCameraSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._flowPanelCameraSettings.Controls.Add(this._cameraSettingsFilterPanel);
            this._flowPanelCameraSettings.Controls.Add(this._comboFilterOption);
            this._flowPanelCameraSettings.Controls.Add(this._labelFilterCamSettings);
            this._flowPanelCameraSettings.Controls.Add(this._comboChangeIPType);
            this._flowPanelCameraSettings.Controls.Add(this._labelChangeIPType);
            this._flowPanelCameraSettings.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._flowPanelCameraSettings.Location = new System.Drawing.Point(124, -5);
            this._flowPanelCameraSettings.Name = "_flowPanelCameraSettings";
            this._flowPanelCameraSettings.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this._flowPanelCameraSettings.Size = new System.Drawing.Size(590, 57);
            this._flowPanelCameraSettings.TabIndex = 104;
            this._flowPanelCameraSettings.WrapContents = false;
            // 
            // _cameraSettingsFilterPanel
            // 
            this._cameraSettingsFilterPanel.Controls.Add(this._numericFps);
            this._cameraSettingsFilterPanel.Controls.Add(this._lblFps);
            this._cameraSettingsFilterPanel.Controls.Add(this._lblKbps);
            this._cameraSettingsFilterPanel.Controls.Add(this._numericKbps);
            this._cameraSettingsFilterPanel.Location = new System.Drawing.Point(409, 12);
            this._cameraSettingsFilterPanel.Margin = new System.Windows.Forms.Padding(0);
            this._cameraSettingsFilterPanel.Name = "_cameraSettingsFilterPanel";
            this._cameraSettingsFilterPanel.Size = new System.Drawing.Size(181, 35);
            this._cameraSettingsFilterPanel.TabIndex = 22;
            this._cameraSettingsFilterPanel.Visible = false;
            // 
            // _numericFps
            // 
            this._numericFps.Location = new System.Drawing.Point(116, 3);
            this._numericFps.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this._numericFps.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numericFps.Name = "_numericFps";
            this._numericFps.Size = new System.Drawing.Size(57, 25);
            this._numericFps.TabIndex = 19;
            this._numericFps.Value = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            // 
            // _lblFps
            // 
            this._lblFps.Location = new System.Drawing.Point(2, 0);
            this._lblFps.Name = "_lblFps";
            this._lblFps.Size = new System.Drawing.Size(23, 25);
            this._lblFps.TabIndex = 20;
            this._lblFps.Text = "Fps:";
            this._lblFps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _lblKbps
            // 
            this._lblKbps.Location = new System.Drawing.Point(92, 0);
            this._lblKbps.Name = "_lblKbps";
            this._lblKbps.Size = new System.Drawing.Size(20, 25);
            this._lblKbps.TabIndex = 21;
            this._lblKbps.Text = "Kb";
            this._lblKbps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _numericKbps
            // 
            this._numericKbps.Location = new System.Drawing.Point(29, 3);
            this._numericKbps.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this._numericKbps.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this._numericKbps.Name = "_numericKbps";
            this._numericKbps.Size = new System.Drawing.Size(57, 25);
            this._numericKbps.TabIndex = 18;
            this._numericKbps.Value = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            // 
            // _comboFilterOption
            // 
            this._comboFilterOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboFilterOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboFilterOption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboFilterOption.FormattingEnabled = true;
            this._comboFilterOption.Location = new System.Drawing.Point(302, 15);
            this._comboFilterOption.Name = "_comboFilterOption";
            this._comboFilterOption.Size = new System.Drawing.Size(104, 23);
            this._comboFilterOption.TabIndex = 17;
            // 
            // _labelFilterCamSettings
            // 
            this._labelFilterCamSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelFilterCamSettings.Location = new System.Drawing.Point(227, 12);
            this._labelFilterCamSettings.Name = "_labelFilterCamSettings";
            this._labelFilterCamSettings.Size = new System.Drawing.Size(69, 25);
            this._labelFilterCamSettings.TabIndex = 16;
            this._labelFilterCamSettings.Text = "IP Settings";
            this._labelFilterCamSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _comboChangeIPType
            // 
            this._comboChangeIPType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboChangeIPType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboChangeIPType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboChangeIPType.FormattingEnabled = true;
            this._comboChangeIPType.Location = new System.Drawing.Point(98, 15);
            this._comboChangeIPType.Name = "_comboChangeIPType";
            this._comboChangeIPType.Size = new System.Drawing.Size(123, 23);
            this._comboChangeIPType.TabIndex = 15;
            // 
            // _labelChangeIPType
            // 
            this._labelChangeIPType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelChangeIPType.Location = new System.Drawing.Point(5, 12);
            this._labelChangeIPType.Name = "_labelChangeIPType";
            this._labelChangeIPType.Size = new System.Drawing.Size(87, 25);
            this._labelChangeIPType.TabIndex = 14;
            this._labelChangeIPType.Text = "Search Option:";
            this._labelChangeIPType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _buttonCollapseAllCams
            // 
            this._buttonCollapseAllCams.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonCollapseAllCams.Image = global::ManagementToolbox.Properties.Resources.ExpandAll_16x16;
            this._buttonCollapseAllCams.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this._buttonCollapseAllCams.Location = new System.Drawing.Point(68, 9);
            this._buttonCollapseAllCams.Menu = this._contextMenu;
            this._buttonCollapseAllCams.Name = "_buttonCollapseAllCams";
            this._buttonCollapseAllCams.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonCollapseAllCams.Size = new System.Drawing.Size(55, 25);
            this._buttonCollapseAllCams.TabIndex = 99;
            this._buttonCollapseAllCams.Text = "...";
            this._buttonCollapseAllCams.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCollapseAllCams.UseVisualStyleBackColor = true;
            // 
            // _buttonExpandAllCamSettings
            // 
            this._buttonExpandAllCamSettings.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonExpandAllCamSettings.Location = new System.Drawing.Point(7, 9);
            this._buttonExpandAllCamSettings.Menu = this._contextMenuExpandAll;
            this._buttonExpandAllCamSettings.Name = "_buttonExpandAllCamSettings";
            this._buttonExpandAllCamSettings.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonExpandAllCamSettings.Size = new System.Drawing.Size(55, 25);
            this._buttonExpandAllCamSettings.TabIndex = 92;
            this._buttonExpandAllCamSettings.Text = "Edit";
            this._buttonExpandAllCamSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonExpandAllCamSettings.UseVisualStyleBackColor = true;
            // 
            // _camSettingsGrid
            // 
            this._camSettingsGrid.AllowUserToAddRows = false;
            this._camSettingsGrid.AllowUserToDeleteRows = false;
            this._camSettingsGrid.AllowUserToResizeRows = false;
            this._camSettingsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._camSettingsGrid.BackgroundColor = System.Drawing.Color.White;
            this._camSettingsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._camSettingsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._camSettingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._camSettingsGrid.DefaultCellStyle = dataGridViewCellStyle7;
            this._camSettingsGrid.GridColor = System.Drawing.Color.AliceBlue;
            this._camSettingsGrid.Location = new System.Drawing.Point(-3, 70);
            this._camSettingsGrid.MultiSelect = false;
            this._camSettingsGrid.Name = "_camSettingsGrid";
            this._camSettingsGrid.ReadOnly = true;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._camSettingsGrid.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this._camSettingsGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._camSettingsGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._camSettingsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._camSettingsGrid.ShowCellErrors = false;
            this._camSettingsGrid.ShowCellToolTips = false;
            this._camSettingsGrid.ShowEditingIcon = false;
            this._camSettingsGrid.ShowRowErrors = false;
            this._camSettingsGrid.Size = new System.Drawing.Size(852, 466);
            this._camSettingsGrid.TabIndex = 12;
            this._camSettingsGrid.TabStop = false;
            // 
            // _tabPageMetadataStreams
            // 
            this._tabPageMetadataStreams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._tabPageMetadataStreams.Controls.Add(this._metadataHeaderPanel);
            this._tabPageMetadataStreams.Controls.Add(this._buttonToggleHiddenMetadata);
            this._tabPageMetadataStreams.Controls.Add(this._comboMetadataFilterOptions);
            this._tabPageMetadataStreams.Controls.Add(this._labelFilterMetadataOptions);
            this._tabPageMetadataStreams.Controls.Add(this._comboLinkTo);
            this._tabPageMetadataStreams.Controls.Add(this._labelLinkTo);
            this._tabPageMetadataStreams.Controls.Add(this._buttonCollapseAllMetadata);
            this._tabPageMetadataStreams.Controls.Add(this._buttonExpandAllMetadata);
            this._tabPageMetadataStreams.Controls.Add(this._metaDataGrid);
            this._tabPageMetadataStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this._tabPageMetadataStreams.Location = new System.Drawing.Point(4, 34);
            this._tabPageMetadataStreams.Name = "_tabPageMetadataStreams";
            this._tabPageMetadataStreams.Size = new System.Drawing.Size(845, 535);
            this._tabPageMetadataStreams.TabIndex = 3;
            this._tabPageMetadataStreams.Text = "Metadata Streams";
            // 
            // _metadataHeaderPanel
            // 
            this._metadataHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._metadataHeaderPanel.BackColor = System.Drawing.Color.White;
            this._metadataHeaderPanel.Controls.Add(this._filterAllChannelMetadata);
            this._metadataHeaderPanel.Controls.Add(this._labelBulkEditMetaData);
            this._metadataHeaderPanel.Location = new System.Drawing.Point(-4, 41);
            this._metadataHeaderPanel.Name = "_metadataHeaderPanel";
            this._metadataHeaderPanel.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this._metadataHeaderPanel.Size = new System.Drawing.Size(850, 23);
            this._metadataHeaderPanel.TabIndex = 104;
            // 
            // _filterAllChannelMetadata
            // 
            this._filterAllChannelMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._filterAllChannelMetadata.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._filterAllChannelMetadata.LinkColor = System.Drawing.Color.DodgerBlue;
            this._filterAllChannelMetadata.Location = new System.Drawing.Point(7, 0);
            this._filterAllChannelMetadata.Name = "_filterAllChannelMetadata";
            this._filterAllChannelMetadata.Size = new System.Drawing.Size(96, 23);
            this._filterAllChannelMetadata.TabIndex = 4;
            this._filterAllChannelMetadata.TabStop = true;
            this._filterAllChannelMetadata.Text = "Reset";
            this._filterAllChannelMetadata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._filterAllChannelMetadata.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._filterAllChannels_LinkClicked);
            // 
            // _labelBulkEditMetaData
            // 
            this._labelBulkEditMetaData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelBulkEditMetaData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._labelBulkEditMetaData.ForeColor = System.Drawing.Color.Black;
            this._labelBulkEditMetaData.Location = new System.Drawing.Point(659, 0);
            this._labelBulkEditMetaData.Name = "_labelBulkEditMetaData";
            this._labelBulkEditMetaData.Size = new System.Drawing.Size(173, 23);
            this._labelBulkEditMetaData.TabIndex = 0;
            this._labelBulkEditMetaData.Text = "Bulk Edit Devices";
            this._labelBulkEditMetaData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _buttonToggleHiddenMetadata
            // 
            this._buttonToggleHiddenMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonToggleHiddenMetadata.BackColor = System.Drawing.Color.White;
            this._buttonToggleHiddenMetadata.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonToggleHiddenMetadata.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenMetadata.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this._buttonToggleHiddenMetadata.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this._buttonToggleHiddenMetadata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._buttonToggleHiddenMetadata.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._buttonToggleHiddenMetadata.ForeColor = System.Drawing.Color.DodgerBlue;
            this._buttonToggleHiddenMetadata.Location = new System.Drawing.Point(719, 10);
            this._buttonToggleHiddenMetadata.Name = "_buttonToggleHiddenMetadata";
            this._buttonToggleHiddenMetadata.Size = new System.Drawing.Size(110, 23);
            this._buttonToggleHiddenMetadata.TabIndex = 97;
            this._buttonToggleHiddenMetadata.TabStop = false;
            this._buttonToggleHiddenMetadata.Text = "Show Hidden";
            this._buttonToggleHiddenMetadata.UseVisualStyleBackColor = false;
            this._buttonToggleHiddenMetadata.Click += new System.EventHandler(this._buttonToggleHiddenMetadata_Click);
            // 
            // _comboMetadataFilterOptions
            // 
            this._comboMetadataFilterOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboMetadataFilterOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboMetadataFilterOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboMetadataFilterOptions.FormattingEnabled = true;
            this._comboMetadataFilterOptions.Location = new System.Drawing.Point(531, 10);
            this._comboMetadataFilterOptions.Name = "_comboMetadataFilterOptions";
            this._comboMetadataFilterOptions.Size = new System.Drawing.Size(182, 23);
            this._comboMetadataFilterOptions.TabIndex = 17;
            // 
            // _labelFilterMetadataOptions
            // 
            this._labelFilterMetadataOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelFilterMetadataOptions.AutoSize = true;
            this._labelFilterMetadataOptions.Location = new System.Drawing.Point(419, 12);
            this._labelFilterMetadataOptions.Name = "_labelFilterMetadataOptions";
            this._labelFilterMetadataOptions.Size = new System.Drawing.Size(106, 17);
            this._labelFilterMetadataOptions.TabIndex = 16;
            this._labelFilterMetadataOptions.Text = "Metadata Streams";
            // 
            // _comboLinkTo
            // 
            this._comboLinkTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._comboLinkTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboLinkTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._comboLinkTo.FormattingEnabled = true;
            this._comboLinkTo.Location = new System.Drawing.Point(269, 10);
            this._comboLinkTo.Name = "_comboLinkTo";
            this._comboLinkTo.Size = new System.Drawing.Size(144, 23);
            this._comboLinkTo.TabIndex = 15;
            // 
            // _labelLinkTo
            // 
            this._labelLinkTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._labelLinkTo.AutoSize = true;
            this._labelLinkTo.Location = new System.Drawing.Point(176, 12);
            this._labelLinkTo.Name = "_labelLinkTo";
            this._labelLinkTo.Size = new System.Drawing.Size(87, 17);
            this._labelLinkTo.TabIndex = 14;
            this._labelLinkTo.Text = "Search Option:";
            // 
            // _buttonCollapseAllMetadata
            // 
            this._buttonCollapseAllMetadata.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonCollapseAllMetadata.Image = global::ManagementToolbox.Properties.Resources.ExpandAll_16x16;
            this._buttonCollapseAllMetadata.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this._buttonCollapseAllMetadata.Location = new System.Drawing.Point(68, 9);
            this._buttonCollapseAllMetadata.Menu = this._contextMenu;
            this._buttonCollapseAllMetadata.Name = "_buttonCollapseAllMetadata";
            this._buttonCollapseAllMetadata.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonCollapseAllMetadata.Size = new System.Drawing.Size(55, 25);
            this._buttonCollapseAllMetadata.TabIndex = 98;
            this._buttonCollapseAllMetadata.Text = "...";
            this._buttonCollapseAllMetadata.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonCollapseAllMetadata.UseVisualStyleBackColor = true;
            // 
            // _buttonExpandAllMetadata
            // 
            this._buttonExpandAllMetadata.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9.75F);
            this._buttonExpandAllMetadata.Location = new System.Drawing.Point(7, 9);
            this._buttonExpandAllMetadata.Menu = this._contextMenuExpandAll;
            this._buttonExpandAllMetadata.Name = "_buttonExpandAllMetadata";
            this._buttonExpandAllMetadata.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this._buttonExpandAllMetadata.Size = new System.Drawing.Size(55, 25);
            this._buttonExpandAllMetadata.TabIndex = 92;
            this._buttonExpandAllMetadata.Text = "Edit";
            this._buttonExpandAllMetadata.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._buttonExpandAllMetadata.UseVisualStyleBackColor = true;
            // 
            // _metaDataGrid
            // 
            this._metaDataGrid.AllowUserToAddRows = false;
            this._metaDataGrid.AllowUserToDeleteRows = false;
            this._metaDataGrid.AllowUserToResizeRows = false;
            this._metaDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._metaDataGrid.BackgroundColor = System.Drawing.Color.White;
            this._metaDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._metaDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._metaDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._metaDataGrid.DefaultCellStyle = dataGridViewCellStyle9;
            this._metaDataGrid.GridColor = System.Drawing.Color.AliceBlue;
            this._metaDataGrid.Location = new System.Drawing.Point(-3, 70);
            this._metaDataGrid.MultiSelect = false;
            this._metaDataGrid.Name = "_metaDataGrid";
            this._metaDataGrid.ReadOnly = true;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._metaDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this._metaDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._metaDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this._metaDataGrid.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this._metaDataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.AliceBlue;
            this._metaDataGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this._metaDataGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this._metaDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._metaDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._metaDataGrid.ShowCellErrors = false;
            this._metaDataGrid.ShowCellToolTips = false;
            this._metaDataGrid.ShowEditingIcon = false;
            this._metaDataGrid.ShowRowErrors = false;
            this._metaDataGrid.Size = new System.Drawing.Size(848, 466);
            this._metaDataGrid.TabIndex = 12;
            this._metaDataGrid.TabStop = false;
            // 
            // DeviceSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(875, 648);
            this.Controls.Add(this._backgroundPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(825, 550);
            this.Name = "DeviceSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bulk Edit Devices";
            this._backgroundPanel.ResumeLayout(false);
            this._contentPanel.ResumeLayout(false);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dgCameraList)).EndInit();
            this._actionsPanel.ResumeLayout(false);
            this._tabList.ResumeLayout(false);
            this._tabPageEncoders.ResumeLayout(false);
            this._tabPageEncoders.PerformLayout();
            this._devicesHeaderPanel.ResumeLayout(false);
            this._contextMenu.ResumeLayout(false);
            this._contextMenuExpandAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._multiSettingsGrid)).EndInit();
            this._tabPageCameraStreams.ResumeLayout(false);
            this._streamHeaderPanel.ResumeLayout(false);
            this._streamFlow.ResumeLayout(false);
            this._streamFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cameraStreamGrid)).EndInit();
            this._tabPageCameraSettings.ResumeLayout(false);
            this._settingsHeaderPanel.ResumeLayout(false);
            this._flowPanelCameraSettings.ResumeLayout(false);
            this._cameraSettingsFilterPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numericFps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numericKbps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._camSettingsGrid)).EndInit();
            this._tabPageMetadataStreams.ResumeLayout(false);
            this._tabPageMetadataStreams.PerformLayout();
            this._metadataHeaderPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._metaDataGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
