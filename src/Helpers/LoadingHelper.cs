using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Views;

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Shows and hides the loading dialog (LoadingForm) of a control while its work runs in the
    /// background. The dialog opens without blocking the caller and the control is disabled until
    /// the dialog is hidden, so the user waits for the work.
    /// </summary>
    public static class LoadingHelper
    {
        #region Fields

        /// <summary>Text shown while device groups load.</summary>
        public static string DeviceGroupLoadMessage = "Loading device groups...";

        /// <summary>Text shown while the application loads its data.</summary>
        public static string InitAppMessage = "Initializing the application...";

        /// <summary>Text shown while recording servers load.</summary>
        public static string RecordingServerMessage = "Loading recording servers...";

        /// <summary>Open dialogs, by the control they were shown for.</summary>
        private static readonly Dictionary<Control, LoadingForm> _dialogs = new Dictionary<Control, LoadingForm>();

        /// <summary>The dialog opened last; SetProgressValue moves its bar.</summary>
        private static LoadingForm _lastShown;

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the loading dialog over the owner's window, or updates it when one is already
        /// open for that owner. The call returns once the dialog is hidden: the callers start their work
        /// first and carry on once the work's completion hides it. The wait pumps messages rather than running
        /// a modal loop, so a completion that hides the dialog may open a modal dialog of its own.
        /// </summary>
        /// <param name="owner">Control the work is done for; it is disabled while the dialog is open.</param>
        /// <param name="title">Dialog title; null shows "Please wait".</param>
        /// <param name="message">Status line.</param>
        /// <param name="cancellable">Shows a Close button that hides the dialog and leaves the work running.</param>
        /// <param name="showAsProgress">Shows a percentage bar moved by SetProgressValue.</param>
        public static void ShowLoadingDialog(Control owner, string title = null, string message = null,
            bool cancellable = false, bool showAsProgress = false)
        {
            if (owner == null) return;
            if (owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke((Action)(() => ShowLoadingDialog(owner, title, message, cancellable, showAsProgress)));
                return;
            }

            if (_dialogs.TryGetValue(owner, out var open))
            {
                open.SetText(title, message);
                _lastShown = open;
                return;
            }

            var dialog = new LoadingForm(title, message, cancellable, showAsProgress);
            var window = owner.FindForm();
            bool wasEnabled = owner.Enabled;
            dialog.FormClosed += (sender, e) =>
            {
                _dialogs.Remove(owner);
                if (_lastShown == dialog) _lastShown = null;
                if (!owner.IsDisposed) owner.Enabled = wasEnabled;
                dialog.Dispose();
            };

            Rectangle area = window != null && window.Visible ? window.Bounds : Screen.FromControl(owner).WorkingArea;
            dialog.Location = new Point(area.Left + (area.Width - dialog.Width) / 2, area.Top + (area.Height - dialog.Height) / 2);

            _dialogs[owner] = dialog;
            _lastShown = dialog;
            owner.Enabled = false;
            if (window != null && window.Visible && window != dialog)
            {
                dialog.Show(window);
            }
            else
            {
                dialog.Show();
            }
            while (_dialogs.TryGetValue(owner, out var shown) && shown == dialog)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Hides the owner's loading dialog; with allInWindow, also those of the other controls of
        /// the owner's window.
        /// </summary>
        public static void HideLoadingDialog(Control owner, bool allInWindow = false)
        {
            if (owner == null) return;
            if (RunOnUiThread(owner, () => HideLoadingDialog(owner, allInWindow))) return;

            var window = owner.FindForm() ?? owner as Form;
            var toClose = _dialogs.Where(d => d.Key == owner || (allInWindow && window != null &&
                                                                 (d.Key == window || d.Key.FindForm() == window)))
                .Select(d => d.Value).ToList();
            toClose.ForEach(d => d.Close());
        }

        /// <summary>Hides every loading dialog of the application.</summary>
        public static void HideAllLoadingDialogs(Control owner)
        {
            if (owner != null && RunOnUiThread(owner, () => HideAllLoadingDialogs(owner))) return;
            _dialogs.Values.ToList().ForEach(d => d.Close());
        }

        /// <summary>Replaces the status line of the owner's loading dialog.</summary>
        public static void UpdateLoadingStatus(Control owner, string status)
        {
            if (owner == null) return;
            if (RunOnUiThread(owner, () => UpdateLoadingStatus(owner, status))) return;
            if (_dialogs.TryGetValue(owner, out var dialog)) dialog.SetStatus(status);
        }

        /// <summary>Sets the percentage of the loading dialog opened last.</summary>
        public static void SetProgressValue(int value)
        {
            var dialog = _lastShown;
            if (dialog == null || dialog.IsDisposed) return;
            if (RunOnUiThread(dialog, () => SetProgressValue(value))) return;
            dialog.SetProgress(value);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Sends the call to the control's UI thread when made from another thread; true when it
        /// was sent there.
        /// </summary>
        private static bool RunOnUiThread(Control control, Action action)
        {
            if (!control.IsHandleCreated || !control.InvokeRequired) return false;
            control.Invoke(action);
            return true;
        }

        #endregion
    }
}
