namespace ManagementToolbox.Views
{
    /// <summary>
    /// Designer part of the auto-group dialog: the options (server, template, parent group,
    /// enabled cameras only, preview), the "Groups" tab with the site's groups and the previewed
    /// ones, the "Selected" tab with what will be saved, and Cancel.
    /// </summary>
    partial class AutoDeviceGroupForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlHeader = new Telerik.WinControls.UI.RadPanel();
            this.lblHeader = new Telerik.WinControls.UI.RadLabel();
            this.pnlOptions = new Telerik.WinControls.UI.RadPanel();
            this.lblServers = new Telerik.WinControls.UI.RadLabel();
            this.ddServers = new Telerik.WinControls.UI.RadDropDownList();
            this.lblTemplate = new Telerik.WinControls.UI.RadLabel();
            this.ddTemplate = new Telerik.WinControls.UI.RadDropDownList();
            this.lblParentGroups = new Telerik.WinControls.UI.RadLabel();
            this.cbxParentGroups = new Telerik.WinControls.UI.RadPopupEditor();
            this.popupParentGroups = new Telerik.WinControls.UI.RadPopupContainer();
            this.parentFolderTree = new Telerik.WinControls.UI.RadTreeView();
            this.chkCamerasOnly = new System.Windows.Forms.CheckBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.tabGroupPreview = new System.Windows.Forms.TabControl();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.folderTree = new Telerik.WinControls.UI.RadTreeView();
            this.pnlClearPreview = new System.Windows.Forms.Panel();
            this.lblClearPreviewInfo = new System.Windows.Forms.Label();
            this.btnClearPreview = new System.Windows.Forms.Button();
            this.pnlSelectedCount = new System.Windows.Forms.Panel();
            this.ddbFolderTree = new ManagementToolbox.Components.DropDownButton();
            this.cmsFolderTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFolderTree1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFolderTree2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ddbSelectedTree = new ManagementToolbox.Components.DropDownButton();
            this.cmsSelectedTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSelectedTree1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectedTree2 = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSelectedCount = new System.Windows.Forms.Label();
            this.btnFilteredTreeNode = new System.Windows.Forms.Button();
            this.tabPageSelected = new System.Windows.Forms.TabPage();
            this.selectedCamerasTv = new Telerik.WinControls.UI.RadTreeView();
            this.lblSelectedTitle = new System.Windows.Forms.Label();
            this.pnlSaveGroups = new System.Windows.Forms.Panel();
            this.lblSaveCount = new System.Windows.Forms.Label();
            this.btnSaveGroups = new System.Windows.Forms.Button();
            this.pnlTreeLoading = new Telerik.WinControls.UI.RadPanel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lblTreeLoading = new Telerik.WinControls.UI.RadLabel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlHeader.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.tabGroupPreview.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageSelected.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Size = new System.Drawing.Size(900, 40);
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Size = new System.Drawing.Size(600, 24);
            this.lblHeader.Text = "New auto groups: group the cameras by server, model, firmware or storage";
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.lblServers);
            this.pnlOptions.Controls.Add(this.ddServers);
            this.pnlOptions.Controls.Add(this.lblTemplate);
            this.pnlOptions.Controls.Add(this.ddTemplate);
            this.pnlOptions.Controls.Add(this.lblParentGroups);
            this.pnlOptions.Controls.Add(this.cbxParentGroups);
            this.pnlOptions.Controls.Add(this.chkCamerasOnly);
            this.pnlOptions.Controls.Add(this.btnPreview);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptions.Size = new System.Drawing.Size(900, 64);
            this.lblServers.Location = new System.Drawing.Point(12, 6);
            this.lblServers.Size = new System.Drawing.Size(200, 18);
            this.lblServers.Text = "Recording server";
            this.ddServers.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.ddServers.Location = new System.Drawing.Point(12, 28);
            this.ddServers.Name = "ddServers";
            this.ddServers.Size = new System.Drawing.Size(200, 22);
            this.ddServers.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddServers_SelectedItemChanged);
            this.lblTemplate.Location = new System.Drawing.Point(224, 6);
            this.lblTemplate.Size = new System.Drawing.Size(200, 18);
            this.lblTemplate.Text = "Group by";
            this.ddTemplate.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.ddTemplate.Location = new System.Drawing.Point(224, 28);
            this.ddTemplate.Name = "ddTemplate";
            this.ddTemplate.Size = new System.Drawing.Size(200, 22);
            this.ddTemplate.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddTemplate_SelectedItemChanged);
            this.lblParentGroups.Location = new System.Drawing.Point(436, 6);
            this.lblParentGroups.Size = new System.Drawing.Size(200, 18);
            this.lblParentGroups.Text = "Parent group (double-click to pick)";
            this.cbxParentGroups.AssociatedControl = this.popupParentGroups;
            this.cbxParentGroups.Location = new System.Drawing.Point(436, 28);
            this.cbxParentGroups.Name = "cbxParentGroups";
            this.cbxParentGroups.Size = new System.Drawing.Size(200, 22);
            this.cbxParentGroups.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.cbxParentGroups_DropDownOpening);
            this.popupParentGroups.Controls.Add(this.parentFolderTree);
            this.popupParentGroups.Size = new System.Drawing.Size(200, 250);
            this.parentFolderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parentFolderTree.Name = "parentFolderTree";
            this.parentFolderTree.NodeMouseDoubleClick += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.parentFolderTree_NodeMouseDoubleClick);
            this.chkCamerasOnly.Location = new System.Drawing.Point(648, 28);
            this.chkCamerasOnly.Name = "chkCamerasOnly";
            this.chkCamerasOnly.Size = new System.Drawing.Size(130, 22);
            this.chkCamerasOnly.Text = "Enabled cameras only";
            this.btnPreview.Location = new System.Drawing.Point(790, 26);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(95, 26);
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // tabGroupPreview
            // 
            this.tabGroupPreview.Controls.Add(this.tabPageGroups);
            this.tabGroupPreview.Controls.Add(this.tabPageSelected);
            this.tabGroupPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGroupPreview.Name = "tabGroupPreview";
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.folderTree);
            this.tabPageGroups.Controls.Add(this.pnlClearPreview);
            this.tabPageGroups.Controls.Add(this.pnlSelectedCount);
            this.tabPageGroups.Text = "Groups";
            this.folderTree.CheckBoxes = true;
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderTree.Name = "folderTree";
            this.folderTree.NodeCheckedChanged += new Telerik.WinControls.UI.TreeNodeCheckedEventHandler(this.FolderTree_AfterCheck);
            this.pnlClearPreview.Controls.Add(this.lblClearPreviewInfo);
            this.pnlClearPreview.Controls.Add(this.btnClearPreview);
            this.pnlClearPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClearPreview.Size = new System.Drawing.Size(880, 32);
            this.pnlClearPreview.Visible = false;
            this.lblClearPreviewInfo.Location = new System.Drawing.Point(6, 8);
            this.lblClearPreviewInfo.Size = new System.Drawing.Size(600, 18);
            this.lblClearPreviewInfo.Text = "Previewed groups are checked; uncheck the ones not to save.";
            this.btnClearPreview.Location = new System.Drawing.Point(620, 3);
            this.btnClearPreview.Size = new System.Drawing.Size(110, 26);
            this.btnClearPreview.Text = "Clear preview";
            this.btnClearPreview.Click += new System.EventHandler(this.ClearPreview_Link_Click);
            this.pnlSelectedCount.Controls.Add(this.ddbFolderTree);
            this.pnlSelectedCount.Controls.Add(this.ddbSelectedTree);
            this.pnlSelectedCount.Controls.Add(this.lblSelectedCount);
            this.pnlSelectedCount.Controls.Add(this.btnFilteredTreeNode);
            this.pnlSelectedCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelectedCount.Size = new System.Drawing.Size(880, 36);
            this.ddbFolderTree.Location = new System.Drawing.Point(6, 5);
            this.ddbFolderTree.Menu = this.cmsFolderTree;
            this.ddbFolderTree.Size = new System.Drawing.Size(90, 26);
            this.ddbFolderTree.Text = "Expand";
            this.cmsFolderTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiFolderTree1, this.tsmiFolderTree2 });
            this.tsmiFolderTree1.Text = "Expand groups";
            this.tsmiFolderTree1.Click += new System.EventHandler(this.LoadSelected_Link_Click);
            this.tsmiFolderTree2.Text = "Collapse groups";
            this.tsmiFolderTree2.Click += new System.EventHandler(this.ExpandGridTree_Button_Click);
            this.ddbSelectedTree.Location = new System.Drawing.Point(102, 5);
            this.ddbSelectedTree.Menu = this.cmsSelectedTree;
            this.ddbSelectedTree.Size = new System.Drawing.Size(90, 26);
            this.ddbSelectedTree.Text = "Check";
            this.cmsSelectedTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmiSelectedTree1, this.tsmiSelectedTree2 });
            this.tsmiSelectedTree1.Text = "Check new groups";
            this.tsmiSelectedTree1.Click += new System.EventHandler(this.ExpandAll_Button_Click);
            this.tsmiSelectedTree2.Text = "Uncheck new groups";
            this.tsmiSelectedTree2.Click += new System.EventHandler(this.CollapseAll_Button_Click);
            this.lblSelectedCount.Location = new System.Drawing.Point(204, 10);
            this.lblSelectedCount.Size = new System.Drawing.Size(400, 18);
            this.btnFilteredTreeNode.Enabled = false;
            this.btnFilteredTreeNode.Location = new System.Drawing.Point(740, 5);
            this.btnFilteredTreeNode.Name = "btnFilteredTreeNode";
            this.btnFilteredTreeNode.Size = new System.Drawing.Size(130, 26);
            this.btnFilteredTreeNode.Text = "Review selection";
            this.btnFilteredTreeNode.Click += new System.EventHandler(this.FilteredTreeNode_Button_Click);
            this.btnFilteredTreeNode.Click += new System.EventHandler(this.RefreshTreeView);
            // 
            // tabPageSelected
            // 
            this.tabPageSelected.Controls.Add(this.selectedCamerasTv);
            this.tabPageSelected.Controls.Add(this.lblSelectedTitle);
            this.tabPageSelected.Controls.Add(this.pnlSaveGroups);
            this.tabPageSelected.Text = "Selected";
            this.selectedCamerasTv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedCamerasTv.Name = "selectedCamerasTv";
            this.selectedCamerasTv.NodeMouseClick += new Telerik.WinControls.UI.RadTreeView.RadTreeViewEventHandler(this.selectedCamerasTv_NodeMouseClick);
            this.selectedCamerasTv.NodeFormatting += new Telerik.WinControls.UI.TreeNodeFormattingEventHandler(this.selectedCamerasTv_NodeFormatting);
            this.lblSelectedTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectedTitle.Size = new System.Drawing.Size(880, 24);
            this.lblSelectedTitle.Text = "Groups and cameras that will be saved";
            this.pnlSaveGroups.Controls.Add(this.lblSaveCount);
            this.pnlSaveGroups.Controls.Add(this.btnSaveGroups);
            this.pnlSaveGroups.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSaveGroups.Size = new System.Drawing.Size(880, 36);
            this.lblSaveCount.Location = new System.Drawing.Point(6, 10);
            this.lblSaveCount.Size = new System.Drawing.Size(400, 18);
            this.btnSaveGroups.Enabled = false;
            this.btnSaveGroups.Location = new System.Drawing.Point(740, 5);
            this.btnSaveGroups.Name = "btnSaveGroups";
            this.btnSaveGroups.Size = new System.Drawing.Size(130, 26);
            this.btnSaveGroups.Text = "Save groups";
            this.btnSaveGroups.Click += new System.EventHandler(this.RefreshTreeView);
            // 
            // pnlTreeLoading
            // 
            this.pnlTreeLoading.BackColor = System.Drawing.Color.White;
            this.pnlTreeLoading.Controls.Add(this.lblLoading);
            this.pnlTreeLoading.Controls.Add(this.lblTreeLoading);
            this.pnlTreeLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Location = new System.Drawing.Point(20, 20);
            this.lblLoading.Size = new System.Drawing.Size(400, 18);
            this.lblLoading.Text = "Loading device groups...";
            this.lblTreeLoading.Location = new System.Drawing.Point(20, 44);
            this.lblTreeLoading.Size = new System.Drawing.Size(400, 18);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Size = new System.Drawing.Size(900, 40);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(790, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.AutoGroupsForm_Cancel_Button_Click);
            // 
            // AutoDeviceGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.pnlTreeLoading);
            this.Controls.Add(this.tabGroupPreview);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.pnlHeader);
            this.MinimizeBox = false;
            this.Name = "AutoDeviceGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Auto Groups";
            this.Shown += new System.EventHandler(this.AutoDevicesForm_Shown);
            this.pnlHeader.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.tabGroupPreview.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageSelected.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
