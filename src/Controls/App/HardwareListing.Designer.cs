namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// Designer part of the hardware listing for the controls declared in HardwareListing.cs: a
    /// filter bar on top, the site tree with its context menu and counts on the left, the details
    /// pane in the middle and the action column on the right.
    /// </summary>
    partial class HardwareListing
    {
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip6 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip7 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.filterToggleSwitch = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radDropDownList1 = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownList2 = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownList3 = new Telerik.WinControls.UI.RadDropDownList();
            this.searchInput = new ManagementToolbox.Controls.Global.SearchInput();
            this.button1 = new System.Windows.Forms.Button();
            this.dropDownButton1 = new ManagementToolbox.Components.DropDownButton();
            this.dropDownButton2 = new ManagementToolbox.Components.DropDownButton();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.navigationMenuItem1 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem2 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.navigationMenuItem3 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem4 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.navigationMenuItem5 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem6 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.navigationMenuItem7 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem8 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.navigationMenuItem9 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem10 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem11 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem12 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem13 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.navigationMenuItem14 = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.radPanel4 = new Telerik.WinControls.UI.RadPanel();
            this.detailsView = new ManagementToolbox.Controls.App.DetailsView();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.hardwareTreeView = new Telerik.WinControls.UI.RadTreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.treeContextMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.checkAllMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.uncheckAllMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.expandAllMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.collapseAllMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.expandRecordingServerMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.collapseRecordingServerMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.countAllMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radContextMenuManager1 = new Telerik.WinControls.UI.RadContextMenuManager();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.radPanel1.SuspendLayout();
            this.radPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.radPanel3.SuspendLayout();
            this.radPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1 ("More options")
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.toolStripMenuItem1.Text = "Check all cameras";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.CheckAllCameras);
            this.toolStripMenuItem2.Text = "Uncheck all";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.UncheckAllCameras);
            // 
            // contextMenuStrip2 ("Options")
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem3, this.toolStripMenuItem4 });
            this.toolStripMenuItem3.Text = "Show the recording servers";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.ExpandButton_Click);
            this.toolStripMenuItem4.Text = "Collapse all";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.ColapsButton_Click);
            // 
            // radPanel1: filter bar
            // 
            this.radPanel1.BackColor = System.Drawing.Color.White;
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.filterToggleSwitch);
            this.radPanel1.Controls.Add(this.radDropDownList1);
            this.radPanel1.Controls.Add(this.radDropDownList2);
            this.radPanel1.Controls.Add(this.radDropDownList3);
            this.radPanel1.Controls.Add(this.searchInput);
            this.radPanel1.Controls.Add(this.button1);
            this.radPanel1.Controls.Add(this.dropDownButton2);
            this.radPanel1.Controls.Add(this.dropDownButton1);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1280, 44);
            this.radLabel1.Location = new System.Drawing.Point(10, 13);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Filter";
            this.filterToggleSwitch.Location = new System.Drawing.Point(50, 11);
            this.filterToggleSwitch.Name = "filterToggleSwitch";
            this.filterToggleSwitch.Size = new System.Drawing.Size(50, 22);
            this.filterToggleSwitch.ValueChanged += new System.EventHandler(this.FilterToggleSwitch_ValueChanged);
            this.radDropDownList1.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.radDropDownList1.Enabled = false;
            this.radDropDownList1.Location = new System.Drawing.Point(112, 11);
            this.radDropDownList1.Name = "radDropDownList1";
            this.radDropDownList1.Size = new System.Drawing.Size(180, 22);
            this.radDropDownList1.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FilterDropDownList_SelectedIndexChanged);
            this.radDropDownList2.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.radDropDownList2.Enabled = false;
            this.radDropDownList2.Location = new System.Drawing.Point(300, 11);
            this.radDropDownList2.Name = "radDropDownList2";
            this.radDropDownList2.Size = new System.Drawing.Size(140, 22);
            this.radDropDownList2.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FilterDropDownList_SelectedIndexChanged);
            this.radDropDownList3.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.radDropDownList3.Enabled = false;
            this.radDropDownList3.Location = new System.Drawing.Point(448, 11);
            this.radDropDownList3.Name = "radDropDownList3";
            this.radDropDownList3.Size = new System.Drawing.Size(130, 22);
            this.radDropDownList3.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.FilterDropDownList_SelectedIndexChanged);
            this.searchInput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.searchInput.Enabled = false;
            this.searchInput.Location = new System.Drawing.Point(586, 8);
            this.searchInput.Name = "searchInput";
            this.searchInput.Placeholder = "Name, IP address or MAC address";
            this.searchInput.Size = new System.Drawing.Size(414, 28);
            this.searchInput.Click += new System.EventHandler(this.SearchInput_Click);
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Enabled = false;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(1008, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 26);
            this.button1.Text = "Clear filters";
            this.button1.Click += new System.EventHandler(this.ClearPreFilter);
            this.dropDownButton2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dropDownButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropDownButton2.Location = new System.Drawing.Point(1100, 9);
            this.dropDownButton2.Menu = this.contextMenuStrip2;
            this.dropDownButton2.Name = "dropDownButton2";
            this.dropDownButton2.Size = new System.Drawing.Size(80, 26);
            this.dropDownButton2.Text = "Options";
            this.dropDownButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dropDownButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dropDownButton1.Location = new System.Drawing.Point(1186, 9);
            this.dropDownButton1.Menu = this.contextMenuStrip1;
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Size = new System.Drawing.Size(86, 26);
            this.dropDownButton1.Text = "More";
            // 
            // radPanel2: action column
            // 
            this.radPanel2.BackColor = System.Drawing.Color.White;
            this.radPanel2.Controls.Add(this.flowLayoutPanel2);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(215, 676);
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(6);
            this.flowLayoutPanel2.WrapContents = false;
            this.flowLayoutPanel2.Controls.Add(this.label6);
            this.flowLayoutPanel2.Controls.Add(this.label12);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel2.Controls.Add(this.navigationMenuItem14);
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this.label6.Name = "label6";
            this.label6.Text = "Actions";
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Name = "label12";
            this.label12.Text = "Check items in the tree.";
            this.SetUpGroup(this.flowLayoutPanel3, this.label7, "Status", this.navigationMenuItem1, this.navigationMenuItem2);
            this.SetUpAction(this.navigationMenuItem1, "navigationMenuItem1", "Enable", "\uE73E", this.EnableSelected_Click);
            this.SetUpAction(this.navigationMenuItem2, "navigationMenuItem2", "Disable", "\uE711", this.DisableSelected_Click);
            this.SetUpGroup(this.flowLayoutPanel4, this.label8, "Repeated names", this.navigationMenuItem3, this.navigationMenuItem4);
            this.SetUpAction(this.navigationMenuItem3, "navigationMenuItem3", "Rename, enable", "\uE8AC", this.RenameRepeatedSelected_Click);
            this.SetUpAction(this.navigationMenuItem4, "navigationMenuItem4", "Rename, disable", "\uE8AC", this.RenameRepeated_Click);
            this.SetUpGroup(this.flowLayoutPanel5, this.label9, "HTTPS", this.navigationMenuItem5, this.navigationMenuItem6);
            this.SetUpAction(this.navigationMenuItem5, "navigationMenuItem5", "Turn HTTPS on", "\uE72E", this.SetIconHttp_Click);
            this.SetUpAction(this.navigationMenuItem6, "navigationMenuItem6", "Turn HTTPS off", "\uE785", this.ClearIconHttp_Click);
            this.SetUpGroup(this.flowLayoutPanel6, this.label10, "Names and settings", this.navigationMenuItem7, this.navigationMenuItem8);
            this.SetUpAction(this.navigationMenuItem7, "navigationMenuItem7", "Rename", "\uE70F", this.Rename_Click);
            this.SetUpAction(this.navigationMenuItem8, "navigationMenuItem8", "Device settings", "\uE713", this.ResetSettings_Click);
            this.SetUpGroup(this.flowLayoutPanel7, this.label11, "Hardware", this.navigationMenuItem9, this.navigationMenuItem10, this.navigationMenuItem11, this.navigationMenuItem12, this.navigationMenuItem13);
            this.SetUpAction(this.navigationMenuItem9, "navigationMenuItem9", "Add hardware", "\uE710", this.AddHardware_Click);
            this.SetUpAction(this.navigationMenuItem10, "navigationMenuItem10", "Delete hardware", "\uE74D", this.DeleteHardware_Click);
            this.SetUpAction(this.navigationMenuItem11, "navigationMenuItem11", "Import IP changes", "\uE8B5", this.ImportFile_Click);
            this.SetUpAction(this.navigationMenuItem12, "navigationMenuItem12", "Server maintenance", "\uE90F", null);
            this.SetUpAction(this.navigationMenuItem13, "navigationMenuItem13", "Export settings", "\uEDE1", null);
            this.SetUpAction(this.navigationMenuItem14, "navigationMenuItem14", "Refresh", "\uE72C", this.Refresh_Click);
            // 
            // radPanel4: details pane
            // 
            this.radPanel4.Controls.Add(this.detailsView);
            this.radPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanel4.Name = "radPanel4";
            this.radPanel4.Size = new System.Drawing.Size(460, 676);
            this.detailsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsView.Name = "detailsView";
            // 
            // radPanel3: tree and counts
            // 
            this.radPanel3.Controls.Add(this.hardwareTreeView);
            this.radPanel3.Controls.Add(this.flowLayoutPanel1);
            this.radPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel3.Name = "radPanel3";
            this.hardwareTreeView.AutoCheckChildNodes = true;
            this.hardwareTreeView.BackColor = System.Drawing.Color.White;
            this.hardwareTreeView.CheckBoxes = true;
            this.hardwareTreeView.Controls.Add(this.label13);
            this.hardwareTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hardwareTreeView.Name = "hardwareTreeView";
            this.hardwareTreeView.RadContextMenu = this.treeContextMenu;
            this.hardwareTreeView.SelectedNodeChanged += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.HardwareTreeView_SelectedNodeChanged);
            this.hardwareTreeView.NodeCheckedChanged += new Telerik.WinControls.UI.TreeNodeCheckedEventHandler(this.HardwareTreeView_NodeCheckedChanged);
            this.hardwareTreeView.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.HardwareTreeView_NodeMouseClick);
            this.hardwareTreeView.ContextMenuOpening += new Telerik.WinControls.UI.TreeViewContextMenuOpeningEventHandler(this.HardwareTreeView_ContextMenuOpening);
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Gray;
            this.label13.Location = new System.Drawing.Point(20, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Nothing matches the filter.";
            this.label13.Visible = false;
            this.flowLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.radLabel2, this.radLabel3, this.radLabel4, this.radLabel5, this.radLabel6 });
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(600, 26);
            this.radLabel2.Name = "radLabel2";
            this.radLabel3.Name = "radLabel3";
            this.radLabel4.Name = "radLabel4";
            this.radLabel5.Name = "radLabel5";
            this.radLabel6.Name = "radLabel6";
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.checkAllMenuItem,
            this.uncheckAllMenuItem,
            this.radMenuSeparatorItem1,
            this.expandAllMenuItem,
            this.collapseAllMenuItem,
            this.radMenuSeparatorItem2,
            this.expandRecordingServerMenuItem,
            this.collapseRecordingServerMenuItem,
            this.radMenuSeparatorItem3,
            this.countAllMenuItem});
            this.checkAllMenuItem.Text = "Check all cameras";
            this.uncheckAllMenuItem.Text = "Uncheck all";
            this.expandAllMenuItem.Text = "Expand all";
            this.collapseAllMenuItem.Text = "Collapse all";
            this.expandRecordingServerMenuItem.Text = "Expand this recording server";
            this.collapseRecordingServerMenuItem.Text = "Collapse this recording server";
            this.countAllMenuItem.Text = "Count all";
            // 
            // HardwareListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radPanel3);
            this.Controls.Add(this.radPanel4);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.radPanel1);
            this.Name = "HardwareListing";
            this.Size = new System.Drawing.Size(1280, 720);
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.radPanel2.ResumeLayout(false);
            this.radPanel3.ResumeLayout(false);
            this.radPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>A titled group of actions in the action column.</summary>
        private void SetUpGroup(System.Windows.Forms.FlowLayoutPanel group, System.Windows.Forms.Label title, string text, params ManagementToolbox.Controls.Menu.NavigationMenuItem[] items)
        {
            group.AutoSize = true;
            group.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            group.WrapContents = false;
            group.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
            title.AutoSize = true;
            title.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            title.ForeColor = System.Drawing.Color.DimGray;
            title.Text = text;
            group.Controls.Add(title);
            group.Controls.AddRange(items);
        }

        /// <summary>An action of the action column; one without a handler stays hidden.</summary>
        private void SetUpAction(ManagementToolbox.Controls.Menu.NavigationMenuItem item, string name, string text, string icon, System.EventHandler click)
        {
            item.BackColor = System.Drawing.Color.Transparent;
            item.Cursor = System.Windows.Forms.Cursors.Hand;
            item.FontColor = System.Drawing.Color.DodgerBlue;
            item.HoverBackgroundColor = System.Drawing.Color.Transparent;
            item.HoverFontColor = System.Drawing.Color.FromArgb(0, 95, 189);
            item.Icon = icon;
            item.IconColor = System.Drawing.Color.DodgerBlue;
            item.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F);
            item.IconLocation = new System.Drawing.Point(2, 7);
            item.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            item.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            item.MenuText = text;
            item.Name = name;
            item.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            item.SelectedFontColor = System.Drawing.Color.White;
            item.Size = new System.Drawing.Size(195, 28);
            item.TabStop = false;
            item.Visible = click != null;
            if (click != null) item.Click += click;
        }
    }
}
