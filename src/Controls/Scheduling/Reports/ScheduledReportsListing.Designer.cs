namespace ManagementToolbox.Controls.Scheduling.Reports
{
	partial class ScheduledReportsListing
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
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			this.panelTableHolder = new Telerik.WinControls.UI.RadPanel();
			this.panelRightSide = new Telerik.WinControls.UI.RadPanel();
			this.panelNoScheduleReportSelected = new Telerik.WinControls.UI.RadPanel();
			this.panelDownloadResultsHolder = new Telerik.WinControls.UI.RadPanel();
			this.labelDownloadResults = new System.Windows.Forms.Label();
			this.labelAvailableDownloads = new System.Windows.Forms.Label();
			this.labelDivider = new System.Windows.Forms.Label();
			this.panelRightHolder = new Telerik.WinControls.UI.RadPanel();
			this.labelActions = new System.Windows.Forms.Label();
			this.panelTop = new Telerik.WinControls.UI.RadPanel();
			this.btnRefreshList = new System.Windows.Forms.Button();
			this.gridView = new Telerik.WinControls.UI.RadGridView();
			this.panelLoadingTableHolder = new Telerik.WinControls.UI.RadPanel();
			this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
			this.labelLoading = new Telerik.WinControls.UI.RadLabel();
			this.panelNoSchedulesOuterHolder = new Telerik.WinControls.UI.RadLabel();
			this.labelNoSchedules = new Telerik.WinControls.UI.RadLabel();
			this.labelNoSchedulesHint = new Telerik.WinControls.UI.RadLabel();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.labelSpacer = new System.Windows.Forms.Label();
			this.menuItemDelete = new global::ManagementToolbox.Controls.Menu.NavigationMenuItem();
			this.menuItemEdit = new global::ManagementToolbox.Controls.Menu.NavigationMenuItem();
			this.SearchInputInline = new global::ManagementToolbox.Controls.Global.SearchInput();
			((System.ComponentModel.ISupportInitialize)(this.panelTableHolder)).BeginInit();
			this.panelTableHolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelRightSide)).BeginInit();
			this.panelRightSide.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelNoScheduleReportSelected)).BeginInit();
			this.panelNoScheduleReportSelected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelDownloadResultsHolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRightHolder)).BeginInit();
			this.panelRightHolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).BeginInit();
			this.gridView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelLoadingTableHolder)).BeginInit();
			this.panelLoadingTableHolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelNoSchedulesOuterHolder)).BeginInit();
			this.panelNoSchedulesOuterHolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelNoSchedules)).BeginInit();
			this.labelNoSchedules.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelNoSchedulesHint)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTableHolder
			// 
			this.panelTableHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTableHolder.BackColor = System.Drawing.Color.White;
			this.panelTableHolder.Controls.Add(this.panelRightSide);
			this.panelTableHolder.Controls.Add(this.panelTop);
			this.panelTableHolder.Controls.Add(this.gridView);
			this.panelTableHolder.Location = new System.Drawing.Point(6, 16);
			this.panelTableHolder.Name = "panelTableHolder";
			this.panelTableHolder.Size = new System.Drawing.Size(1245, 845);
			this.panelTableHolder.TabIndex = 122;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelTableHolder.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).TopWidth = 0.9999998F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).BottomWidth = 0.9999998F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).InnerColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(106)))), ((int)(((byte)(18)))));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTableHolder.GetChildAt(0).GetChildAt(1))).ZIndex = 5;
			// 
			// panelRightSide
			// 
			this.panelRightSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelRightSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.panelRightSide.Controls.Add(this.panelNoScheduleReportSelected);
			this.panelRightSide.Controls.Add(this.panelRightHolder);
			this.panelRightSide.Location = new System.Drawing.Point(1043, 61);
			this.panelRightSide.Name = "panelRightSide";
			this.panelRightSide.Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
			this.panelRightSide.Size = new System.Drawing.Size(200, 782);
			this.panelRightSide.TabIndex = 122;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelRightSide.GetChildAt(0))).Text = "";
			((Telerik.WinControls.UI.RadPanelElement)(this.panelRightSide.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(10, 0, 10, 10);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).LeftShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightSide.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			// 
			// panelNoScheduleReportSelected
			// 
			this.panelNoScheduleReportSelected.Controls.Add(this.panelDownloadResultsHolder);
			this.panelNoScheduleReportSelected.Controls.Add(this.labelDownloadResults);
			this.panelNoScheduleReportSelected.Controls.Add(this.labelAvailableDownloads);
			this.panelNoScheduleReportSelected.Controls.Add(this.labelDivider);
			this.panelNoScheduleReportSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNoScheduleReportSelected.Location = new System.Drawing.Point(10, 122);
			this.panelNoScheduleReportSelected.Name = "panelNoScheduleReportSelected";
			this.panelNoScheduleReportSelected.Size = new System.Drawing.Size(180, 650);
			this.panelNoScheduleReportSelected.TabIndex = 101;
			this.panelNoScheduleReportSelected.Visible = false;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelNoScheduleReportSelected.GetChildAt(0))).Text = "";
			((Telerik.WinControls.UI.RadPanelElement)(this.panelNoScheduleReportSelected.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelNoScheduleReportSelected.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// panelDownloadResultsHolder
			// 
			this.panelDownloadResultsHolder.AutoScroll = true;
			this.panelDownloadResultsHolder.BackColor = System.Drawing.Color.Transparent;
			this.panelDownloadResultsHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDownloadResultsHolder.Location = new System.Drawing.Point(0, 58);
			this.panelDownloadResultsHolder.Name = "panelDownloadResultsHolder";
			this.panelDownloadResultsHolder.Size = new System.Drawing.Size(180, 592);
			this.panelDownloadResultsHolder.TabIndex = 91;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelDownloadResultsHolder.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelDownloadResultsHolder.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// labelDownloadResults
			// 
			this.labelDownloadResults.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDownloadResults.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDownloadResults.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelDownloadResults.Location = new System.Drawing.Point(0, 38);
			this.labelDownloadResults.Name = "labelDownloadResults";
			this.labelDownloadResults.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
			this.labelDownloadResults.Size = new System.Drawing.Size(180, 20);
			this.labelDownloadResults.TabIndex = 90;
			this.labelDownloadResults.Text = "No reports have run yet";
			this.labelDownloadResults.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAvailableDownloads
			// 
			this.labelAvailableDownloads.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelAvailableDownloads.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAvailableDownloads.ForeColor = System.Drawing.Color.Gray;
			this.labelAvailableDownloads.Location = new System.Drawing.Point(0, 1);
			this.labelAvailableDownloads.Name = "labelAvailableDownloads";
			this.labelAvailableDownloads.Size = new System.Drawing.Size(180, 37);
			this.labelAvailableDownloads.TabIndex = 89;
			this.labelAvailableDownloads.Text = "Available Downloads";
			this.labelAvailableDownloads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDivider
			// 
			this.labelDivider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.labelDivider.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelDivider.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDivider.ForeColor = System.Drawing.Color.Gray;
			this.labelDivider.Location = new System.Drawing.Point(0, 0);
			this.labelDivider.Name = "labelDivider";
			this.labelDivider.Size = new System.Drawing.Size(180, 1);
			this.labelDivider.TabIndex = 88;
			this.labelDivider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelRightHolder
			// 
			this.panelRightHolder.Controls.Add(this.menuItemDelete);
			this.panelRightHolder.Controls.Add(this.menuItemEdit);
			this.panelRightHolder.Controls.Add(this.labelActions);
			this.panelRightHolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRightHolder.Location = new System.Drawing.Point(10, 0);
			this.panelRightHolder.Name = "panelRightHolder";
			this.panelRightHolder.Size = new System.Drawing.Size(180, 122);
			this.panelRightHolder.TabIndex = 100;
			this.panelRightHolder.Visible = false;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelRightHolder.GetChildAt(0))).Text = "";
			((Telerik.WinControls.UI.RadPanelElement)(this.panelRightHolder.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(0);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRightHolder.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// labelActions
			// 
			this.labelActions.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelActions.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelActions.ForeColor = System.Drawing.Color.Gray;
			this.labelActions.Location = new System.Drawing.Point(0, 0);
			this.labelActions.Name = "labelActions";
			this.labelActions.Size = new System.Drawing.Size(180, 37);
			this.labelActions.TabIndex = 6;
			this.labelActions.Text = "Actions";
			this.labelActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelTop
			// 
			this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelTop.BackColor = System.Drawing.Color.White;
			this.panelTop.Controls.Add(this.SearchInputInline);
			this.panelTop.Controls.Add(this.btnRefreshList);
			this.panelTop.Location = new System.Drawing.Point(1, 1);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(1242, 60);
			this.panelTop.TabIndex = 119;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelTop.GetChildAt(0))).Text = "";
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).BoxStyle = Telerik.WinControls.BorderBoxStyle.FourBorders;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).LeftColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).TopColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).RightColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).ForeColor = System.Drawing.Color.SkyBlue;
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelTop.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			// 
			// btnRefreshList
			// 
			this.btnRefreshList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
			this.btnRefreshList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRefreshList.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btnRefreshList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
			this.btnRefreshList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(98)))), ((int)(((byte)(163)))));
			this.btnRefreshList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRefreshList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRefreshList.ForeColor = System.Drawing.Color.White;
			this.btnRefreshList.Location = new System.Drawing.Point(13, 15);
			this.btnRefreshList.Name = "btnRefreshList";
			this.btnRefreshList.Size = new System.Drawing.Size(185, 30);
			this.btnRefreshList.TabIndex = 124;
			this.btnRefreshList.TabStop = false;
			this.btnRefreshList.Text = "Schedule New Report";
			this.btnRefreshList.UseVisualStyleBackColor = false;
			this.btnRefreshList.Click += new System.EventHandler(this.btnRefreshList_Click);
			// 
			// gridView
			// 
			this.gridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridView.AutoSizeRows = true;
			this.gridView.Controls.Add(this.panelLoadingTableHolder);
			this.gridView.Controls.Add(this.panelNoSchedulesOuterHolder);
			this.gridView.EnableAnalytics = false;
			this.gridView.EnableGestures = false;
			this.gridView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridView.Location = new System.Drawing.Point(2, 57);
			// 
			// 
			// 
			this.gridView.MasterTemplate.AllowColumnChooser = false;
			this.gridView.MasterTemplate.AllowDragToGroup = false;
			this.gridView.MasterTemplate.AutoGenerateColumns = false;
			this.gridView.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disable;
			this.gridView.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disable;
			this.gridView.MasterTemplate.ShowFilteringRow = false;
			this.gridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gridView.Name = "gridView";
			this.gridView.ShowGroupPanel = false;
			this.gridView.ShowNoDataText = false;
			this.gridView.ShowRowErrors = false;
			this.gridView.Size = new System.Drawing.Size(1040, 786);
			this.gridView.TabIndex = 109;
			this.gridView.ThemeName = "Office2013Light";
			this.gridView.CreateRow += new Telerik.WinControls.UI.GridViewCreateRowEventHandler(this.gridView_CreateRow);
			this.gridView.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.gridView_RowFormatting);
			this.gridView.ViewRowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.gridView_RowFormatting1);
			this.gridView.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridView_CellFormatting);
			this.gridView.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridView_CellFormatting_1);
			this.gridView.ValueChanged += new System.EventHandler(this.gridView_ValueChanged);
			this.gridView.SelectionChanged += new System.EventHandler(this.aLink1_Click);
			this.gridView.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridView_CellDoubleClick);
			this.gridView.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.gridView_CaptureCellValueChanged);
			// 
			// panelLoadingTableHolder
			// 
			this.panelLoadingTableHolder.Controls.Add(this.pictureBoxLoading);
			this.panelLoadingTableHolder.Controls.Add(this.labelLoading);
			this.panelLoadingTableHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLoadingTableHolder.Location = new System.Drawing.Point(0, 0);
			this.panelLoadingTableHolder.Name = "panelLoadingTableHolder";
			this.panelLoadingTableHolder.Padding = new System.Windows.Forms.Padding(10);
			this.panelLoadingTableHolder.Size = new System.Drawing.Size(1040, 786);
			this.panelLoadingTableHolder.TabIndex = 115;
			((Telerik.WinControls.UI.RadPanelElement)(this.panelLoadingTableHolder.GetChildAt(0))).Text = "";
			((Telerik.WinControls.UI.RadPanelElement)(this.panelLoadingTableHolder.GetChildAt(0))).Padding = new System.Windows.Forms.Padding(10);
			((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelLoadingTableHolder.GetChildAt(0).GetChildAt(1))).Width = 0F;
			// 
			// pictureBoxLoading
			// 
			this.pictureBoxLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pictureBoxLoading.BackColor = System.Drawing.Color.White;
			this.pictureBoxLoading.Image = global::ManagementToolbox.Properties.Resources.loading_sm_01;
			this.pictureBoxLoading.Location = new System.Drawing.Point(7, 281);
			this.pictureBoxLoading.Name = "pictureBoxLoading";
			this.pictureBoxLoading.Size = new System.Drawing.Size(1028, 75);
			this.pictureBoxLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxLoading.TabIndex = 118;
			this.pictureBoxLoading.TabStop = false;
			// 
			// labelLoading
			// 
			this.labelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelLoading.AutoSize = false;
			this.labelLoading.Font = new System.Drawing.Font("Microsoft Tai Le", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLoading.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelLoading.Location = new System.Drawing.Point(7, 361);
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Size = new System.Drawing.Size(1028, 56);
			this.labelLoading.TabIndex = 118;
			this.labelLoading.Text = "Loading Scheduled Reports...Please wait";
			this.labelLoading.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelNoSchedulesOuterHolder
			// 
			this.panelNoSchedulesOuterHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelNoSchedulesOuterHolder.AutoSize = false;
			this.panelNoSchedulesOuterHolder.Controls.Add(this.labelNoSchedules);
			this.panelNoSchedulesOuterHolder.Font = new System.Drawing.Font("Microsoft Tai Le", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelNoSchedulesOuterHolder.ForeColor = System.Drawing.Color.SteelBlue;
			this.panelNoSchedulesOuterHolder.Location = new System.Drawing.Point(0, 4);
			this.panelNoSchedulesOuterHolder.Name = "panelNoSchedulesOuterHolder";
			this.panelNoSchedulesOuterHolder.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
			this.panelNoSchedulesOuterHolder.Size = new System.Drawing.Size(1040, 779);
			this.panelNoSchedulesOuterHolder.TabIndex = 112;
			this.panelNoSchedulesOuterHolder.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.panelNoSchedulesOuterHolder.Visible = false;
			this.panelNoSchedulesOuterHolder.VisibleChanged += new System.EventHandler(this.splitPanelRight_VisibleChanged);
			// 
			// labelNoSchedules
			// 
			this.labelNoSchedules.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelNoSchedules.AutoSize = false;
			this.labelNoSchedules.Controls.Add(this.labelNoSchedulesHint);
			this.labelNoSchedules.Font = new System.Drawing.Font("Microsoft Tai Le", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNoSchedules.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelNoSchedules.Location = new System.Drawing.Point(1, 351);
			this.labelNoSchedules.Name = "labelNoSchedules";
			this.labelNoSchedules.Size = new System.Drawing.Size(1039, 77);
			this.labelNoSchedules.TabIndex = 114;
			this.labelNoSchedules.Text = "No Scheduled Reports Found";
			this.labelNoSchedules.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelNoSchedulesHint
			// 
			this.labelNoSchedulesHint.AutoSize = false;
			this.labelNoSchedulesHint.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelNoSchedulesHint.Font = new System.Drawing.Font("Microsoft Tai Le", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNoSchedulesHint.ForeColor = System.Drawing.Color.SteelBlue;
			this.labelNoSchedulesHint.Location = new System.Drawing.Point(0, 33);
			this.labelNoSchedulesHint.Name = "labelNoSchedulesHint";
			this.labelNoSchedulesHint.Size = new System.Drawing.Size(1039, 44);
			this.labelNoSchedulesHint.TabIndex = 113;
			this.labelNoSchedulesHint.Text = "Use the button above to schedule a report";
			this.labelNoSchedulesHint.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelSpacer
			// 
			this.labelSpacer.BackColor = System.Drawing.Color.Transparent;
			this.labelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSpacer.Font = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSpacer.ForeColor = System.Drawing.Color.Gray;
			this.labelSpacer.Location = new System.Drawing.Point(0, 65);
			this.labelSpacer.Name = "labelSpacer";
			this.labelSpacer.Size = new System.Drawing.Size(154, 5);
			this.labelSpacer.TabIndex = 89;
			this.labelSpacer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.BackColor = System.Drawing.Color.Transparent;
			this.menuItemDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuItemDelete.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuItemDelete.FontColor = System.Drawing.Color.DodgerBlue;
			this.menuItemDelete.HoverBackgroundColor = System.Drawing.Color.Transparent;
			this.menuItemDelete.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.menuItemDelete.Icon = "\uf1f8";
			this.menuItemDelete.IconColor = System.Drawing.Color.DodgerBlue;
			this.menuItemDelete.IconFont = new System.Drawing.Font("FontAwesome", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuItemDelete.IconLocation = new System.Drawing.Point(2, 10);
			this.menuItemDelete.LabelFont = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuItemDelete.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
			this.menuItemDelete.Location = new System.Drawing.Point(0, 72);
			this.menuItemDelete.MenuText = "Delete Report";
			this.menuItemDelete.Name = "menuItemDelete";
			this.menuItemDelete.SelectedBackgroundColor = System.Drawing.Color.Transparent;
			this.menuItemDelete.SelectedFontColor = System.Drawing.Color.White;
			this.menuItemDelete.Size = new System.Drawing.Size(180, 35);
			this.menuItemDelete.TabIndex = 99;
			this.menuItemDelete.TabStop = false;
			this.menuItemDelete.Click += new System.EventHandler(this.editLink_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.BackColor = System.Drawing.Color.Transparent;
			this.menuItemEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.menuItemEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuItemEdit.FontColor = System.Drawing.Color.DodgerBlue;
			this.menuItemEdit.HoverBackgroundColor = System.Drawing.Color.Transparent;
			this.menuItemEdit.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(95)))), ((int)(((byte)(189)))));
			this.menuItemEdit.Icon = "\uf044";
			this.menuItemEdit.IconColor = System.Drawing.Color.DodgerBlue;
			this.menuItemEdit.IconFont = new System.Drawing.Font("FontAwesome", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuItemEdit.IconLocation = new System.Drawing.Point(2, 10);
			this.menuItemEdit.LabelFont = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuItemEdit.LabelPadding = new System.Windows.Forms.Padding(22, 0, 0, 0);
			this.menuItemEdit.Location = new System.Drawing.Point(0, 37);
			this.menuItemEdit.MenuText = "Edit Report";
			this.menuItemEdit.Name = "menuItemEdit";
			this.menuItemEdit.SelectedBackgroundColor = System.Drawing.Color.Transparent;
			this.menuItemEdit.SelectedFontColor = System.Drawing.Color.White;
			this.menuItemEdit.Size = new System.Drawing.Size(180, 35);
			this.menuItemEdit.TabIndex = 98;
			this.menuItemEdit.TabStop = false;
			this.menuItemEdit.Click += new System.EventHandler(this.editButton_Click);
			// 
			// SearchInputInline
			// 
			this.SearchInputInline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SearchInputInline.BackColor = System.Drawing.Color.White;
			this.SearchInputInline.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SearchInputInline.ForeColor = System.Drawing.Color.Black;
			this.SearchInputInline.IconFont = new System.Drawing.Font("FontAwesome", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SearchInputInline.InputFont = new System.Drawing.Font("Microsoft Tai Le", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SearchInputInline.Location = new System.Drawing.Point(886, 15);
			this.SearchInputInline.Name = "SearchInputInline";
			this.SearchInputInline.Placeholder = "Search scheduled reports...";
			this.SearchInputInline.PlaceholderFont = new System.Drawing.Font("Microsoft Tai Le", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SearchInputInline.Size = new System.Drawing.Size(345, 30);
			this.SearchInputInline.TabIndex = 125;
			this.SearchInputInline.Click += new System.EventHandler(this.textBoxFilterRecorders_Inline_Click);
			// 
			// ScheduledReportsListing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.panelTableHolder);
			this.Name = "ScheduledReportsListing";
			this.Size = new System.Drawing.Size(1258, 875);
			((System.ComponentModel.ISupportInitialize)(this.panelTableHolder)).EndInit();
			this.panelTableHolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelRightSide)).EndInit();
			this.panelRightSide.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelNoScheduleReportSelected)).EndInit();
			this.panelNoScheduleReportSelected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelDownloadResultsHolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelRightHolder)).EndInit();
			this.panelRightHolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
			this.panelTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.gridView.ResumeLayout(false);
			this.gridView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelLoadingTableHolder)).EndInit();
			this.panelLoadingTableHolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelNoSchedulesOuterHolder)).EndInit();
			this.panelNoSchedulesOuterHolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.labelNoSchedules)).EndInit();
			this.labelNoSchedules.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.labelNoSchedulesHint)).EndInit();
			this.ResumeLayout(false);

		}

		private Telerik.WinControls.UI.RadPanel panelTableHolder;
		private Telerik.WinControls.UI.RadGridView gridView;
		private Telerik.WinControls.UI.RadPanel panelTop;
		private System.Windows.Forms.Button btnRefreshList;
		private Telerik.WinControls.UI.RadPanel panelRightSide;
		private Telerik.WinControls.UI.RadPanel panelRightHolder;
		private System.Windows.Forms.Label labelActions;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private Telerik.WinControls.UI.RadLabel panelNoSchedulesOuterHolder;
		private Telerik.WinControls.UI.RadLabel labelNoSchedules;
		private Telerik.WinControls.UI.RadLabel labelNoSchedulesHint;
		private Telerik.WinControls.UI.RadPanel panelNoScheduleReportSelected;
		private System.Windows.Forms.Label labelAvailableDownloads;
		private System.Windows.Forms.Label labelDivider;
		private System.Windows.Forms.Label labelSpacer;
		private System.Windows.Forms.Label labelDownloadResults;
		private global::ManagementToolbox.Controls.Global.SearchInput SearchInputInline;
		private global::ManagementToolbox.Controls.Menu.NavigationMenuItem menuItemEdit;
		private global::ManagementToolbox.Controls.Menu.NavigationMenuItem menuItemDelete;
		private Telerik.WinControls.UI.RadPanel panelDownloadResultsHolder;
		private Telerik.WinControls.UI.RadPanel panelLoadingTableHolder;
		private Telerik.WinControls.UI.RadLabel labelLoading;
		private System.Windows.Forms.PictureBox pictureBoxLoading;
	}
}
