namespace ManagementToolbox.Controls.Admin.General
{
    partial class DashboardSettingsControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Lays out the camera storage, storage health and chart option inputs. The fields are
        /// declared in DashboardSettingsControl.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.cboDefaultDashboardCameraCount = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.cboDefaultDashboardHealthThreshold = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.cboDefaultDashboardHealthStorageType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.swShowDataLabels = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.swDisplayStacked = new Telerik.WinControls.UI.RadToggleSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swShowDataLabels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swDisplayStacked)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.BackColor = System.Drawing.Color.White;
            this.radPanel1.Controls.Add(this.label1);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.radLabel2);
            this.radPanel1.Controls.Add(this.cboDefaultDashboardCameraCount);
            this.radPanel1.Controls.Add(this.radLabel3);
            this.radPanel1.Controls.Add(this.radLabel4);
            this.radPanel1.Controls.Add(this.cboDefaultDashboardHealthThreshold);
            this.radPanel1.Controls.Add(this.radLabel5);
            this.radPanel1.Controls.Add(this.radLabel6);
            this.radPanel1.Controls.Add(this.cboDefaultDashboardHealthStorageType);
            this.radPanel1.Controls.Add(this.radLabel9);
            this.radPanel1.Controls.Add(this.radLabel7);
            this.radPanel1.Controls.Add(this.swShowDataLabels);
            this.radPanel1.Controls.Add(this.radLabel8);
            this.radPanel1.Controls.Add(this.swDisplayStacked);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(556, 330);
            this.radPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.label1.ForeColor = System.Drawing.Color.SteelBlue;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 21);
            this.label1.TabIndex = 100;
            this.label1.Text = "Dashboard";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(10, 45);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(200, 22);
            this.radLabel1.TabIndex = 101;
            this.radLabel1.Text = "Camera Storage Top Count";
            // 
            // radLabel2
            // 
            this.radLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.radLabel2.Location = new System.Drawing.Point(10, 68);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(320, 18);
            this.radLabel2.TabIndex = 102;
            this.radLabel2.Text = "Number of cameras shown in the camera storage chart.";
            // 
            // cboDefaultDashboardCameraCount
            // 
            this.cboDefaultDashboardCameraCount.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cboDefaultDashboardCameraCount.Location = new System.Drawing.Point(350, 45);
            this.cboDefaultDashboardCameraCount.Name = "cboDefaultDashboardCameraCount";
            this.cboDefaultDashboardCameraCount.Size = new System.Drawing.Size(120, 24);
            this.cboDefaultDashboardCameraCount.TabIndex = 0;
            this.cboDefaultDashboardCameraCount.ThemeName = "Office2013Light";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel3.Location = new System.Drawing.Point(10, 105);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(200, 22);
            this.radLabel3.TabIndex = 103;
            this.radLabel3.Text = "Storage Health Threshold";
            // 
            // radLabel4
            // 
            this.radLabel4.ForeColor = System.Drawing.Color.DimGray;
            this.radLabel4.Location = new System.Drawing.Point(10, 128);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(320, 18);
            this.radLabel4.TabIndex = 104;
            this.radLabel4.Text = "Free space below which a storage is shown as at risk.";
            // 
            // cboDefaultDashboardHealthThreshold
            // 
            this.cboDefaultDashboardHealthThreshold.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cboDefaultDashboardHealthThreshold.Location = new System.Drawing.Point(350, 105);
            this.cboDefaultDashboardHealthThreshold.Name = "cboDefaultDashboardHealthThreshold";
            this.cboDefaultDashboardHealthThreshold.Size = new System.Drawing.Size(120, 24);
            this.cboDefaultDashboardHealthThreshold.TabIndex = 1;
            this.cboDefaultDashboardHealthThreshold.ThemeName = "Office2013Light";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel5.Location = new System.Drawing.Point(10, 165);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(200, 22);
            this.radLabel5.TabIndex = 105;
            this.radLabel5.Text = "Storage Health Type";
            // 
            // radLabel6
            // 
            this.radLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.radLabel6.Location = new System.Drawing.Point(10, 188);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(320, 18);
            this.radLabel6.TabIndex = 106;
            this.radLabel6.Text = "Kind of storage shown in the storage health view.";
            // 
            // cboDefaultDashboardHealthStorageType
            // 
            this.cboDefaultDashboardHealthStorageType.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cboDefaultDashboardHealthStorageType.Location = new System.Drawing.Point(350, 165);
            this.cboDefaultDashboardHealthStorageType.Name = "cboDefaultDashboardHealthStorageType";
            this.cboDefaultDashboardHealthStorageType.Size = new System.Drawing.Size(120, 24);
            this.cboDefaultDashboardHealthStorageType.TabIndex = 2;
            this.cboDefaultDashboardHealthStorageType.ThemeName = "Office2013Light";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel9.ForeColor = System.Drawing.Color.SteelBlue;
            this.radLabel9.Location = new System.Drawing.Point(10, 225);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(110, 22);
            this.radLabel9.TabIndex = 107;
            this.radLabel9.Text = "Chart Options";
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel7.Location = new System.Drawing.Point(10, 257);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(200, 22);
            this.radLabel7.TabIndex = 108;
            this.radLabel7.Text = "Show Data Labels";
            // 
            // swShowDataLabels
            // 
            this.swShowDataLabels.Cursor = System.Windows.Forms.Cursors.Hand;
            this.swShowDataLabels.Location = new System.Drawing.Point(350, 255);
            this.swShowDataLabels.Name = "swShowDataLabels";
            this.swShowDataLabels.Size = new System.Drawing.Size(78, 25);
            this.swShowDataLabels.TabIndex = 3;
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel8.Location = new System.Drawing.Point(10, 292);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(200, 22);
            this.radLabel8.TabIndex = 109;
            this.radLabel8.Text = "Display Stacked";
            // 
            // swDisplayStacked
            // 
            this.swDisplayStacked.Cursor = System.Windows.Forms.Cursors.Hand;
            this.swDisplayStacked.Location = new System.Drawing.Point(350, 290);
            this.swDisplayStacked.Name = "swDisplayStacked";
            this.swDisplayStacked.Size = new System.Drawing.Size(78, 25);
            this.swDisplayStacked.TabIndex = 4;
            // 
            // DashboardSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.radPanel1);
            this.Name = "DashboardSettingsControl";
            this.Size = new System.Drawing.Size(556, 330);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swShowDataLabels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swDisplayStacked)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
