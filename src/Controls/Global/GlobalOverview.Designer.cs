namespace ManagementToolbox.Controls.Global
{
    partial class GlobalOverview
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
            this._pnlSiteContainer = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlHeader = new Telerik.WinControls.UI.RadPanel();
            this._pnlSiteCountContainer = new Telerik.WinControls.UI.RadPanel();
            this._lblSiteDownCaption = new Telerik.WinControls.UI.RadLabel();
            this._lblSiteDownCount = new Telerik.WinControls.UI.RadLabel();
            this._pnlServerDownCounterContainer = new Telerik.WinControls.UI.RadPanel();
            this._lblServerDownCaption = new Telerik.WinControls.UI.RadLabel();
            this._lblServerDownCounter = new Telerik.WinControls.UI.RadLabel();
            this._pnlCameraDownCounterContainer = new Telerik.WinControls.UI.RadPanel();
            this._lblCamerasDownCaption = new Telerik.WinControls.UI.RadLabel();
            this._lblCamerasDownCounter = new Telerik.WinControls.UI.RadLabel();
            this._lblTitle = new Telerik.WinControls.UI.RadLabel();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._lblSiteCount = new Telerik.WinControls.UI.RadLabel();
            this._sfdExcelReport = new System.Windows.Forms.SaveFileDialog();
            this._pnlSites = new Telerik.WinControls.UI.RadPanel();
            this._pnlSitesHeader = new Telerik.WinControls.UI.RadPanel();
            this._nmiExportReport = new ManagementToolbox.Controls.Menu.NavigationMenuItem();
            this._notificationCenter = new ManagementToolbox.Controls.Global.Notifications.NotificationCenter();
            ((System.ComponentModel.ISupportInitialize)(this._pnlHeader)).BeginInit();
            this._pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlSiteCountContainer)).BeginInit();
            this._pnlSiteCountContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteDownCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteDownCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlServerDownCounterContainer)).BeginInit();
            this._pnlServerDownCounterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lblServerDownCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblServerDownCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlCameraDownCounterContainer)).BeginInit();
            this._pnlCameraDownCounterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._lblCamerasDownCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblCamerasDownCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlSites)).BeginInit();
            this._pnlSites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlSitesHeader)).BeginInit();
            this._pnlSitesHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlSiteContainer
            // 
            this._pnlSiteContainer.AutoScroll = true;
            this._pnlSiteContainer.BackColor = System.Drawing.Color.White;
            this._pnlSiteContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlSiteContainer.Location = new System.Drawing.Point(1, 54);
            this._pnlSiteContainer.Name = "_pnlSiteContainer";
            this._pnlSiteContainer.Padding = new System.Windows.Forms.Padding(5, 5, 10, 10);
            this._pnlSiteContainer.Size = new System.Drawing.Size(951, 669);
            this._pnlSiteContainer.TabIndex = 1;
            // 
            // _pnlHeader
            // 
            this._pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(87)))), ((int)(((byte)(115)))));
            this._pnlHeader.Controls.Add(this._pnlSiteCountContainer);
            this._pnlHeader.Controls.Add(this._pnlServerDownCounterContainer);
            this._pnlHeader.Controls.Add(this._pnlCameraDownCounterContainer);
            this._pnlHeader.Controls.Add(this._lblTitle);
            this._pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlHeader.Location = new System.Drawing.Point(0, 0);
            this._pnlHeader.Name = "_pnlHeader";
            this._pnlHeader.Size = new System.Drawing.Size(1320, 74);
            this._pnlHeader.TabIndex = 2;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).BottomWidth = 4F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(82)))), ((int)(((byte)(137)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(56)))), ((int)(((byte)(104)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlHeader.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // _pnlSiteCountContainer
            // 
            this._pnlSiteCountContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlSiteCountContainer.BackColor = System.Drawing.Color.Transparent;
            this._pnlSiteCountContainer.Controls.Add(this._lblSiteDownCaption);
            this._pnlSiteCountContainer.Controls.Add(this._lblSiteDownCount);
            this._pnlSiteCountContainer.Location = new System.Drawing.Point(564, 17);
            this._pnlSiteCountContainer.Name = "_pnlSiteCountContainer";
            this._pnlSiteCountContainer.Size = new System.Drawing.Size(233, 44);
            this._pnlSiteCountContainer.TabIndex = 3;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).Width = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).LeftWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).TopWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).RightWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).BottomWidth = 5F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSiteCountContainer.GetChildAt(0).GetChildAt(1))).Shape = null;
            // 
            // _lblSiteDownCaption
            // 
            this._lblSiteDownCaption.AutoSize = false;
            this._lblSiteDownCaption.BackColor = System.Drawing.Color.Transparent;
            this._lblSiteDownCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSiteDownCaption.ForeColor = System.Drawing.Color.White;
            this._lblSiteDownCaption.Location = new System.Drawing.Point(63, 9);
            this._lblSiteDownCaption.Name = "_lblSiteDownCaption";
            this._lblSiteDownCaption.Size = new System.Drawing.Size(180, 26);
            this._lblSiteDownCaption.TabIndex = 25;
            this._lblSiteDownCaption.Text = "Sites Offline";
            this._lblSiteDownCaption.TextWrap = false;
            // 
            // _lblSiteDownCount
            // 
            this._lblSiteDownCount.AutoSize = false;
            this._lblSiteDownCount.BackColor = System.Drawing.Color.Transparent;
            this._lblSiteDownCount.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSiteDownCount.ForeColor = System.Drawing.Color.White;
            this._lblSiteDownCount.Location = new System.Drawing.Point(8, 6);
            this._lblSiteDownCount.Name = "_lblSiteDownCount";
            this._lblSiteDownCount.Size = new System.Drawing.Size(50, 30);
            this._lblSiteDownCount.TabIndex = 24;
            this._lblSiteDownCount.Text = "0";
            this._lblSiteDownCount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlServerDownCounterContainer
            // 
            this._pnlServerDownCounterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlServerDownCounterContainer.BackColor = System.Drawing.Color.Transparent;
            this._pnlServerDownCounterContainer.Controls.Add(this._lblServerDownCaption);
            this._pnlServerDownCounterContainer.Controls.Add(this._lblServerDownCounter);
            this._pnlServerDownCounterContainer.Location = new System.Drawing.Point(803, 17);
            this._pnlServerDownCounterContainer.Name = "_pnlServerDownCounterContainer";
            this._pnlServerDownCounterContainer.Size = new System.Drawing.Size(244, 44);
            this._pnlServerDownCounterContainer.TabIndex = 2;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).Width = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).LeftWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).TopWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).RightWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).BottomWidth = 5F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlServerDownCounterContainer.GetChildAt(0).GetChildAt(1))).Shape = null;
            // 
            // _lblServerDownCaption
            // 
            this._lblServerDownCaption.AutoSize = false;
            this._lblServerDownCaption.BackColor = System.Drawing.Color.Transparent;
            this._lblServerDownCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblServerDownCaption.ForeColor = System.Drawing.Color.White;
            this._lblServerDownCaption.Location = new System.Drawing.Point(65, 9);
            this._lblServerDownCaption.Name = "_lblServerDownCaption";
            this._lblServerDownCaption.Size = new System.Drawing.Size(187, 26);
            this._lblServerDownCaption.TabIndex = 25;
            this._lblServerDownCaption.Text = "Servers Not Responding";
            this._lblServerDownCaption.TextWrap = false;
            // 
            // _lblServerDownCounter
            // 
            this._lblServerDownCounter.AutoSize = false;
            this._lblServerDownCounter.BackColor = System.Drawing.Color.Transparent;
            this._lblServerDownCounter.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblServerDownCounter.ForeColor = System.Drawing.Color.White;
            this._lblServerDownCounter.Location = new System.Drawing.Point(8, 6);
            this._lblServerDownCounter.Name = "_lblServerDownCounter";
            this._lblServerDownCounter.Size = new System.Drawing.Size(50, 30);
            this._lblServerDownCounter.TabIndex = 24;
            this._lblServerDownCounter.Text = "0";
            this._lblServerDownCounter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _pnlCameraDownCounterContainer
            // 
            this._pnlCameraDownCounterContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlCameraDownCounterContainer.BackColor = System.Drawing.Color.Transparent;
            this._pnlCameraDownCounterContainer.Controls.Add(this._lblCamerasDownCaption);
            this._pnlCameraDownCounterContainer.Controls.Add(this._lblCamerasDownCounter);
            this._pnlCameraDownCounterContainer.Location = new System.Drawing.Point(1053, 17);
            this._pnlCameraDownCounterContainer.Name = "_pnlCameraDownCounterContainer";
            this._pnlCameraDownCounterContainer.Size = new System.Drawing.Size(252, 44);
            this._pnlCameraDownCounterContainer.TabIndex = 1;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).Width = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).LeftWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).TopWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).RightWidth = 1F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).BottomWidth = 5F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(58)))), ((int)(((byte)(78)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.White;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).Visibility = Telerik.WinControls.ElementVisibility.Visible;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlCameraDownCounterContainer.GetChildAt(0).GetChildAt(1))).Shape = null;
            // 
            // _lblCamerasDownCaption
            // 
            this._lblCamerasDownCaption.AutoSize = false;
            this._lblCamerasDownCaption.BackColor = System.Drawing.Color.Transparent;
            this._lblCamerasDownCaption.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCamerasDownCaption.ForeColor = System.Drawing.Color.White;
            this._lblCamerasDownCaption.Location = new System.Drawing.Point(64, 9);
            this._lblCamerasDownCaption.Name = "_lblCamerasDownCaption";
            this._lblCamerasDownCaption.Size = new System.Drawing.Size(188, 26);
            this._lblCamerasDownCaption.TabIndex = 25;
            this._lblCamerasDownCaption.Text = "Cameras Not Responding";
            this._lblCamerasDownCaption.TextWrap = false;
            // 
            // _lblCamerasDownCounter
            // 
            this._lblCamerasDownCounter.AutoSize = false;
            this._lblCamerasDownCounter.BackColor = System.Drawing.Color.Transparent;
            this._lblCamerasDownCounter.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblCamerasDownCounter.ForeColor = System.Drawing.Color.White;
            this._lblCamerasDownCounter.Location = new System.Drawing.Point(8, 6);
            this._lblCamerasDownCounter.Name = "_lblCamerasDownCounter";
            this._lblCamerasDownCounter.Size = new System.Drawing.Size(50, 30);
            this._lblCamerasDownCounter.TabIndex = 24;
            this._lblCamerasDownCounter.Text = "0";
            this._lblCamerasDownCounter.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _lblTitle
            // 
            this._lblTitle.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblTitle.ForeColor = System.Drawing.Color.White;
            this._lblTitle.Location = new System.Drawing.Point(11, 17);
            this._lblTitle.Name = "_lblTitle";
            this._lblTitle.Size = new System.Drawing.Size(181, 33);
            this._lblTitle.TabIndex = 0;
            this._lblTitle.Text = "Global Overview";
            // 
            // _lblSiteCount
            // 
            this._lblSiteCount.AutoSize = false;
            this._lblSiteCount.BackColor = System.Drawing.Color.White;
            this._lblSiteCount.Dock = System.Windows.Forms.DockStyle.Left;
            this._lblSiteCount.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblSiteCount.ForeColor = System.Drawing.Color.Gray;
            this._lblSiteCount.Location = new System.Drawing.Point(0, 0);
            this._lblSiteCount.Name = "_lblSiteCount";
            this._lblSiteCount.Padding = new System.Windows.Forms.Padding(6, 2, 4, 2);
            this._lblSiteCount.Size = new System.Drawing.Size(288, 51);
            this._lblSiteCount.TabIndex = 104;
            this._lblSiteCount.Text = "0 Sites";
            // 
            // _pnlSites
            // 
            this._pnlSites.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlSites.Controls.Add(this._pnlSiteContainer);
            this._pnlSites.Controls.Add(this._pnlSitesHeader);
            this._pnlSites.Location = new System.Drawing.Point(11, 90);
            this._pnlSites.Name = "_pnlSites";
            this._pnlSites.Padding = new System.Windows.Forms.Padding(1);
            this._pnlSites.Size = new System.Drawing.Size(953, 724);
            this._pnlSites.TabIndex = 31;
            ((Telerik.WinControls.UI.RadPanelElement)(this._pnlSites.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSites.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // _pnlSitesHeader
            // 
            this._pnlSitesHeader.BackColor = System.Drawing.Color.White;
            this._pnlSitesHeader.Controls.Add(this._nmiExportReport);
            this._pnlSitesHeader.Controls.Add(this._lblSiteCount);
            this._pnlSitesHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlSitesHeader.Location = new System.Drawing.Point(1, 1);
            this._pnlSitesHeader.Name = "_pnlSitesHeader";
            this._pnlSitesHeader.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this._pnlSitesHeader.Size = new System.Drawing.Size(951, 53);
            this._pnlSitesHeader.TabIndex = 31;
            ((Telerik.WinControls.UI.RadPanelElement)(this._pnlSitesHeader.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadPanelElement)(this._pnlSitesHeader.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).BottomWidth = 2F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(238)))), ((int)(((byte)(244)))));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this._pnlSitesHeader.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            // 
            // _nmiExportReport
            // 
            this._nmiExportReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._nmiExportReport.BackColor = System.Drawing.Color.Transparent;
            this._nmiExportReport.FontColor = System.Drawing.Color.DodgerBlue;
            this._nmiExportReport.HoverBackgroundColor = System.Drawing.Color.White;
            this._nmiExportReport.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
            this._nmiExportReport.Icon = "";
            this._nmiExportReport.IconColor = System.Drawing.Color.DodgerBlue;
            this._nmiExportReport.IconFont = new System.Drawing.Font("FontAwesome", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nmiExportReport.IconLocation = new System.Drawing.Point(5, 8);
            this._nmiExportReport.LabelFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._nmiExportReport.LabelPadding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this._nmiExportReport.Location = new System.Drawing.Point(765, 11);
            this._nmiExportReport.MenuText = "Export Report";
            this._nmiExportReport.Name = "_nmiExportReport";
            this._nmiExportReport.SelectedBackgroundColor = System.Drawing.Color.White;
            this._nmiExportReport.SelectedFontColor = System.Drawing.Color.DodgerBlue;
            this._nmiExportReport.Size = new System.Drawing.Size(175, 29);
            this._nmiExportReport.TabIndex = 101;
            this._nmiExportReport.TabStop = false;
            this._nmiExportReport.Click += new System.EventHandler(this.OnClick);
            // 
            // _notificationCenter
            // 
            this._notificationCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._notificationCenter.BackColor = System.Drawing.Color.White;
            this._notificationCenter.Location = new System.Drawing.Point(980, 90);
            this._notificationCenter.Name = "_notificationCenter";
            this._notificationCenter.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this._notificationCenter.Size = new System.Drawing.Size(325, 724);
            this._notificationCenter.TabIndex = 3;
            // 
            // GlobalOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(238)))), ((int)(((byte)(244)))));
            this.Controls.Add(this._pnlSites);
            this.Controls.Add(this._notificationCenter);
            this.Controls.Add(this._pnlHeader);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GlobalOverview";
            this.Size = new System.Drawing.Size(1320, 828);
            ((System.ComponentModel.ISupportInitialize)(this._pnlHeader)).EndInit();
            this._pnlHeader.ResumeLayout(false);
            this._pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pnlSiteCountContainer)).EndInit();
            this._pnlSiteCountContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteDownCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteDownCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlServerDownCounterContainer)).EndInit();
            this._pnlServerDownCounterContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lblServerDownCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblServerDownCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlCameraDownCounterContainer)).EndInit();
            this._pnlCameraDownCounterContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._lblCamerasDownCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblCamerasDownCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblSiteCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pnlSites)).EndInit();
            this._pnlSites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pnlSitesHeader)).EndInit();
            this._pnlSitesHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel _pnlSiteContainer;
        private Telerik.WinControls.UI.RadPanel _pnlHeader;
        private Telerik.WinControls.UI.RadLabel _lblTitle;
        private Telerik.WinControls.UI.RadPanel _pnlCameraDownCounterContainer;
        private Telerik.WinControls.UI.RadLabel _lblCamerasDownCounter;
        private Telerik.WinControls.UI.RadLabel _lblCamerasDownCaption;
        private Telerik.WinControls.UI.RadPanel _pnlServerDownCounterContainer;
        private Telerik.WinControls.UI.RadLabel _lblServerDownCaption;
        private Telerik.WinControls.UI.RadLabel _lblServerDownCounter;
        private Telerik.WinControls.UI.RadPanel _pnlSiteCountContainer;
        private Telerik.WinControls.UI.RadLabel _lblSiteDownCaption;
        private Telerik.WinControls.UI.RadLabel _lblSiteDownCount;
        private ManagementToolbox.Controls.Global.Notifications.NotificationCenter _notificationCenter;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.SaveFileDialog _sfdExcelReport;
        private Telerik.WinControls.UI.RadLabel _lblSiteCount;
        private ManagementToolbox.Controls.Menu.NavigationMenuItem _nmiExportReport;
        private Telerik.WinControls.UI.RadPanel _pnlSites;
        private Telerik.WinControls.UI.RadPanel _pnlSitesHeader;
    }
}
