namespace ManagementToolbox
{
    partial class ConnectorApp
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the tab strip with the pinned overview tab, the settings and about buttons, the
        /// image list read by Icons.InitializeIcons, the desktop alert and the theme. The fields
        /// are declared in ConnectorApp.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.office2013LightTheme = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.MTTabs = new Telerik.WinControls.UI.RadTabbedFormControl();
            this.overviewTab = new Telerik.WinControls.UI.RadTabbedFormControlTab();
            this.globalOverview = new ManagementToolbox.Controls.Global.GlobalOverview();
            this.settingsButton = new Telerik.WinControls.UI.RadButtonElement();
            this.aboutButton = new Telerik.WinControls.UI.RadButtonElement();
            this.imgListApp = new System.Windows.Forms.ImageList(this.components);
            this.radDesktopAlert = new Telerik.WinControls.UI.RadDesktopAlert(this.components);
            this.MTTabs.SuspendLayout();
            this.overviewTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // MTTabs
            // 
            this.MTTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MTTabs.Location = new System.Drawing.Point(0, 0);
            this.MTTabs.Name = "MTTabs";
            this.MTTabs.RightItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.settingsButton,
            this.aboutButton});
            this.MTTabs.ShowNewTabButton = true;
            this.MTTabs.ShowTabCloseButton = true;
            this.MTTabs.Size = new System.Drawing.Size(1345, 880);
            this.MTTabs.TabIndex = 0;
            this.MTTabs.Tabs.Add(this.overviewTab);
            this.MTTabs.ThemeName = "Office2013Light";
            this.MTTabs.SelectedTabChanged += new System.EventHandler<Telerik.WinControls.UI.RadTabbedFormControlEventArgs>(this.MTtabs_SelectedIndexChanged);
            this.MTTabs.TabAdded += new System.EventHandler<Telerik.WinControls.UI.RadTabbedFormControlEventArgs>(this.MTtabs_TabAdded);
            this.MTTabs.TabRemoving += new System.EventHandler<Telerik.WinControls.UI.RadTabbedFormControlCancelEventArgs>(this.MTtabs_TabRemoving);
            this.MTTabs.TabRemoved += new System.EventHandler<Telerik.WinControls.UI.RadTabbedFormControlEventArgs>(this.COntrollersDll_TabRemoved);
            this.MTTabs.ItemDropping += new System.EventHandler<Telerik.WinControls.UI.RadTabbedFormControlItemDroppingEventArgs>(this.MTtabs_TabDropping);
            // 
            // overviewTab
            // 
            this.overviewTab.BackColor = System.Drawing.Color.White;
            this.overviewTab.Controls.Add(this.globalOverview);
            this.overviewTab.Name = "overviewTab";
            this.overviewTab.Text = "Overview";
            // 
            // globalOverview
            // 
            this.globalOverview.BackColor = System.Drawing.Color.White;
            this.globalOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalOverview.Location = new System.Drawing.Point(0, 0);
            this.globalOverview.Name = "globalOverview";
            this.globalOverview.TabIndex = 0;
            // 
            // settingsButton
            // 
            this.settingsButton.Name = "settingsButton";
            this.settingsButton.Text = "Settings";
            this.settingsButton.Click += new System.EventHandler(this.settingsMenuItem_Click);
            // 
            // aboutButton
            // 
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Text = "About";
            this.aboutButton.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // imgListApp
            // 
            // Icons.InitializeIcons reads index 0 (new folder), 1 (edit folder) and 2 (the
            // secure-connection overlay); blank placeholders stand in for the pictures.
            this.imgListApp.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgListApp.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListApp.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListApp.Images.Add("NewFolder", new System.Drawing.Bitmap(16, 16));
            this.imgListApp.Images.Add("EditFolder", new System.Drawing.Bitmap(16, 16));
            this.imgListApp.Images.Add("HttpsEnabled", new System.Drawing.Bitmap(16, 16));
            // 
            // radDesktopAlert
            // 
            this.radDesktopAlert.AutoClose = true;
            this.radDesktopAlert.AutoCloseDelay = 5;
            this.radDesktopAlert.ShowOptionsButton = false;
            this.radDesktopAlert.ShowPinButton = false;
            this.radDesktopAlert.ThemeName = "Office2013Light";
            // 
            // ConnectorApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1345, 880);
            this.Controls.Add(this.MTTabs);
            this.Name = "ConnectorApp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuaneBex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectorApp_FormClosing);
            this.Shown += new System.EventHandler(this.LoginController_AddNewTabEvent);
            this.MTTabs.ResumeLayout(false);
            this.overviewTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
