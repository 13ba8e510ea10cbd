/*
 * Shows the message passed to the constructor in a label that fills the banner, centred, with 10
 * pixels of side padding on a pale yellow back.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ManagementToolbox.Controls.Settings
{
    /// <summary>
    /// A one-line banner with a message, docked by its owner above other content.
    /// </summary>
    public class PreviewBanner : UserControl
    {
        #region Private Fields

        private RadLabel lbl_Message;

        #endregion

        #region Constructor

        public PreviewBanner(string message)
        {
            InitializeComponent();

            // Set after InitializeComponent, which creates the label.
            lbl_Message.Text = message;
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl_Message = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Message)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.AutoSize = false;
            this.lbl_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Message.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lbl_Message.ForeColor = System.Drawing.Color.SaddleBrown;
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "";
            this.lbl_Message.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PreviewBanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.Controls.Add(this.lbl_Message);
            this.Name = "PreviewBanner";
            this.Size = new System.Drawing.Size(800, 30);
            ((System.ComponentModel.ISupportInitialize)(this.lbl_Message)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
