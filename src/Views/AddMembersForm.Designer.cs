namespace ManagementToolbox.Views
{
    partial class AddMembersForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblLoading;
        private Telerik.WinControls.UI.RadTreeView treeCameras;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.treeCameras = new Telerik.WinControls.UI.RadTreeView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Size = new System.Drawing.Size(460, 24);
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new System.Drawing.Point(12, 40);
            this.lblLoading.Size = new System.Drawing.Size(460, 18);
            this.lblLoading.Text = "Loading cameras...";
            // 
            // treeCameras
            // 
            this.treeCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeCameras.AutoCheckChildNodes = true;
            this.treeCameras.CheckBoxes = true;
            this.treeCameras.Location = new System.Drawing.Point(12, 62);
            this.treeCameras.Name = "treeCameras";
            this.treeCameras.Size = new System.Drawing.Size(460, 330);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(286, 402);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 26);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(382, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // AddMembersForm
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 440);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblLoading);
            this.Controls.Add(this.treeCameras);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "AddMembersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Members";
            this.ResumeLayout(false);
        }
    }
}
