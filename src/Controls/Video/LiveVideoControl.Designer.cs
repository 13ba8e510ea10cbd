namespace ManagementToolbox.Controls.Video
{
    partial class LiveVideoControl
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.office2013LightTheme1 = new Telerik.WinControls.Themes.Office2013LightTheme();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageViewerMagnify = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageViewerMagnify)).BeginInit();
            this.SuspendLayout();
            // 
            // imageViewerMagnify
            // 
            this.imageViewerMagnify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.imageViewerMagnify.BackColor = System.Drawing.Color.FromArgb(10, 0, 0, 0);
            this.imageViewerMagnify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imageViewerMagnify.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.imageViewerMagnify.ForeColor = System.Drawing.Color.White;
            this.imageViewerMagnify.Location = new System.Drawing.Point(206, 112);
            this.imageViewerMagnify.Name = "imageViewerMagnify";
            this.imageViewerMagnify.Size = new System.Drawing.Size(21, 20);
            this.imageViewerMagnify.TabIndex = 29;
            this.imageViewerMagnify.Text = "+";
            this.imageViewerMagnify.ThemeName = "Office2013Light";
            this.toolTip.SetToolTip(this.imageViewerMagnify, "Open in a separate window");
            this.imageViewerMagnify.Click += new System.EventHandler(this.ImageViewerMagnifyClicked);
            ((Telerik.WinControls.UI.RadButtonElement)(this.imageViewerMagnify.GetChildAt(0))).Text = "+";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.imageViewerMagnify.GetChildAt(0).GetChildAt(2))).Width = 0F;
            // 
            // LiveVideoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.imageViewerMagnify);
            this.Name = "LiveVideoControl";
            this.Size = new System.Drawing.Size(228, 136);
            ((System.ComponentModel.ISupportInitialize)(this.imageViewerMagnify)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.Themes.Office2013LightTheme office2013LightTheme1;
        private System.Windows.Forms.ToolTip toolTip;
        private Telerik.WinControls.UI.RadButton imageViewerMagnify;
    }
}
