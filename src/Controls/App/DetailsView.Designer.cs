namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// Designer part of the details view for the controls declared in DetailsView.cs: a tab control
    /// without tab headers whose pages are System (0), Server (1), Hardware (2), Device (3) and
    /// None (4), each a title over rows of caption and value.
    /// </summary>
    partial class DetailsView
    {
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.CloseDeviceConnections();
                this.timer?.Dispose();
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlDetails = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panelSystem = new System.Windows.Forms.Panel();
            this.panelCpu = new System.Windows.Forms.Panel();
            this.panelMemory = new System.Windows.Forms.Panel();
            this.panelTemperature = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotalServers = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalHardware = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalDevices = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalCameras = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalMicrophones = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalSpeakers = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalInputs = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalOutputs = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalMetadata = new Telerik.WinControls.UI.RadLabel();
            this.lblTotalPluginDevices = new Telerik.WinControls.UI.RadLabel();
            this.iconDevicePlugin = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel46 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.panel21 = new System.Windows.Forms.Panel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel43 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel47 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel48 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel49 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel50 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBox2 = new Telerik.WinControls.UI.RadTextBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tabControlDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlDetails: the pages are switched from code, so the headers are hidden
            // 
            this.tabControlDetails.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControlDetails.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5 });
            this.tabControlDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDetails.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControlDetails.Name = "tabControlDetails";
            this.tabControlDetails.SelectedIndex = 4;
            this.tabControlDetails.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.SetUpPage(this.tabPage1, this.panelSystem, this.label1, "System");
            this.SetUpPage(this.tabPage2, this.panelCpu, this.label2, "Recording server");
            this.SetUpPage(this.tabPage3, this.panelMemory, this.label3, "Hardware");
            this.SetUpPage(this.tabPage4, this.panelTemperature, this.label4, "Device");
            this.SetUpPage(this.tabPage5, null, this.label5, "Select an item in the tree to see its details.");
            // 
            // System page
            // 
            this.SetUpRow(this.panelSystem, this.radLabel1, this.lblTotalServers, "Recording servers", 0);
            this.SetUpRow(this.panelSystem, this.radLabel2, this.lblTotalHardware, "Hardware", 1);
            this.SetUpRow(this.panelSystem, this.radLabel3, this.lblTotalDevices, "Devices", 2);
            this.SetUpRow(this.panelSystem, this.radLabel4, this.lblTotalCameras, "Cameras", 3);
            this.SetUpRow(this.panelSystem, this.radLabel5, this.lblTotalMicrophones, "Microphones", 4);
            this.SetUpRow(this.panelSystem, this.radLabel6, this.lblTotalSpeakers, "Speakers", 5);
            this.SetUpRow(this.panelSystem, this.radLabel7, this.lblTotalInputs, "Inputs", 6);
            this.SetUpRow(this.panelSystem, this.radLabel8, this.lblTotalOutputs, "Outputs", 7);
            this.SetUpRow(this.panelSystem, this.radLabel9, this.lblTotalMetadata, "Metadata", 8);
            this.SetUpRow(this.panelSystem, this.radLabel46, this.lblTotalPluginDevices, "Plug-in devices", 9);
            this.iconDevicePlugin.Location = new System.Drawing.Point(120, 44 + 9 * 24);
            this.iconDevicePlugin.Name = "iconDevicePlugin";
            this.panelSystem.Controls.Add(this.iconDevicePlugin);
            // 
            // Recording server page
            // 
            this.SetUpRow(this.panelCpu, this.radLabel10, this.radLabel11, "Address", 0);
            this.SetUpRow(this.panelCpu, this.radLabel12, this.radLabel13, "Web service", 1);
            this.SetUpRow(this.panelCpu, this.radLabel14, this.radLabel15, "Hardware", 2);
            this.SetUpRow(this.panelCpu, this.radLabel16, this.radLabel17, "Cameras", 3);
            this.SetUpRow(this.panelCpu, this.radLabel18, this.radLabel19, "Other devices", 4);
            this.SetUpRow(this.panelCpu, this.radLabel20, null, "Storage", 5);
            this.radTextBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radTextBox1.Location = new System.Drawing.Point(150, 44 + 5 * 24);
            this.radTextBox1.Multiline = true;
            this.radTextBox1.Name = "radTextBox1";
            this.radTextBox1.ReadOnly = true;
            this.radTextBox1.Size = new System.Drawing.Size(280, 120);
            this.panelCpu.Controls.Add(this.radTextBox1);
            // 
            // Hardware page
            // 
            this.SetUpRow(this.panelMemory, this.radLabel21, this.radLabel22, "Address", 0);
            this.SetUpRow(this.panelMemory, this.radLabel23, this.radLabel24, "MAC address", 1);
            this.SetUpRow(this.panelMemory, this.radLabel25, this.radLabel26, "Model", 2);
            this.SetUpRow(this.panelMemory, this.radLabel27, this.radLabel28, "Serial number", 3);
            this.SetUpRow(this.panelMemory, this.radLabel29, this.radLabel30, "User name", 4);
            this.SetUpRow(this.panelMemory, this.radLabel31, this.radLabel32, "State", 5);
            this.SetUpRow(this.panelMemory, this.radLabel33, this.radLabel34, "Recording server", 6);
            this.radButton1.Location = new System.Drawing.Point(150, 44 + 7 * 24);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(120, 24);
            this.radButton1.Text = "Copy password";
            this.radButton1.Click += new System.EventHandler(this.CopyPasswordButton_Click);
            this.panelMemory.Controls.Add(this.radButton1);
            this.SetUpPreview(this.panelMemory, this.panel21, 44 + 8 * 24 + 8);
            // 
            // Device page
            // 
            this.SetUpRow(this.panelTemperature, this.radLabel35, this.radLabel36, "Type", 0);
            this.SetUpRow(this.panelTemperature, this.radLabel37, this.radLabel38, "Hardware", 1);
            this.SetUpRow(this.panelTemperature, this.radLabel39, this.radLabel40, "Model", 2);
            this.SetUpRow(this.panelTemperature, this.radLabel41, this.radLabel42, "Address", 3);
            this.SetUpRow(this.panelTemperature, this.radLabel43, this.radLabel47, "State", 4);
            this.SetUpRow(this.panelTemperature, this.radLabel48, this.radLabel49, "Video", 5);
            this.SetUpRow(this.panelTemperature, this.radLabel50, null, "Streams", 6);
            this.radTextBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.radTextBox2.Location = new System.Drawing.Point(150, 44 + 6 * 24);
            this.radTextBox2.Multiline = true;
            this.radTextBox2.Name = "radTextBox2";
            this.radTextBox2.ReadOnly = true;
            this.radTextBox2.Size = new System.Drawing.Size(280, 60);
            this.panelTemperature.Controls.Add(this.radTextBox2);
            this.SetUpPreview(this.panelTemperature, this.panel22, 44 + 6 * 24 + 70);
            // 
            // DetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabControlDetails);
            this.Name = "DetailsView";
            this.Size = new System.Drawing.Size(460, 676);
            this.tabControlDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>A page with its title and the panel holding its rows.</summary>
        private void SetUpPage(System.Windows.Forms.TabPage page, System.Windows.Forms.Panel panel, System.Windows.Forms.Label title, string text)
        {
            page.BackColor = System.Drawing.Color.White;
            page.Name = title.Name = text;
            title.AutoSize = true;
            title.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            title.Location = new System.Drawing.Point(10, 8);
            title.Text = text;
            if (panel == null)
            {
                page.Controls.Add(title);
                return;
            }
            panel.AutoScroll = true;
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Controls.Add(title);
            page.Controls.Add(panel);
        }

        /// <summary>A row of a page: the caption on the left, the value (when given) beside it.</summary>
        private void SetUpRow(System.Windows.Forms.Panel panel, Telerik.WinControls.UI.RadLabel caption, Telerik.WinControls.UI.RadLabel value, string text, int row)
        {
            caption.ForeColor = System.Drawing.Color.DimGray;
            caption.Location = new System.Drawing.Point(12, 44 + row * 24);
            caption.Text = text;
            panel.Controls.Add(caption);
            if (value == null) return;
            value.Location = new System.Drawing.Point(150, 44 + row * 24);
            value.Text = string.Empty;
            panel.Controls.Add(value);
        }

        /// <summary>The area below the rows where camera previews are shown: it fills the page below the rows.</summary>
        private void SetUpPreview(System.Windows.Forms.Panel page, System.Windows.Forms.Panel preview, int top)
        {
            page.Padding = new System.Windows.Forms.Padding(12, top, 12, 12);
            preview.AutoScroll = true;
            preview.Dock = System.Windows.Forms.DockStyle.Fill;
            page.Controls.Add(preview);
        }
    }
}
