namespace ManagementToolbox.Controls.Analytics
{
    partial class CameraStorageEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceNameLbl = new Telerik.WinControls.UI.RadLabel();
            this.sizeLbl = new Telerik.WinControls.UI.RadLabel();
            this.captionLbl = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.deviceNameLbl)).BeginInit();
            this.deviceNameLbl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLbl)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceNameLbl
            // 
            this.deviceNameLbl.AutoSize = false;
            this.deviceNameLbl.BackColor = System.Drawing.Color.White;
            this.deviceNameLbl.Controls.Add(this.sizeLbl);
            this.deviceNameLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deviceNameLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceNameLbl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceNameLbl.ForeColor = System.Drawing.Color.Black;
            this.deviceNameLbl.Location = new System.Drawing.Point(0, 18);
            this.deviceNameLbl.Name = "deviceNameLbl";
            this.deviceNameLbl.Padding = new System.Windows.Forms.Padding(0, 0, 71, 0);
            this.deviceNameLbl.Size = new System.Drawing.Size(322, 22);
            this.deviceNameLbl.TabIndex = 31;
            this.deviceNameLbl.Click += new System.EventHandler(this.deviceNameLbl_Click);
            this.deviceNameLbl.MouseEnter += new System.EventHandler(this.deviceNameLbl_MouseEnter);
            this.deviceNameLbl.MouseLeave += new System.EventHandler(this.deviceNameLbl_MouseLeave);
            // 
            // sizeLbl
            // 
            this.sizeLbl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.sizeLbl.AutoSize = false;
            this.sizeLbl.BackColor = System.Drawing.Color.Silver;
            this.sizeLbl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sizeLbl.ForeColor = System.Drawing.Color.White;
            this.sizeLbl.Location = new System.Drawing.Point(249, 3);
            this.sizeLbl.Name = "sizeLbl";
            this.sizeLbl.Size = new System.Drawing.Size(70, 17);
            this.sizeLbl.TabIndex = 33;
            this.sizeLbl.Text = "";
            this.sizeLbl.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // captionLbl
            // 
            this.captionLbl.AutoSize = false;
            this.captionLbl.BackColor = System.Drawing.Color.White;
            this.captionLbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionLbl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.captionLbl.Location = new System.Drawing.Point(0, 0);
            this.captionLbl.Name = "captionLbl";
            this.captionLbl.Size = new System.Drawing.Size(322, 18);
            this.captionLbl.TabIndex = 32;
            this.captionLbl.Text = "";
            // 
            // CameraStorageEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.deviceNameLbl);
            this.Controls.Add(this.captionLbl);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(200, 30);
            this.Name = "CameraStorageEntry";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.Size = new System.Drawing.Size(322, 43);
            this.MouseEnter += new System.EventHandler(this.CameraStorageEntry_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CameraStorageEntry_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.deviceNameLbl)).EndInit();
            this.deviceNameLbl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sizeLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionLbl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Telerik.WinControls.UI.RadLabel deviceNameLbl;
        private Telerik.WinControls.UI.RadLabel sizeLbl;
        private Telerik.WinControls.UI.RadLabel captionLbl;
    }
}
