/*
 * Reloads the device details in the background when the refresh button is clicked. The click
 * handler starts RefreshDetails and then alerts the user. RefreshDetails calls
 * c2ba954a892b87f86460f14b3c6cc3202 with 10 on a worker thread, then again with the caller's
 * offset once that finishes.
 */
using TaltaVo.Models;
using log4net;
using ManagementToolbox.Extensions;
using ManagementToolbox.Enum;
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace ManagementToolbox.Controls.App
{
    /// <summary>
    /// DetailsView
    /// </summary>
    public partial class DetailsView : UserControl
    {
        private void RefreshButton_Click(object sender,EventArgs e)
        {
            // 10 - 20 evaluates to -10, which is used only by the completion handler's call.
            RefreshDetails(10 - 20);
            // The alert is shown as soon as the work is queued, without waiting for it to finish.
            this.ShowAlert(LanguageResource.ExtingManagementClient + c9889e13753b08a40ad8b3d680158f3d7?.Devices.FirstOrDefault()?.HardwareName + LanguageResource.ExterDescriptionForDetailPage, string.Empty, NotificationType.MessageInformation, NotificationPosition.BottomRight);
        }
        private void RefreshDetails(int offset)
        {
            // With no object or no device, nothing runs and the cursor stays unchanged.
            if (c9889e13753b08a40ad8b3d680158f3d7 == null || !c9889e13753b08a40ad8b3d680158f3d7.Devices.Any()) return;
            var worker = new BackgroundWorker();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                worker.DoWork += (workerSender,workArgs) =>
                {
                    c2ba954a892b87f86460f14b3c6cc3202(10);
                };
                // This runs after DoWork ends, back on the UI thread, so the cursor reset and the
                // offset call follow the call with 10.
                worker.RunWorkerCompleted += (completedSender,completedArgs) =>
                {
                    this.Cursor = Cursors.Default;
                    c2ba954a892b87f86460f14b3c6cc3202(offset);
                };
                if (!worker.IsBusy)
                {
                    worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex.Message);
                worker.CancelAsync();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ce009c994087a389fee0f89ff748a352d != null)
            {
                ce009c994087a389fee0f89ff748a352d.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
