namespace ManagementToolbox.Controls.Analytics
{
    partial class CameraStorage
    {
        #region Component Designer generated code

        /// <summary>
        /// Title and toolbar (top count, server, sort, offline filter) over the list of camera
        /// entries. The list loads when the control first shows, so its site must be given before.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.office2013LightTheme = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.titleLabel = new Telerik.WinControls.UI.RadLabel();
            this.statusLabelServers = new Telerik.WinControls.UI.RadLabel();
            this.loadCountLabel = new Telerik.WinControls.UI.RadLabel();
            this.loadCountToolStripComboBox = new Telerik.WinControls.UI.RadDropDownList();
            this.serverLabel = new Telerik.WinControls.UI.RadLabel();
            this.serverListToolStripComboBox = new Telerik.WinControls.UI.RadDropDownList();
            this.sortLabel = new Telerik.WinControls.UI.RadLabel();
            this.sortPictureBox = new System.Windows.Forms.PictureBox();
            this.ignoreOfflineAndDisabledDevicesCheckBox = new Telerik.WinControls.UI.RadCheckBox();
            this.ignoreOfflineLabel = new Telerik.WinControls.UI.RadLabel();
            this.mainPanel = new Telerik.WinControls.UI.RadPanel();
            this.cameraStorageFlowLayoutPanel = new System.Windows.Forms.Panel();
            this.dateLabel = new Telerik.WinControls.UI.RadLabel();
            this.loadingPictureBox = new System.Windows.Forms.PictureBox();
            this.toolbarPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sortPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Controls.Add(this.titleLabel);
            this.toolbarPanel.Controls.Add(this.statusLabelServers);
            this.toolbarPanel.Controls.Add(this.loadCountLabel);
            this.toolbarPanel.Controls.Add(this.loadCountToolStripComboBox);
            this.toolbarPanel.Controls.Add(this.serverLabel);
            this.toolbarPanel.Controls.Add(this.serverListToolStripComboBox);
            this.toolbarPanel.Controls.Add(this.sortLabel);
            this.toolbarPanel.Controls.Add(this.sortPictureBox);
            this.toolbarPanel.Controls.Add(this.ignoreOfflineAndDisabledDevicesCheckBox);
            this.toolbarPanel.Controls.Add(this.ignoreOfflineLabel);
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbarPanel.Name = "toolbarPanel";
            this.toolbarPanel.Size = new System.Drawing.Size(520, 62);
            this.toolbarPanel.TabIndex = 0;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = false;
            this.titleLabel.Font = new System.Drawing.Font("Segoe UI Light", 15.75F);
            this.titleLabel.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.titleLabel.Location = new System.Drawing.Point(3, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(300, 30);
            this.titleLabel.Text = "Camera Storage";
            // 
            // statusLabelServers
            // 
            this.statusLabelServers.ForeColor = System.Drawing.Color.IndianRed;
            this.statusLabelServers.Location = new System.Drawing.Point(305, 8);
            this.statusLabelServers.Name = "statusLabelServers";
            this.statusLabelServers.Visible = false;
            // 
            // loadCountLabel
            // 
            this.loadCountLabel.Location = new System.Drawing.Point(5, 38);
            this.loadCountLabel.Name = "loadCountLabel";
            this.loadCountLabel.Text = "Top";
            // 
            // loadCountToolStripComboBox
            // 
            this.loadCountToolStripComboBox.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.loadCountToolStripComboBox.Location = new System.Drawing.Point(35, 35);
            this.loadCountToolStripComboBox.Name = "loadCountToolStripComboBox";
            this.loadCountToolStripComboBox.Size = new System.Drawing.Size(55, 22);
            this.loadCountToolStripComboBox.TabIndex = 0;
            this.loadCountToolStripComboBox.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.loadCountToolStripComboBox_SelectedItemChanged);
            // 
            // serverLabel
            // 
            this.serverLabel.Location = new System.Drawing.Point(100, 38);
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Text = "Server";
            // 
            // serverListToolStripComboBox
            // 
            this.serverListToolStripComboBox.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.serverListToolStripComboBox.Location = new System.Drawing.Point(145, 35);
            this.serverListToolStripComboBox.Name = "serverListToolStripComboBox";
            this.serverListToolStripComboBox.Size = new System.Drawing.Size(140, 22);
            this.serverListToolStripComboBox.TabIndex = 1;
            this.serverListToolStripComboBox.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.serverComboBox_SelectedItemChanged);
            // 
            // sortLabel
            // 
            this.sortLabel.Location = new System.Drawing.Point(295, 38);
            this.sortLabel.Name = "sortLabel";
            this.sortLabel.Text = "Sort";
            // 
            // sortPictureBox
            // 
            this.sortPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sortPictureBox.Image = global::ManagementToolbox.Properties.Resources.sort_desc;
            this.sortPictureBox.Location = new System.Drawing.Point(325, 37);
            this.sortPictureBox.Name = "sortPictureBox";
            this.sortPictureBox.Size = new System.Drawing.Size(18, 18);
            this.sortPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sortPictureBox.TabStop = false;
            this.sortPictureBox.Click += new System.EventHandler(this.sortPictureBox_Click);
            // 
            // ignoreOfflineAndDisabledDevicesCheckBox
            // 
            this.ignoreOfflineAndDisabledDevicesCheckBox.Checked = true;
            this.ignoreOfflineAndDisabledDevicesCheckBox.Location = new System.Drawing.Point(355, 37);
            this.ignoreOfflineAndDisabledDevicesCheckBox.Name = "ignoreOfflineAndDisabledDevicesCheckBox";
            this.ignoreOfflineAndDisabledDevicesCheckBox.Size = new System.Drawing.Size(18, 18);
            this.ignoreOfflineAndDisabledDevicesCheckBox.TabIndex = 2;
            this.ignoreOfflineAndDisabledDevicesCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ignoreOfflineAndDisabledDevicesCheckBox_CheckedChanged);
            // 
            // ignoreOfflineLabel
            // 
            this.ignoreOfflineLabel.Location = new System.Drawing.Point(375, 38);
            this.ignoreOfflineLabel.Name = "ignoreOfflineLabel";
            this.ignoreOfflineLabel.Text = "Hide disabled cameras";
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.cameraStorageFlowLayoutPanel);
            this.mainPanel.Controls.Add(this.dateLabel);
            this.mainPanel.Controls.Add(this.loadingPictureBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.TabIndex = 1;
            // 
            // cameraStorageFlowLayoutPanel
            // 
            this.cameraStorageFlowLayoutPanel.AutoScroll = true;
            this.cameraStorageFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cameraStorageFlowLayoutPanel.Name = "cameraStorageFlowLayoutPanel";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = false;
            this.dateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateLabel.ForeColor = System.Drawing.Color.DimGray;
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "No camera storage to show";
            this.dateLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.dateLabel.Visible = false;
            // 
            // loadingPictureBox
            // 
            this.loadingPictureBox.BackColor = System.Drawing.Color.White;
            this.loadingPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingPictureBox.Image = global::ManagementToolbox.Properties.Resources.loading_v3;
            this.loadingPictureBox.Name = "loadingPictureBox";
            this.loadingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.loadingPictureBox.TabStop = false;
            // 
            // CameraStorage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.toolbarPanel);
            this.Name = "CameraStorage";
            this.Size = new System.Drawing.Size(520, 420);
            this.Load += new System.EventHandler(this.dashboardView_ConfigurationChanged);
            this.toolbarPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sortPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadingPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
