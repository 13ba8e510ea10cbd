namespace ManagementToolbox.Views
{
    partial class RenameForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox ddFormat;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.Label lblReplace;
        private System.Windows.Forms.TextBox txtReplace;
        private System.Windows.Forms.CheckBox chkAfterName;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewName;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnRename;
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
            this.lblFormat = new System.Windows.Forms.Label();
            this.ddFormat = new System.Windows.Forms.ComboBox();
            this.lblFind = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.lblReplace = new System.Windows.Forms.Label();
            this.txtReplace = new System.Windows.Forms.TextBox();
            this.chkAfterName = new System.Windows.Forms.CheckBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblError = new System.Windows.Forms.Label();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblHeader.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Size = new System.Drawing.Size(560, 24);
            // 
            // format, find and replace
            // 
            this.lblFormat.Location = new System.Drawing.Point(12, 44);
            this.lblFormat.Size = new System.Drawing.Size(120, 18);
            this.lblFormat.Text = "Format";
            this.ddFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddFormat.Location = new System.Drawing.Point(12, 64);
            this.ddFormat.Name = "ddFormat";
            this.ddFormat.Size = new System.Drawing.Size(120, 21);
            this.ddFormat.SelectedIndexChanged += new System.EventHandler(this.Rule_Changed);
            this.lblFind.Location = new System.Drawing.Point(144, 44);
            this.lblFind.Size = new System.Drawing.Size(150, 18);
            this.txtFind.Location = new System.Drawing.Point(144, 64);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(150, 20);
            this.txtFind.TextChanged += new System.EventHandler(this.Rule_Changed);
            this.lblReplace.Location = new System.Drawing.Point(306, 44);
            this.lblReplace.Size = new System.Drawing.Size(150, 18);
            this.lblReplace.Text = "Replace with";
            this.txtReplace.Location = new System.Drawing.Point(306, 64);
            this.txtReplace.Name = "txtReplace";
            this.txtReplace.Size = new System.Drawing.Size(150, 20);
            this.txtReplace.TextChanged += new System.EventHandler(this.Rule_Changed);
            this.chkAfterName.Location = new System.Drawing.Point(306, 63);
            this.chkAfterName.Name = "chkAfterName";
            this.chkAfterName.Size = new System.Drawing.Size(150, 22);
            this.chkAfterName.Text = "After the name";
            this.chkAfterName.CheckedChanged += new System.EventHandler(this.Rule_Changed);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.BackgroundColor = System.Drawing.Color.White;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colInclude, this.colName, this.colNewName });
            this.grid.Location = new System.Drawing.Point(12, 96);
            this.grid.Name = "grid";
            this.grid.RowHeadersVisible = false;
            this.grid.Size = new System.Drawing.Size(560, 260);
            this.grid.CurrentCellDirtyStateChanged += new System.EventHandler(this.Grid_CurrentCellDirtyStateChanged);
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            this.colInclude.FillWeight = 20F;
            this.colInclude.HeaderText = "Include";
            this.colName.FillWeight = 90F;
            this.colName.HeaderText = "Name";
            this.colName.ReadOnly = true;
            this.colNewName.FillWeight = 90F;
            this.colNewName.HeaderText = "New name";
            // 
            // lblError, buttons
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblError.ForeColor = System.Drawing.Color.Firebrick;
            this.lblError.Location = new System.Drawing.Point(12, 366);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(360, 30);
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(386, 368);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(90, 26);
            this.btnRename.Text = "Rename";
            this.btnRename.Click += new System.EventHandler(this.Rename_Click);
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(482, 368);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "Cancel";
            // 
            // RenameForm
            // 
            this.AcceptButton = this.btnRename;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 406);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.ddFormat);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.lblReplace);
            this.Controls.Add(this.txtReplace);
            this.Controls.Add(this.chkAfterName);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "RenameForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
