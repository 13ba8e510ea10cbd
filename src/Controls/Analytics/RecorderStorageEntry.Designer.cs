namespace ManagementToolbox.Controls.Analytics {
    partial class RecorderStorageEntry {
        
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        private void InitializeComponent() {
            this.radPanelHolder = new Telerik.WinControls.UI.RadPanel();
            this.radPanelContainer = new Telerik.WinControls.UI.RadPanel();
            this.panelOverview = new Telerik.WinControls.UI.RadPanel();
            this.radPanelStorage = new Telerik.WinControls.UI.RadLabel();
            this.radPanelOverview = new Telerik.WinControls.UI.RadLabel();
            this.radLabelTotalStorage = new Telerik.WinControls.UI.RadLabel();
            this.radLabelUsage = new Telerik.WinControls.UI.RadLabel();
            this.radLabelFreeStorage = new Telerik.WinControls.UI.RadLabel();
            this.radLabelDiskName = new Telerik.WinControls.UI.RadLabel();
            this.radLabelGroupName = new Telerik.WinControls.UI.RadLabel();
            this.radLabelRootElement = new Telerik.WinControls.UI.RadLabelRootElement();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelHolder)).BeginInit();
            this.radPanelHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelContainer)).BeginInit();
            this.radPanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelOverview)).BeginInit();
            this.panelOverview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelStorage)).BeginInit();
            this.radPanelStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTotalStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFreeStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDiskName)).BeginInit();
            this.radLabelDiskName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelGroupName)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanelHolder
            // 
            this.radPanelHolder.BackColor = System.Drawing.Color.Transparent;
            this.radPanelHolder.CausesValidation = false;
            this.radPanelHolder.Controls.Add(this.radPanelContainer);
            this.radPanelHolder.Controls.Add(this.radLabelDiskName);
            this.radPanelHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelHolder.EnableAnalytics = false;
            this.radPanelHolder.EnableGestures = false;
            this.radPanelHolder.Location = new System.Drawing.Point(0, 0);
            this.radPanelHolder.Name = "radPanelHolder";
            this.radPanelHolder.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.radPanelHolder.ShowItemToolTips = false;
            this.radPanelHolder.Size = new System.Drawing.Size(330, 35);
            this.radPanelHolder.TabIndex = 28;
            this.radPanelHolder.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelHolder.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this.radPanelHolder.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.radPanelHolder.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            this.radPanelHolder.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radPanelContainer
            // 
            this.radPanelContainer.CausesValidation = false;
            this.radPanelContainer.Controls.Add(this.panelOverview);
            this.radPanelContainer.Controls.Add(this.radLabelTotalStorage);
            this.radPanelContainer.Controls.Add(this.radLabelUsage);
            this.radPanelContainer.Controls.Add(this.radLabelFreeStorage);
            this.radPanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanelContainer.EnableAnalytics = false;
            this.radPanelContainer.EnableGestures = false;
            this.radPanelContainer.Location = new System.Drawing.Point(120, 0);
            this.radPanelContainer.Name = "radPanelContainer";
            this.radPanelContainer.Size = new System.Drawing.Size(210, 34);
            this.radPanelContainer.TabIndex = 29;
            this.radPanelContainer.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            // 
            // panelOverview
            // 
            this.panelOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOverview.BackColor = System.Drawing.Color.Transparent;
            this.panelOverview.CausesValidation = false;
            this.panelOverview.Controls.Add(this.radPanelStorage);
            this.panelOverview.EnableAnalytics = false;
            this.panelOverview.EnableGestures = false;
            this.panelOverview.Location = new System.Drawing.Point(1, 19);
            this.panelOverview.Name = "panelOverview";
            this.panelOverview.ShowItemToolTips = false;
            this.panelOverview.Size = new System.Drawing.Size(206, 14);
            this.panelOverview.TabIndex = 26;
            this.panelOverview.ThemeName = "TelerikMetro";
            ((Telerik.WinControls.UI.RadPanelElement)(this.panelOverview.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelOverview.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(( (int) ( ( (byte) ( 214 ) ) ) ), ( (int) ( ( (byte) ( 223 ) ) ) ), ( (int) ( ( (byte) ( 228 ) ) ) ));
            this.panelOverview.GetChildAt(0).GetChildAt(1).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radPanelStorage
            // 
            this.radPanelStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanelStorage.AutoSize = false;
            this.radPanelStorage.BackColor = System.Drawing.Color.YellowGreen;
            this.radPanelStorage.CausesValidation = false;
            this.radPanelStorage.Controls.Add(this.radPanelOverview);
            this.radPanelStorage.EnableAnalytics = false;
            this.radPanelStorage.EnableGestures = false;
            this.radPanelStorage.Location = new System.Drawing.Point(1, 1);
            this.radPanelStorage.Name = "radPanelStorage";
            this.radPanelStorage.ShowItemToolTips = false;
            this.radPanelStorage.Size = new System.Drawing.Size(204, 12);
            this.radPanelStorage.TabIndex = 28;
            // 
            // radPanelOverview
            // 
            this.radPanelOverview.AutoSize = false;
            this.radPanelOverview.BackColor = System.Drawing.Color.Gainsboro;
            this.radPanelOverview.CausesValidation = false;
            this.radPanelOverview.Dock = System.Windows.Forms.DockStyle.Right;
            this.radPanelOverview.EnableAnalytics = false;
            this.radPanelOverview.EnableGestures = false;
            this.radPanelOverview.Location = new System.Drawing.Point(65, 0);
            this.radPanelOverview.Name = "radPanelOverview";
            this.radPanelOverview.ShowItemToolTips = false;
            this.radPanelOverview.Size = new System.Drawing.Size(139, 12);
            this.radPanelOverview.TabIndex = 28;
            // 
            // radLabelTotalStorage
            // 
            this.radLabelTotalStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radLabelTotalStorage.AutoSize = false;
            this.radLabelTotalStorage.BackColor = System.Drawing.Color.Transparent;
            this.radLabelTotalStorage.CausesValidation = false;
            this.radLabelTotalStorage.EnableAnalytics = false;
            this.radLabelTotalStorage.EnableGestures = false;
            this.radLabelTotalStorage.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelTotalStorage.ForeColor = System.Drawing.Color.Black;
            this.radLabelTotalStorage.Location = new System.Drawing.Point(3, 7);
            this.radLabelTotalStorage.Name = "radLabelTotalStorage";
            this.radLabelTotalStorage.Size = new System.Drawing.Size(59, 12);
            this.radLabelTotalStorage.TabIndex = 28;
            this.radLabelTotalStorage.Text = "658.9 GB";
            this.radLabelTotalStorage.TextWrap = false;
            // 
            // radLabelUsage
            // 
            this.radLabelUsage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelUsage.AutoSize = false;
            this.radLabelUsage.BackColor = System.Drawing.Color.Transparent;
            this.radLabelUsage.CausesValidation = false;
            this.radLabelUsage.EnableAnalytics = false;
            this.radLabelUsage.EnableGestures = false;
            this.radLabelUsage.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelUsage.ForeColor = System.Drawing.Color.Black;
            this.radLabelUsage.Location = new System.Drawing.Point(61, 7);
            this.radLabelUsage.Name = "radLabelUsage";
            this.radLabelUsage.ShowItemToolTips = false;
            this.radLabelUsage.Size = new System.Drawing.Size(73, 12);
            this.radLabelUsage.TabIndex = 30;
            this.radLabelUsage.Text = "209.9 GB Used";
            this.radLabelUsage.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelUsage.TextWrap = false;
            // 
            // radLabelFreeStorage
            // 
            this.radLabelFreeStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radLabelFreeStorage.AutoSize = false;
            this.radLabelFreeStorage.BackColor = System.Drawing.Color.Transparent;
            this.radLabelFreeStorage.CausesValidation = false;
            this.radLabelFreeStorage.EnableAnalytics = false;
            this.radLabelFreeStorage.EnableGestures = false;
            this.radLabelFreeStorage.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelFreeStorage.ForeColor = System.Drawing.Color.Black;
            this.radLabelFreeStorage.Location = new System.Drawing.Point(126, 7);
            this.radLabelFreeStorage.Name = "radLabelFreeStorage";
            this.radLabelFreeStorage.ShowItemToolTips = false;
            this.radLabelFreeStorage.Size = new System.Drawing.Size(80, 12);
            this.radLabelFreeStorage.TabIndex = 27;
            this.radLabelFreeStorage.Text = "449.0 GB Free";
            this.radLabelFreeStorage.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.radLabelFreeStorage.TextWrap = false;
            // 
            // radLabelDiskName
            // 
            this.radLabelDiskName.AutoSize = false;
            this.radLabelDiskName.BackColor = System.Drawing.Color.Transparent;
            this.radLabelDiskName.CausesValidation = false;
            this.radLabelDiskName.Controls.Add(this.radLabelGroupName);
            this.radLabelDiskName.Dock = System.Windows.Forms.DockStyle.Left;
            this.radLabelDiskName.EnableAnalytics = false;
            this.radLabelDiskName.EnableGestures = false;
            this.radLabelDiskName.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelDiskName.ForeColor = System.Drawing.Color.DimGray;
            this.radLabelDiskName.Location = new System.Drawing.Point(0, 0);
            this.radLabelDiskName.MinimumSize = new System.Drawing.Size(120, 0);
            this.radLabelDiskName.Name = "radLabelDiskName";
            this.radLabelDiskName.Padding = new System.Windows.Forms.Padding(0, 18, 0, 0);
            this.radLabelDiskName.RootElement.MaxSize = new System.Drawing.Size(0, 0);
            this.radLabelDiskName.RootElement.MinSize = new System.Drawing.Size(120, 0);
            this.radLabelDiskName.ShowItemToolTips = false;
            this.radLabelDiskName.Size = new System.Drawing.Size(120, 34);
            this.radLabelDiskName.TabIndex = 28;
            this.radLabelDiskName.TextWrap = false;
            // 
            // radLabelGroupName
            // 
            this.radLabelGroupName.AutoSize = false;
            this.radLabelGroupName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.radLabelGroupName.Font = new System.Drawing.Font("Segoe UI", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabelGroupName.ForeColor = System.Drawing.Color.FromArgb(( (int) ( ( (byte) ( 46 ) ) ) ), ( (int) ( ( (byte) ( 73 ) ) ) ), ( (int) ( ( (byte) ( 103 ) ) ) ));
            this.radLabelGroupName.Location = new System.Drawing.Point(1, 5);
            this.radLabelGroupName.Name = "radLabelGroupName";
            this.radLabelGroupName.Size = new System.Drawing.Size(80, 14);
            this.radLabelGroupName.TabIndex = 31;
            this.radLabelGroupName.Text = "radLabel1";
            this.radLabelGroupName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radLabelGroupName.Visible = false;
            // 
            // radLabelRootElement
            // 
            this.radLabelRootElement.Name = "radLabelRootElement";
            // 
            // RecorderStorageEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.radPanelHolder);
            this.DoubleBuffered = true;
            this.Name = "RecorderStorageEntry";
            this.Size = new System.Drawing.Size(330, 35);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelHolder)).EndInit();
            this.radPanelHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelContainer)).EndInit();
            this.radPanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelOverview)).EndInit();
            this.panelOverview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelStorage)).EndInit();
            this.radPanelStorage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelTotalStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelFreeStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelDiskName)).EndInit();
            this.radLabelDiskName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radLabelGroupName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Telerik.WinControls.UI.RadPanel radPanelHolder;
        private Telerik.WinControls.UI.RadLabel radLabelTotalStorage;
        private Telerik.WinControls.UI.RadLabel radLabelUsage;
        private Telerik.WinControls.UI.RadPanel panelOverview;
        private Telerik.WinControls.UI.RadLabel radPanelStorage;
        private Telerik.WinControls.UI.RadLabel radPanelOverview;
        private Telerik.WinControls.UI.RadLabel radLabelDiskName;
        private Telerik.WinControls.UI.RadLabel radLabelFreeStorage;
        private Telerik.WinControls.UI.RadPanel radPanelContainer;
        private Telerik.WinControls.UI.RadLabelRootElement radLabelRootElement;
        private Telerik.WinControls.UI.RadLabel radLabelGroupName;
    }
}
