/*
 * Shows a fixed-size About dialog: the constructor builds the controls, then fills the version
 * line and the licence text from the ILicenseProvider it is given. DescribeLicense turns the
 * provider's values into one line for each detail, or one sentence when no licence code is set.
 * The OK button is both the accept and the cancel button, so Enter and Escape both press it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ManagementToolbox.Providers.Security;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Settings
{
    /// <summary>
    /// About box: the program's version and what the licence provider says of the licence.
    /// </summary>
    public class AboutForm : Form
    {
        #region Private Fields

        private Label lbl_Product;
        private RadLabel lbl_Version;
        private Label lbl_LicenseTitle;
        private RadLabel lbl_License;
        private Button btn_Close;

        #endregion

        #region Constructor

        public AboutForm(ILicenseProvider license)
        {
            // Must come first, because the labels filled below are created here.
            InitializeComponent();

            lbl_Version.Text = string.Format("Version {0} ({1:d})", license.VersionNumber, license.ReleaseDate);
            lbl_License.Text = DescribeLicense(license);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The licence code is set only once a licence has been loaded; without one the other
        /// licence details are not there to read.
        /// </summary>
        private static string DescribeLicense(ILicenseProvider license)
        {
            if (string.IsNullOrEmpty(license.LicenseCode))
            {
                return "No licence is activated on this computer.";
            }

            var text = new StringBuilder();
            // The trial part is added only when IsTrial is set, e.g. " (trial, 12 days left)" for
            // a DaysRemaining of 12.
            text.AppendLine("Edition: " + license.ProductEditionName + (license.IsTrial ? string.Format(" (trial, {0} days left)", license.DaysRemaining) : string.Empty));
            text.AppendLine("Licensed to: " + license.FullName + " <" + license.Email + ">");
            text.AppendLine("Channels: " + license.ChannelCount);
            text.AppendLine("Purchased: " + license.PurchaseDateString);
            text.AppendLine("Support: " + license.SupportDateString);
            // The ?? operator replaces only null with "never"; an empty LicenseExpiration prints
            // as an empty value.
            text.AppendLine("Expires: " + (license.LicenseExpiration ?? "never"));
            return text.ToString();
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Product = new System.Windows.Forms.Label();
            this.lbl_Version = new Telerik.WinControls.UI.RadLabel();
            this.lbl_LicenseTitle = new System.Windows.Forms.Label();
            this.lbl_License = new Telerik.WinControls.UI.RadLabel();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Version)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_License)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Product
            // 
            this.lbl_Product.AutoSize = true;
            this.lbl_Product.Font = new System.Drawing.Font("Segoe UI", 15.75F);
            this.lbl_Product.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Product.Location = new System.Drawing.Point(20, 15);
            this.lbl_Product.Name = "lbl_Product";
            this.lbl_Product.Size = new System.Drawing.Size(100, 30);
            this.lbl_Product.TabIndex = 10;
            this.lbl_Product.Text = "QuaneBex";
            // 
            // lbl_Version
            // 
            this.lbl_Version.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Version.Location = new System.Drawing.Point(22, 50);
            this.lbl_Version.Name = "lbl_Version";
            this.lbl_Version.Size = new System.Drawing.Size(300, 18);
            this.lbl_Version.TabIndex = 11;
            this.lbl_Version.Text = "";
            // 
            // lbl_LicenseTitle
            // 
            this.lbl_LicenseTitle.AutoSize = true;
            this.lbl_LicenseTitle.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.lbl_LicenseTitle.Location = new System.Drawing.Point(20, 85);
            this.lbl_LicenseTitle.Name = "lbl_LicenseTitle";
            this.lbl_LicenseTitle.Size = new System.Drawing.Size(60, 20);
            this.lbl_LicenseTitle.TabIndex = 12;
            this.lbl_LicenseTitle.Text = "Licence";
            // 
            // lbl_License
            // 
            this.lbl_License.AutoSize = false;
            this.lbl_License.Location = new System.Drawing.Point(22, 112);
            this.lbl_License.Name = "lbl_License";
            this.lbl_License.Size = new System.Drawing.Size(400, 110);
            this.lbl_License.TabIndex = 13;
            this.lbl_License.Text = "";
            this.lbl_License.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lbl_License.TextWrap = true;
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Location = new System.Drawing.Point(332, 232);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(90, 30);
            this.btn_Close.TabIndex = 0;
            this.btn_Close.Text = "OK";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(444, 277);
            this.Controls.Add(this.lbl_Product);
            this.Controls.Add(this.lbl_Version);
            this.Controls.Add(this.lbl_LicenseTitle);
            this.Controls.Add(this.lbl_License);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Version)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_License)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
