/*
 * A WinForms user control that hosts one SystemOverview panel and passes lifecycle calls on to it.
 * Initialize stores the site id and hands it, with the view controller, to the panel. It also
 * subscribes to the storage-health completion event, whose first firing signals TaskWorker.
 * UpdateStats and Reset refresh or clear the panel and set the NeedUpdate flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Events;
using ManagementToolbox.Controls.Analytics;
using System.Security.Cryptography;
using VideoOS.Platform;

namespace ManagementToolbox.Controls.App
{
    public class Dashboard : UserControl
    {
        bool NeedUpdate;
        int _dayThreshold;

        public TaskWorkerEvent TaskWorker;

        Guid _siteId;

        public Dashboard()
        {
            InitializeComponent();
            _dayThreshold = 25;
            NeedUpdate = true;
            TaskWorker = new TaskWorkerEvent();
        }

        public void Initialize(Guid siteId, IDashboardViewController dashboardViewManager)
        {
            _siteId = siteId;
            // One-shot subscription: the handler removes itself, so later storage-health
            // completions do not signal TaskWorker again.
            BoringEventMessenger.StorageHealthLoadedEvent.TaskComplete += HandleStorageHealthLoadedEvent;
            systemOverview.Initialize(_siteId, dashboardViewManager);
        }

        void HandleStorageHealthLoadedEvent(object sender, EventArgs e)
        {
            BoringEventMessenger.StorageHealthLoadedEvent.TaskComplete -= HandleStorageHealthLoadedEvent;
            TaskWorker.TaskCompleteEvent();

        }

        void OnDashboardLoaded(object sender, EventArgs e)
        {
        }

        public void UpdateStats()
        {
            // Cleared on refresh and set back to true by Reset.
            NeedUpdate = false;
            systemOverview.UpdateOverview();
        }

        public void Reset()
        {
            systemOverview.Reset();
            NeedUpdate = true;
        }

        /// <summary>
        /// Child controls such as systemOverview are disposed by the base class; only the designer
        /// container needs explicit disposal here.
        /// </summary>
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

        private System.ComponentModel.IContainer components;

        private Analytics.SystemOverview systemOverview;

        /// <summary>
        /// Anchoring to all four sides stretches the overview with the dashboard, and MinimumSize
        /// stops it shrinking below 810x269.
        /// </summary>
        void InitializeComponent()
        {
            this.systemOverview = new ManagementToolbox.Controls.Analytics.SystemOverview();
            this.SuspendLayout();
            // 
            // systemOverview
            // 
            this.systemOverview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.systemOverview.BackColor = System.Drawing.Color.Transparent;
            this.systemOverview.Location = new System.Drawing.Point(0, 3);
            this.systemOverview.MinimumSize = new System.Drawing.Size(810, 269);
            this.systemOverview.Name = "systemOverview";
            this.systemOverview.Size = new System.Drawing.Size(1056, 714);
            this.systemOverview.TabIndex = 0;
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.systemOverview);
            this.DoubleBuffered = true;
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(1059, 720);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
