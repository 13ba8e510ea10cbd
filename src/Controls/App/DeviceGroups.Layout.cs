/*
 * Builds the device group screen: InitializeComponent creates the controls, places them in panels
 * and wires their events to handlers elsewhere in the class. Controls are added tree first and top
 * panel last, so docking gives the top panel, then the hidden blue bar, the top edge, the action
 * column the right edge, and the tree the rest. SetUpMenuItem gives each action-column entry the
 * same look.
 */
namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// Designer part of the device group screen for the controls declared in DeviceGroups.cs:
    /// a top bar (title, search, sort, suspects filter, delete), the group tree with its context
    /// menu, a selection bar and the action column on the right.
    /// </summary>
    partial class DeviceGroups
    {
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadMenuItem ExpandAllToolStripMenuItem;
        private Telerik.WinControls.UI.RadMenuItem CollapseAllToolStripMenuItem;
        private Telerik.WinControls.UI.RadMenuItem AutoGroupsToolStripMenuItem;
        private Telerik.WinControls.UI.RadMenuItem ExportToolStripMenuItem;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent runs; it owns the tooltips and context
            // menu.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout made here is matched by EndInit or ResumeLayout at the
        /// end, so layout runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.generalToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.addMembersToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.editToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.itemMenu = new System.Windows.Forms.ToolTip(this.components);
            this.itemToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.resetToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.subMenu_Navigation = new System.Windows.Forms.ToolTip(this.components);
            this.itemMenu_Navigation = new System.Windows.Forms.ToolTip(this.components);
            this.topPanel = new Telerik.WinControls.UI.RadPanel();
            this.lbl_Title = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Description = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Loading = new Telerik.WinControls.UI.RadLabel();
            this.btn_Sort = new System.Windows.Forms.Button();
            this.ddb_Missed = new ManagementToolbox.Components.DropDownButton();
            this.ddb_Delete = new ManagementToolbox.Components.DropDownButton();
            this.txt_SearchInput = new ManagementToolbox.Controls.Global.SearchInput();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Quantity = new System.Windows.Forms.Label();
            this.lbl_DropError = new System.Windows.Forms.Label();
            this.grp_Navigation = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Task = new Telerik.WinControls.UI.RadLabel();
            this.nmu_Navigation = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.lbl_RemainingSpace = new System.Windows.Forms.Label();
            this.lbl_Divider = new System.Windows.Forms.Label();
            this.nmu_AddGroup = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmu_AddMembers = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.lbl_VerticalDivider1 = new System.Windows.Forms.Label();
            this.nmu_Edit = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.nmu_UndoAll = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this.treeDeviceGroup = new Telerik.WinControls.UI.RadTreeView();
            this.lbl_NoResult = new System.Windows.Forms.Label();
            this.lbl_Error = new System.Windows.Forms.Label();
            this.treeItemMenu = new Telerik.WinControls.UI.RadContextMenu(this.components);
            this.RenameToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.RemoveToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.AddGroupToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.AddMembersToToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.RemoveMembersFromToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.CopyToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.undoAllToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.ExpandAllToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.CollapseAllToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.AutoGroupsToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.ExportToolStripMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDeviceGroup)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.grp_Navigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.White;
            this.topPanel.Controls.Add(this.lbl_Title);
            this.topPanel.Controls.Add(this.lbl_Description);
            this.topPanel.Controls.Add(this.lbl_Loading);
            this.topPanel.Controls.Add(this.btn_Sort);
            this.topPanel.Controls.Add(this.ddb_Missed);
            this.topPanel.Controls.Add(this.ddb_Delete);
            this.topPanel.Controls.Add(this.txt_SearchInput);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1136, 64);
            this.topPanel.TabIndex = 0;
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbl_Title.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Title.Location = new System.Drawing.Point(16, 6);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(300, 24);
            this.lbl_Title.Text = "Device Groups";
            // 
            // lbl_Description
            // 
            this.lbl_Description.ForeColor = System.Drawing.Color.Gray;
            this.lbl_Description.Location = new System.Drawing.Point(16, 36);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(420, 20);
            this.lbl_Description.Text = "Check groups or devices, then pick an action on the right or in the tree\'s menu.";
            // 
            // lbl_Loading
            // 
            this.lbl_Loading.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Loading.Location = new System.Drawing.Point(440, 36);
            this.lbl_Loading.Name = "lbl_Loading";
            this.lbl_Loading.Size = new System.Drawing.Size(200, 20);
            this.lbl_Loading.Text = "Loading device groups...";
            // 
            // btn_Sort
            // 
            this.btn_Sort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Sort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Sort.Location = new System.Drawing.Point(632, 20);
            this.btn_Sort.Name = "btn_Sort";
            this.btn_Sort.Size = new System.Drawing.Size(45, 25);
            this.btn_Sort.TabIndex = 1;
            this.btn_Sort.Text = "A-Z";
            this.generalToolTip.SetToolTip(this.btn_Sort, "Sort order");
            this.btn_Sort.Click += new System.EventHandler(this.Sort_Click);
            // 
            // ddb_Missed
            // 
            this.ddb_Missed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddb_Missed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ddb_Missed.ForeColor = System.Drawing.Color.DarkOrange;
            this.ddb_Missed.Location = new System.Drawing.Point(682, 20);
            this.ddb_Missed.Name = "ddb_Missed";
            this.ddb_Missed.Size = new System.Drawing.Size(40, 25);
            this.ddb_Missed.TabIndex = 2;
            this.ddb_Missed.Text = "0";
            this.ddb_Missed.Click += new System.EventHandler(this.Suspects_Click);
            // 
            // ddb_Delete
            // 
            this.ddb_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ddb_Delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ddb_Delete.Location = new System.Drawing.Point(727, 20);
            this.ddb_Delete.Name = "ddb_Delete";
            this.ddb_Delete.Size = new System.Drawing.Size(60, 25);
            this.ddb_Delete.TabIndex = 3;
            this.ddb_Delete.Text = "Delete";
            this.ddb_Delete.Click += new System.EventHandler(this.RemoveToolStripMenuItem_Click);
            // 
            // txt_SearchInput
            // 
            this.txt_SearchInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_SearchInput.BackColor = System.Drawing.Color.White;
            this.txt_SearchInput.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 8.25F);
            this.txt_SearchInput.InputFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txt_SearchInput.Location = new System.Drawing.Point(792, 20);
            this.txt_SearchInput.Name = "txt_SearchInput";
            this.txt_SearchInput.Placeholder = "Start typing to find a group or device...";
            this.txt_SearchInput.PlaceholderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_SearchInput.Size = new System.Drawing.Size(330, 25);
            this.txt_SearchInput.TabIndex = 4;
            this.txt_SearchInput.Click += new System.EventHandler(this.Search_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            this.flowLayoutPanel2.Controls.Add(this.lbl_Quantity);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(12, 4, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(1136, 26);
            this.flowLayoutPanel2.TabIndex = 5;
            this.flowLayoutPanel2.Visible = false;
            // 
            // lbl_Quantity
            // 
            this.lbl_Quantity.AutoSize = true;
            this.lbl_Quantity.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Quantity.Name = "lbl_Quantity";
            // 
            // grp_Navigation
            // 
            this.grp_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.grp_Navigation.Controls.Add(this.lbl_Task);
            this.grp_Navigation.Controls.Add(this.nmu_Navigation);
            this.grp_Navigation.Controls.Add(this.lbl_RemainingSpace);
            this.grp_Navigation.Controls.Add(this.lbl_Divider);
            this.grp_Navigation.Controls.Add(this.nmu_AddGroup);
            this.grp_Navigation.Controls.Add(this.nmu_AddMembers);
            this.grp_Navigation.Controls.Add(this.lbl_VerticalDivider1);
            this.grp_Navigation.Controls.Add(this.nmu_Edit);
            this.grp_Navigation.Controls.Add(this.nmu_UndoAll);
            this.grp_Navigation.Controls.Add(this.lbl_DropError);
            this.grp_Navigation.Dock = System.Windows.Forms.DockStyle.Right;
            this.grp_Navigation.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.grp_Navigation.Name = "grp_Navigation";
            this.grp_Navigation.Padding = new System.Windows.Forms.Padding(5, 5, 10, 0);
            this.grp_Navigation.Size = new System.Drawing.Size(221, 720);
            this.grp_Navigation.TabIndex = 6;
            this.grp_Navigation.WrapContents = false;
            // 
            // lbl_Task
            // 
            this.lbl_Task.ForeColor = System.Drawing.Color.Gray;
            this.lbl_Task.Name = "lbl_Task";
            this.lbl_Task.Size = new System.Drawing.Size(201, 23);
            this.lbl_Task.Text = "Device group actions";
            // 
            // nmu_Navigation
            // 
            this.SetUpMenuItem(this.nmu_Navigation, "nmu_Navigation", "New group", "\uE710");
            this.subMenu_Navigation.SetToolTip(this.nmu_Navigation, "Add a group at the top, or under the checked group");
            this.nmu_Navigation.Click += new System.EventHandler(this.AddGroupToolStripMenuItem_Click);
            // 
            // lbl_RemainingSpace
            // 
            this.lbl_RemainingSpace.Name = "lbl_RemainingSpace";
            this.lbl_RemainingSpace.Size = new System.Drawing.Size(201, 6);
            // 
            // lbl_Divider
            // 
            this.lbl_Divider.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_Divider.Name = "lbl_Divider";
            this.lbl_Divider.Size = new System.Drawing.Size(201, 1);
            this.lbl_Divider.Visible = false;
            // 
            // nmu_AddGroup
            // 
            this.SetUpMenuItem(this.nmu_AddGroup, "nmu_AddGroup", "Remove group", "\uE74D");
            this.nmu_AddGroup.Visible = false;
            this.nmu_AddGroup.Click += new System.EventHandler(this.NavigationAddGroup_Click);
            // 
            // nmu_AddMembers
            // 
            this.SetUpMenuItem(this.nmu_AddMembers, "nmu_AddMembers", "Add members", "\uE8FA");
            this.nmu_AddMembers.Visible = false;
            this.nmu_AddMembers.Click += new System.EventHandler(this.NavigationAddMembers_Click);
            // 
            // lbl_VerticalDivider1
            // 
            this.lbl_VerticalDivider1.BackColor = System.Drawing.Color.Gainsboro;
            this.lbl_VerticalDivider1.Name = "lbl_VerticalDivider1";
            this.lbl_VerticalDivider1.Size = new System.Drawing.Size(201, 1);
            this.lbl_VerticalDivider1.Visible = false;
            // 
            // nmu_Edit
            // 
            this.SetUpMenuItem(this.nmu_Edit, "nmu_Edit", "Rename group", "\uE70F");
            this.nmu_Edit.Visible = false;
            this.nmu_Edit.Click += new System.EventHandler(this.RenameToolStripMenuItem_Click);
            // 
            // nmu_UndoAll
            // 
            this.SetUpMenuItem(this.nmu_UndoAll, "nmu_UndoAll", "Undo all", "\uE7A7");
            this.itemMenu_Navigation.SetToolTip(this.nmu_UndoAll, "Uncheck everything");
            this.nmu_UndoAll.Visible = false;
            this.nmu_UndoAll.Click += new System.EventHandler(this.UndoAllToolStripMenuItem_Click);
            // 
            // lbl_DropError
            // 
            this.lbl_DropError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_DropError.Name = "lbl_DropError";
            this.lbl_DropError.Size = new System.Drawing.Size(201, 80);
            // 
            // treeDeviceGroup
            // 
            this.treeDeviceGroup.BackColor = System.Drawing.Color.White;
            this.treeDeviceGroup.CheckBoxes = true;
            this.treeDeviceGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeDeviceGroup.Name = "treeDeviceGroup";
            this.treeDeviceGroup.RadContextMenu = this.treeItemMenu;
            this.treeDeviceGroup.TabIndex = 7;
            this.treeDeviceGroup.NodeCheckedChanged += new Telerik.WinControls.UI.TreeNodeCheckedEventHandler(this.TreeDeviceGroup_NodeCheckedChanged);
            this.treeDeviceGroup.Edited += new Telerik.WinControls.UI.TreeNodeEditedEventHandler(this.TreeDeviceGroup_Edited);
            this.treeDeviceGroup.ContextMenuOpening += new Telerik.WinControls.UI.TreeViewContextMenuOpeningEventHandler(this.TreeDeviceGroup_ContextMenuOpening);
            this.treeDeviceGroup.Controls.Add(this.lbl_NoResult);
            this.treeDeviceGroup.Controls.Add(this.lbl_Error);
            // 
            // lbl_NoResult
            // 
            this.lbl_NoResult.AutoSize = true;
            this.lbl_NoResult.ForeColor = System.Drawing.Color.Gray;
            this.lbl_NoResult.Location = new System.Drawing.Point(20, 20);
            this.lbl_NoResult.Name = "lbl_NoResult";
            this.lbl_NoResult.Text = "No device group or device matches.";
            this.lbl_NoResult.Visible = false;
            // 
            // lbl_Error
            // 
            this.lbl_Error.AutoSize = true;
            this.lbl_Error.ForeColor = System.Drawing.Color.Firebrick;
            this.lbl_Error.Location = new System.Drawing.Point(20, 44);
            this.lbl_Error.Name = "lbl_Error";
            this.lbl_Error.Visible = false;
            // 
            // treeItemMenu
            // 
            this.treeItemMenu.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.RenameToolStripMenuItem,
            this.radMenuSeparatorItem1,
            this.RemoveToolStripMenuItem,
            this.AddGroupToolStripMenuItem,
            this.radMenuSeparatorItem2,
            this.AddMembersToToolStripMenuItem,
            this.RemoveMembersFromToolStripMenuItem,
            this.radMenuSeparatorItem3,
            this.CopyToolStripMenuItem,
            this.radMenuSeparatorItem4,
            this.undoAllToolStripMenuItem,
            this.radMenuSeparatorItem5,
            this.ExpandAllToolStripMenuItem,
            this.CollapseAllToolStripMenuItem,
            this.AutoGroupsToolStripMenuItem,
            this.ExportToolStripMenuItem});
            this.RenameToolStripMenuItem.Text = "Rename";
            this.RemoveToolStripMenuItem.Text = "Remove";
            this.AddGroupToolStripMenuItem.Text = "Add group";
            this.AddMembersToToolStripMenuItem.Text = "Add members to";
            this.RemoveMembersFromToolStripMenuItem.Text = "Remove members from";
            this.CopyToolStripMenuItem.Text = "Copy";
            this.undoAllToolStripMenuItem.Text = "Undo all";
            this.ExpandAllToolStripMenuItem.Text = "Expand all";
            this.ExpandAllToolStripMenuItem.Click += new System.EventHandler(this.ExpandAllToolStripMenuItem_Click);
            this.CollapseAllToolStripMenuItem.Text = "Collapse all";
            this.CollapseAllToolStripMenuItem.Click += new System.EventHandler(this.CollapseAllToolStripMenuItem_Click);
            this.AutoGroupsToolStripMenuItem.Text = "New auto groups...";
            this.AutoGroupsToolStripMenuItem.Click += new System.EventHandler(this.AutoGroupsToolStripMenuItem_Click);
            this.ExportToolStripMenuItem.Text = "Export to CSV...";
            this.ExportToolStripMenuItem.Click += new System.EventHandler(this.ExportToolStripMenuItem_Click);
            // 
            // DeviceGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.treeDeviceGroup);
            this.Controls.Add(this.grp_Navigation);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.topPanel);
            this.Name = "DeviceGroups";
            this.Size = new System.Drawing.Size(1136, 810);
            ((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
            this.topPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeDeviceGroup)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.grp_Navigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Look shared by the action column's entries.</summary>
        private void SetUpMenuItem(ManagementToolbox.Controls.Menu.NavigationMenuItem item, string name, string text, string icon)
        {
            // Transparent backgrounds let the column's grey show through, even on hover and
            // selection.
            item.BackColor = System.Drawing.Color.Transparent;
            item.Cursor = System.Windows.Forms.Cursors.Hand;
            item.FontColor = System.Drawing.Color.DodgerBlue;
            item.HoverBackgroundColor = System.Drawing.Color.Transparent;
            item.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            item.Icon = icon;
            item.IconColor = System.Drawing.Color.DodgerBlue;
            item.IconFont = new System.Drawing.Font("Segoe MDL2 Assets", 11.25F);
            item.IconLocation = new System.Drawing.Point(2, 7);
            item.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            // The 22-pixel left padding keeps the label clear of the icon drawn at x = 2.
            item.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
            item.MenuText = text;
            item.Name = name;
            item.SelectedBackgroundColor = System.Drawing.Color.Transparent;
            item.SelectedFontColor = System.Drawing.Color.White;
            // 201 pixels wide, the same as the column's labels and dividers.
            item.Size = new System.Drawing.Size(201, 28);
            item.TabStop = false;
        }
    }
}
