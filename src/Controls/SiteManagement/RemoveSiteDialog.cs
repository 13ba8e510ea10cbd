/*
 * Shows a confirmation dialog for deleting a site. The constructor fills the window title and
 * three labels with the site name, using parent or managed wording depending on a flag. Delete
 * stays disabled until the typed text matches the site name, ignoring case. Each button sets
 * DialogResult before closing, so a ShowDialog caller can read OK or Cancel.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;

namespace ManagementToolbox.Controls.SiteManagement
{
    public class RemoveSiteDialog : Form
    {
        private const string RemoveParentSiteDialogHeader = "Delete Parent Site from Boring Toolbox";
        private const string RemoveManagedSiteDialogHeader = "Delete Managed Site from Boring Toolbox";
        /// <summary>
        /// Each {0} receives the site name through string.Format. The html and strong markup is
        /// meant for the Telerik labels to render.
        /// </summary>
        private const string RemoveSiteDialogMessage = "<html>Are you sure you want to delete, \"<strong>{0}</strong>\"?</html>";
        private const string RemoveParentSiteDialogInformation = "<html>Upon removing a parent all related managed sites will be removed as well.  This will cause scheduled reporting, live monitoring and other notifications to no longer function on \"<strong>{0}</strong>\" as well as all related managed sites.  This action can not be undone.</html>";
        private const string RemoveManagedSiteDialogInformation = "<html>Once deleted scheduled reporting, live monitoring and other notifications will no longer function on \"<strong>{0}</strong>\" and site will be removed from the global dashboard.  This action can not be undone.</html>";
        private const string RemoveSiteDialogConfirmationText = "<html>To confirm, please type \"<strong>{0}</strong>\"</html>";

        /// <summary>
        /// Set once in the constructor and compared against the confirmation box on every text
        /// change.
        /// </summary>
        string _siteName;

        private System.ComponentModel.IContainer components;
        private Button _deleteBtn;
        private Button _cancelBtn;
        private Panel _buttonPanel;
        private Panel _contentPanel;
        private Telerik.WinControls.UI.RadLabel _messageLbl;
        private Telerik.WinControls.UI.RadLabel _confirmationTxtLbl;
        private Telerik.WinControls.UI.RadTextBox _confirmTextBox;
        private Telerik.WinControls.UI.RadLabel _informationLbl;

        public RemoveSiteDialog(string siteName, bool isParentSite)
        {
            // Must run first, because the labels stay null until it creates them.
            InitializeComponent();
            _siteName = siteName;
            Text = isParentSite ? RemoveParentSiteDialogHeader : RemoveManagedSiteDialogHeader;
            _messageLbl.Text = string.Format(RemoveSiteDialogMessage, siteName);
            _informationLbl.Text = string.Format(isParentSite ? RemoveParentSiteDialogInformation : RemoveManagedSiteDialogInformation, siteName);
            _confirmationTxtLbl.Text = string.Format(RemoveSiteDialogConfirmationText, siteName);
        }

        private void _deleteBtn_Click(object sender, EventArgs e)
        {
            // Reachable only after the name matched, since the button is otherwise disabled.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _confirmTextBox_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluated on each keystroke, for example with site "Alpha": "alpha" enables
            // Delete, "Alph" disables it again.
            _deleteBtn.Enabled = _confirmTextBox.Text.Equals(_siteName, StringComparison.InvariantCultureIgnoreCase);
        }

        private void _cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void RemoveSiteDialog_Shown(object sender, EventArgs e)
        {
            // Focusing once the form is visible lets the user type the name immediately.
            _confirmTextBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label texts set here are replaced by the constructor. Delete starts disabled so the
        /// dialog cannot confirm before any text is typed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoveSiteDialog));
            _deleteBtn = new Button();
            _cancelBtn = new Button();
            _buttonPanel = new Panel();
            _contentPanel = new Panel();
            _informationLbl = new Telerik.WinControls.UI.RadLabel();
            _confirmTextBox = new Telerik.WinControls.UI.RadTextBox();
            _confirmationTxtLbl = new Telerik.WinControls.UI.RadLabel();
            _messageLbl = new Telerik.WinControls.UI.RadLabel();
            _buttonPanel.SuspendLayout();
            _contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_informationLbl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_confirmTextBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_confirmationTxtLbl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_messageLbl).BeginInit();
            SuspendLayout();
            // 
            // _deleteBtn
            // 
            _deleteBtn.BackColor = Color.FromArgb(220, 53, 69);
            _deleteBtn.Cursor = Cursors.Hand;
            _deleteBtn.Enabled = false;
            _deleteBtn.FlatAppearance.BorderColor = Color.IndianRed;
            _deleteBtn.FlatAppearance.MouseDownBackColor = Color.FromArgb(218, 46, 63);
            _deleteBtn.FlatAppearance.MouseOverBackColor = Color.FromArgb(199, 35, 51);
            _deleteBtn.FlatStyle = FlatStyle.Flat;
            _deleteBtn.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _deleteBtn.ForeColor = Color.White;
            _deleteBtn.Location = new Point(210, 10);
            _deleteBtn.Name = "_deleteBtn";
            _deleteBtn.Size = new Size(138, 30);
            _deleteBtn.TabIndex = 20;
            _deleteBtn.Text = "Delete";
            _deleteBtn.UseVisualStyleBackColor = false;
            _deleteBtn.Click += new EventHandler(_deleteBtn_Click);
            // 
            // _cancelBtn
            // 
            _cancelBtn.BackColor = Color.White;
            _cancelBtn.Cursor = Cursors.Hand;
            _cancelBtn.FlatAppearance.BorderColor = Color.FromArgb(207, 207, 207);
            _cancelBtn.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _cancelBtn.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            _cancelBtn.FlatStyle = FlatStyle.Flat;
            _cancelBtn.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            _cancelBtn.ForeColor = Color.FromArgb(46, 46, 46);
            _cancelBtn.Location = new Point(355, 10);
            _cancelBtn.Name = "_cancelBtn";
            _cancelBtn.Size = new Size(129, 30);
            _cancelBtn.TabIndex = 21;
            _cancelBtn.Text = "Cancel";
            _cancelBtn.UseVisualStyleBackColor = false;
            _cancelBtn.Click += new EventHandler(_cancelBtn_Click);
            // 
            // _buttonPanel
            // 
            _buttonPanel.BackColor = Color.WhiteSmoke;
            _buttonPanel.Controls.Add(_cancelBtn);
            _buttonPanel.Controls.Add(_deleteBtn);
            _buttonPanel.Dock = DockStyle.Bottom;
            _buttonPanel.Location = new Point(0, 223);
            _buttonPanel.Name = "_buttonPanel";
            _buttonPanel.Size = new Size(510, 52);
            _buttonPanel.TabIndex = 22;
            // 
            // _contentPanel
            // 
            _contentPanel.Controls.Add(_informationLbl);
            _contentPanel.Controls.Add(_confirmTextBox);
            _contentPanel.Controls.Add(_confirmationTxtLbl);
            _contentPanel.Controls.Add(_messageLbl);
            _contentPanel.Dock = DockStyle.Fill;
            _contentPanel.Location = new Point(0, 0);
            _contentPanel.Name = "_contentPanel";
            _contentPanel.Size = new Size(510, 223);
            _contentPanel.TabIndex = 23;
            // 
            // _informationLbl
            // 
            _informationLbl.AutoSize = false;
            _informationLbl.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _informationLbl.Location = new Point(24, 61);
            _informationLbl.Name = "_informationLbl";
            _informationLbl.Size = new Size(460, 77);
            _informationLbl.TabIndex = 3;
            _informationLbl.Text = resources.GetString("_informationLbl.Text");
            _informationLbl.TextAlignment = ContentAlignment.TopLeft;
            // 
            // _confirmTextBox
            // 
            _confirmTextBox.AutoSize = false;
            _confirmTextBox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _confirmTextBox.Location = new Point(22, 183);
            _confirmTextBox.Name = "_confirmTextBox";
            _confirmTextBox.Padding = new Padding(5, 0, 5, 1);
            _confirmTextBox.RootElement.UseDefaultDisabledPaint = true;
            _confirmTextBox.Size = new Size(462, 25);
            _confirmTextBox.TabIndex = 2;
            _confirmTextBox.ThemeName = "ControlDefault";
            _confirmTextBox.WordWrap = false;
            _confirmTextBox.TextChanged += new EventHandler(_confirmTextBox_TextChanged);
            ((Telerik.WinControls.UI.RadTextBoxElement)(_confirmTextBox.GetChildAt(0))).NullTextColor = Color.DarkGray;
            ((Telerik.WinControls.UI.RadTextBoxElement)(_confirmTextBox.GetChildAt(0))).UseDefaultDisabledPaint = true;
            ((Telerik.WinControls.UI.RadTextBoxElement)(_confirmTextBox.GetChildAt(0))).Text = "";
            ((Telerik.WinControls.UI.RadTextBoxElement)(_confirmTextBox.GetChildAt(0))).Padding = new Padding(5, 0, 5, 1);
            ((Telerik.WinControls.Primitives.BorderPrimitive)(_confirmTextBox.GetChildAt(0).GetChildAt(2))).ForeColor = Color.FromArgb(222, 222, 222);
            // 
            // _confirmationTxtLbl
            // 
            _confirmationTxtLbl.AutoSize = false;
            _confirmationTxtLbl.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _confirmationTxtLbl.Location = new Point(22, 137);
            _confirmationTxtLbl.Name = "_confirmationTxtLbl";
            _confirmationTxtLbl.Size = new Size(462, 40);
            _confirmationTxtLbl.TabIndex = 1;
            _confirmationTxtLbl.Text = "To confirm, please type the site name";
            _confirmationTxtLbl.TextAlignment = ContentAlignment.BottomLeft;
            _confirmationTxtLbl.TextWrap = false;
            // 
            // _messageLbl
            // 
            _messageLbl.AutoSize = false;
            _messageLbl.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _messageLbl.Location = new Point(22, 12);
            _messageLbl.Name = "_messageLbl";
            _messageLbl.Size = new Size(462, 40);
            _messageLbl.TabIndex = 0;
            _messageLbl.Text = "Are you sure you want to delete this site?";
            // 
            // RemoveSiteDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(510, 275);
            ControlBox = false;
            Controls.Add(_contentPanel);
            Controls.Add(_buttonPanel);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RemoveSiteDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Delete Site";
            Shown += new EventHandler(RemoveSiteDialog_Shown);
            _buttonPanel.ResumeLayout(false);
            _contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_informationLbl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_confirmTextBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)_confirmationTxtLbl).EndInit();
            ((System.ComponentModel.ISupportInitialize)_messageLbl).EndInit();
            ResumeLayout(false);
        }
    }
}
