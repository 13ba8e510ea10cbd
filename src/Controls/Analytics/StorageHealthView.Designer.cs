namespace ManagementToolbox.Controls.Analytics
{
    partial class StorageHealthView
    {
        #region Component Designer generated code

        /// <summary>
        /// Header with the title and the two filters; below it the summaries of low and enough
        /// space, the disk entries, and the loading overlay over them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnHeader = new Telerik.WinControls.UI.RadPanel();
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblSubTitle = new Telerik.WinControls.UI.RadLabel();
            this.pnFilter = new System.Windows.Forms.Panel();
            this.lblThreshold = new Telerik.WinControls.UI.RadLabel();
            this.cbxThreshold = new Telerik.WinControls.UI.RadDropDownList();
            this.lblStorageType = new Telerik.WinControls.UI.RadLabel();
            this.cbxStorageType = new Telerik.WinControls.UI.RadDropDownList();
            this.lbl_Live = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Archive = new Telerik.WinControls.UI.RadLabel();
            this.lbl_NoDisk = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Other = new Telerik.WinControls.UI.RadLabel();
            this.lblNoDiskPara = new Telerik.WinControls.UI.RadLabel();
            this.lbl_AvailableRecorder = new Telerik.WinControls.UI.RadLabel();
            this.lbl_AvailableStorage = new Telerik.WinControls.UI.RadLabel();
            this.lbl_AvailPara = new Telerik.WinControls.UI.RadLabel();
            this.lbl_Empty = new Telerik.WinControls.UI.RadLabel();
            this.lblStorageTypeParagraph = new Telerik.WinControls.UI.RadLabel();
            this.lblOtherParagraph = new Telerik.WinControls.UI.RadLabel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnOverlay = new System.Windows.Forms.PictureBox();
            this.lbl_Loading = new Telerik.WinControls.UI.RadLabel();
            this.pnHeader.SuspendLayout();
            this.pnFilter.SuspendLayout();
            this.lbl_NoDisk.SuspendLayout();
            this.lbl_AvailableRecorder.SuspendLayout();
            this.lbl_Empty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnOverlay)).BeginInit();
            this.SuspendLayout();
            // 
            // pnHeader
            // 
            this.pnHeader.BackColor = System.Drawing.Color.Transparent;
            this.pnHeader.Controls.Add(this.lblSubTitle);
            this.pnHeader.Controls.Add(this.lblTitle);
            this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new System.Drawing.Size(520, 52);
            this.pnHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 15.75F);
            this.lblTitle.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 30);
            this.lblTitle.Text = "Storage Health";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AutoSize = false;
            this.lblSubTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblSubTitle.Location = new System.Drawing.Point(5, 30);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(500, 20);
            this.lblSubTitle.Text = "Free space of the recording servers' disks";
            // 
            // pnFilter
            // 
            this.pnFilter.Controls.Add(this.lbl_Archive);
            this.pnFilter.Controls.Add(this.lbl_Live);
            this.pnFilter.Controls.Add(this.cbxStorageType);
            this.pnFilter.Controls.Add(this.lblStorageType);
            this.pnFilter.Controls.Add(this.cbxThreshold);
            this.pnFilter.Controls.Add(this.lblThreshold);
            this.pnFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFilter.Name = "pnFilter";
            this.pnFilter.Size = new System.Drawing.Size(520, 30);
            this.pnFilter.TabIndex = 1;
            // 
            // lblThreshold
            // 
            this.lblThreshold.Location = new System.Drawing.Point(5, 6);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Text = "Free space below";
            // 
            // cbxThreshold
            // 
            this.cbxThreshold.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cbxThreshold.Location = new System.Drawing.Point(110, 4);
            this.cbxThreshold.Name = "cbxThreshold";
            this.cbxThreshold.Size = new System.Drawing.Size(70, 22);
            this.cbxThreshold.TabIndex = 0;
            this.cbxThreshold.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbxThreshold_SelectedIndexChanged);
            // 
            // lblStorageType
            // 
            this.lblStorageType.Location = new System.Drawing.Point(195, 6);
            this.lblStorageType.Name = "lblStorageType";
            this.lblStorageType.Text = "Storage type";
            // 
            // cbxStorageType
            // 
            this.cbxStorageType.DropDownStyle = Telerik.WinControls.UI.RadDropDownStyle.DropDownList;
            this.cbxStorageType.Location = new System.Drawing.Point(280, 4);
            this.cbxStorageType.Name = "cbxStorageType";
            this.cbxStorageType.Size = new System.Drawing.Size(100, 22);
            this.cbxStorageType.TabIndex = 1;
            this.cbxStorageType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cbxStorageType_SelectedIndexChanged);
            // 
            // lbl_Live
            // 
            this.lbl_Live.ForeColor = System.Drawing.Color.SeaGreen;
            this.lbl_Live.Location = new System.Drawing.Point(395, 6);
            this.lbl_Live.Name = "lbl_Live";
            // 
            // lbl_Archive
            // 
            this.lbl_Archive.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Archive.Location = new System.Drawing.Point(425, 6);
            this.lbl_Archive.Name = "lbl_Archive";
            // 
            // lbl_NoDisk
            // 
            this.lbl_NoDisk.AutoSize = false;
            this.lbl_NoDisk.Controls.Add(this.lblNoDiskPara);
            this.lbl_NoDisk.Controls.Add(this.lbl_Other);
            this.lbl_NoDisk.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_NoDisk.Name = "lbl_NoDisk";
            this.lbl_NoDisk.Size = new System.Drawing.Size(520, 48);
            this.lbl_NoDisk.Visible = false;
            // 
            // lbl_Other
            // 
            this.lbl_Other.AutoSize = false;
            this.lbl_Other.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Other.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lbl_Other.ForeColor = System.Drawing.Color.IndianRed;
            this.lbl_Other.Name = "lbl_Other";
            this.lbl_Other.Size = new System.Drawing.Size(520, 24);
            // 
            // lblNoDiskPara
            // 
            this.lblNoDiskPara.AutoSize = false;
            this.lblNoDiskPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoDiskPara.ForeColor = System.Drawing.Color.DimGray;
            this.lblNoDiskPara.Name = "lblNoDiskPara";
            // 
            // lbl_AvailableRecorder
            // 
            this.lbl_AvailableRecorder.AutoSize = false;
            this.lbl_AvailableRecorder.Controls.Add(this.lbl_AvailPara);
            this.lbl_AvailableRecorder.Controls.Add(this.lbl_AvailableStorage);
            this.lbl_AvailableRecorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_AvailableRecorder.Name = "lbl_AvailableRecorder";
            this.lbl_AvailableRecorder.Size = new System.Drawing.Size(520, 48);
            this.lbl_AvailableRecorder.Visible = false;
            // 
            // lbl_AvailableStorage
            // 
            this.lbl_AvailableStorage.AutoSize = false;
            this.lbl_AvailableStorage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_AvailableStorage.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lbl_AvailableStorage.ForeColor = System.Drawing.Color.SeaGreen;
            this.lbl_AvailableStorage.Name = "lbl_AvailableStorage";
            this.lbl_AvailableStorage.Size = new System.Drawing.Size(520, 24);
            // 
            // lbl_AvailPara
            // 
            this.lbl_AvailPara.AutoSize = false;
            this.lbl_AvailPara.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_AvailPara.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_AvailPara.Name = "lbl_AvailPara";
            // 
            // lbl_Empty
            // 
            this.lbl_Empty.AutoSize = false;
            this.lbl_Empty.Controls.Add(this.lblOtherParagraph);
            this.lbl_Empty.Controls.Add(this.lblStorageTypeParagraph);
            this.lbl_Empty.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Empty.Name = "lbl_Empty";
            this.lbl_Empty.Size = new System.Drawing.Size(520, 48);
            this.lbl_Empty.Visible = false;
            // 
            // lblStorageTypeParagraph
            // 
            this.lblStorageTypeParagraph.AutoSize = false;
            this.lblStorageTypeParagraph.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStorageTypeParagraph.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lblStorageTypeParagraph.ForeColor = System.Drawing.Color.DimGray;
            this.lblStorageTypeParagraph.Name = "lblStorageTypeParagraph";
            this.lblStorageTypeParagraph.Size = new System.Drawing.Size(520, 24);
            // 
            // lblOtherParagraph
            // 
            this.lblOtherParagraph.AutoSize = false;
            this.lblOtherParagraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOtherParagraph.ForeColor = System.Drawing.Color.DimGray;
            this.lblOtherParagraph.Name = "lblOtherParagraph";
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.TabIndex = 2;
            // 
            // pnOverlay
            // 
            this.pnOverlay.BackColor = System.Drawing.Color.White;
            this.pnOverlay.Controls.Add(this.lbl_Loading);
            this.pnOverlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOverlay.Image = global::ManagementToolbox.Properties.Resources.loading_v3;
            this.pnOverlay.Name = "pnOverlay";
            this.pnOverlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pnOverlay.TabStop = false;
            // 
            // lbl_Loading
            // 
            this.lbl_Loading.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Loading.Location = new System.Drawing.Point(5, 5);
            this.lbl_Loading.Name = "lbl_Loading";
            // 
            // StorageHealthView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.pnOverlay);
            this.Controls.Add(this.lbl_AvailableRecorder);
            this.Controls.Add(this.lbl_Empty);
            this.Controls.Add(this.lbl_NoDisk);
            this.Controls.Add(this.pnFilter);
            this.Controls.Add(this.pnHeader);
            this.Name = "StorageHealthView";
            this.Size = new System.Drawing.Size(520, 420);
            this.pnHeader.ResumeLayout(false);
            this.pnFilter.ResumeLayout(false);
            this.pnFilter.PerformLayout();
            this.lbl_NoDisk.ResumeLayout(false);
            this.lbl_AvailableRecorder.ResumeLayout(false);
            this.lbl_Empty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnOverlay)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
