namespace ManagementToolbox.Controls.Analytics
{
    partial class SystemOverview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The server header on top; below it storage health on the left, camera storage on the
        /// right and the recorders' disks under them.
        /// </summary>
        private void InitializeComponent()
        {
            this.managementServerHeader = new ManagementToolbox.Controls.Analytics.ManagementServerHeader();
            this.layoutOverview = new System.Windows.Forms.TableLayoutPanel();
            this.storageHealthView = new ManagementToolbox.Controls.Analytics.StorageHealthView();
            this.pnlCameraStorage = new System.Windows.Forms.Panel();
            this.lblRecorders = new Telerik.WinControls.UI.RadLabel();
            this.pnlRecorders = new System.Windows.Forms.Panel();
            this.layoutOverview.SuspendLayout();
            this.SuspendLayout();
            // 
            // managementServerHeader
            // 
            this.managementServerHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.managementServerHeader.Name = "managementServerHeader";
            this.managementServerHeader.Size = new System.Drawing.Size(1056, 59);
            this.managementServerHeader.TabIndex = 0;
            // 
            // layoutOverview
            // 
            this.layoutOverview.ColumnCount = 2;
            this.layoutOverview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutOverview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutOverview.Controls.Add(this.storageHealthView, 0, 0);
            this.layoutOverview.Controls.Add(this.pnlCameraStorage, 1, 0);
            this.layoutOverview.Controls.Add(this.lblRecorders, 0, 1);
            this.layoutOverview.Controls.Add(this.pnlRecorders, 0, 2);
            this.layoutOverview.SetColumnSpan(this.lblRecorders, 2);
            this.layoutOverview.SetColumnSpan(this.pnlRecorders, 2);
            this.layoutOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutOverview.Name = "layoutOverview";
            this.layoutOverview.RowCount = 3;
            this.layoutOverview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.layoutOverview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.layoutOverview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.layoutOverview.TabIndex = 1;
            // 
            // storageHealthView
            // 
            this.storageHealthView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storageHealthView.Name = "storageHealthView";
            this.storageHealthView.TabIndex = 0;
            // 
            // pnlCameraStorage
            // 
            this.pnlCameraStorage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCameraStorage.Name = "pnlCameraStorage";
            this.pnlCameraStorage.TabIndex = 1;
            // 
            // lblRecorders
            // 
            this.lblRecorders.AutoSize = false;
            this.lblRecorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRecorders.Font = new System.Drawing.Font("Segoe UI Light", 14.25F);
            this.lblRecorders.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblRecorders.Name = "lblRecorders";
            this.lblRecorders.Text = "Recording Servers";
            // 
            // pnlRecorders
            // 
            this.pnlRecorders.AutoScroll = true;
            this.pnlRecorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRecorders.Name = "pnlRecorders";
            this.pnlRecorders.TabIndex = 2;
            // 
            // SystemOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.layoutOverview);
            this.Controls.Add(this.managementServerHeader);
            this.Name = "SystemOverview";
            this.Size = new System.Drawing.Size(1056, 714);
            this.layoutOverview.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ManagementToolbox.Controls.Analytics.ManagementServerHeader managementServerHeader;
        private System.Windows.Forms.TableLayoutPanel layoutOverview;
        private ManagementToolbox.Controls.Analytics.StorageHealthView storageHealthView;
        private System.Windows.Forms.Panel pnlCameraStorage;
        private Telerik.WinControls.UI.RadLabel lblRecorders;
        private System.Windows.Forms.Panel pnlRecorders;
    }
}
