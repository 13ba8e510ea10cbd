using Telerik.WinControls.UI;
using Timer = System.Timers.Timer;
using ManagementToolbox.Controls.Analytics;

namespace ManagementToolbox.Controls.Analytics
{
    partial class RecorderStorageDetail
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _recorderName;
        private RadLabel _toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._toolTip = new Telerik.WinControls.UI.RadLabel();
            this._recorderName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._toolTip)).BeginInit();
            this.SuspendLayout();
            // 
            // _toolTip
            // 
            this._toolTip.AutoSize = false;
            this._toolTip.BackColor = System.Drawing.Color.WhiteSmoke;
            this._toolTip.CausesValidation = false;
            this._toolTip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._toolTip.EnableAnalytics = false;
            this._toolTip.EnableGestures = false;
            this._toolTip.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._toolTip.ForeColor = System.Drawing.Color.DimGray;
            this._toolTip.Location = new System.Drawing.Point(0, 50);
            this._toolTip.Name = "_toolTip";
            this._toolTip.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this._toolTip.Size = new System.Drawing.Size(370, 1);
            this._toolTip.TabIndex = 31;
            this._toolTip.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _recorderName
            // 
            this._recorderName.CausesValidation = false;
            this._recorderName.Dock = System.Windows.Forms.DockStyle.Top;
            this._recorderName.Font = new System.Drawing.Font("Segoe UI Semibold", 8.25F, System.Drawing.FontStyle.Bold);
            this._recorderName.ForeColor = System.Drawing.Color.Black;
            this._recorderName.Location = new System.Drawing.Point(0, 0);
            this._recorderName.Name = "_recorderName";
            this._recorderName.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this._recorderName.Size = new System.Drawing.Size(370, 21);
            this._recorderName.TabIndex = 29;
            // 
            // RecorderStorageDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.CausesValidation = false;
            this.Controls.Add(this._recorderName);
            this.Controls.Add(this._toolTip);
            this.DoubleBuffered = true;
            this.Name = "RecorderStorageDetail";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.Size = new System.Drawing.Size(370, 53);
            this.Load += RecorderStorageDetail_Load;
            ((System.ComponentModel.ISupportInitialize)(this._toolTip)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
