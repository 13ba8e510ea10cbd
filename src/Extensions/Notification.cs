using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Controls.App;
using ManagementToolbox.Enum;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Message dialogs (A.NotificationForm) and short-lived alerts (NotificationAlert) shown over
    /// the program's windows. Callable as extensions on a control or a title string, or as static
    /// methods.
    /// </summary>
    public static class Notification
    {
        #region Fields

        /// <summary>Gap in pixels between an alert and the screen edge or the alert beside it.</summary>
        private const int AlertMargin = 10;

        /// <summary>Title of the general error dialog.</summary>
        public static string Title_Error_Message_Confirmation = "Error";

        /// <summary>Text of the general error dialog.</summary>
        public static string Content_Error_Message_Confirmation = "Something went wrong. Please try again, and check the log if the problem persists.";

        /// <summary>Windows holding the alerts now on screen, per corner, oldest first.</summary>
        private static readonly Dictionary<NotificationPosition, List<Form>> _openAlerts = new Dictionary<NotificationPosition, List<Form>>();

        #endregion

        #region Dialogs

        /// <summary>
        /// Shows a modal message dialog over the owner's window and returns the button chosen.
        /// </summary>
        public static DialogResult ShowDialog(this Control owner, string title, string message,
            NotificationType type = NotificationType.MessageDefault, NotificationButton buttons = NotificationButton.OK)
        {
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => ShowDialog(owner, title, message, type, buttons)));
            }

            using (var form = new A.NotificationForm(title, message ?? string.Empty, type, buttons))
            {
                var window = owner?.FindForm();
                if (window != null && window.Visible && !window.IsDisposed)
                {
                    return form.ShowDialog(window);
                }

                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows a modal message dialog with no owner window; the string is the dialog's title.
        /// </summary>
        public static DialogResult ShowDialog(this string title, string message,
            NotificationType type = NotificationType.MessageDefault, NotificationButton buttons = NotificationButton.OK)
        {
            return ShowDialog((Control)null, title, message, type, buttons);
        }

        #endregion

        #region Alerts

        /// <summary>
        /// Shows an alert in a corner of the screen; it closes after five seconds or when clicked
        /// closed.
        /// </summary>
        public static void ShowAlert(this Control owner, string title, string message, NotificationType type,
            NotificationPosition position = NotificationPosition.BottomRight)
        {
            ShowAlert(owner, title, message, message, type, position);
        }

        /// <summary>
        /// Shows an alert whose text may hold a link (formattedMessage); its size is measured on
        /// the plain text (message), for example a file path.
        /// </summary>
        public static void ShowAlert(this Control owner, string title, string formattedMessage, string message,
            NotificationType type, NotificationPosition position)
        {
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.Invoke(new Action(() => ShowAlert(owner, title, formattedMessage, message, type, position)));
                return;
            }

            var alert = new NotificationAlert(title, formattedMessage ?? string.Empty, message ?? string.Empty, type);
            var host = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                ClientSize = alert.Size
            };
            alert.Dock = DockStyle.Fill;
            host.Controls.Add(alert);

            // NotificationAlert raises Click when its time is up or its close mark is clicked.
            alert.Click += (sender, args) => host.Close();
            host.FormClosed += (sender, args) =>
            {
                lock (_openAlerts)
                {
                    _openAlerts[position].Remove(host);
                }
                host.Dispose();
            };

            Rectangle area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            lock (_openAlerts)
            {
                if (!_openAlerts.ContainsKey(position))
                {
                    _openAlerts[position] = new List<Form>();
                }

                // Alerts already in this corner push the new one away from the edge.
                int offset = _openAlerts[position].Where(f => !f.IsDisposed).Sum(f => f.Height + AlertMargin);
                bool left = position == NotificationPosition.TopLeft || position == NotificationPosition.BottomLeft;
                bool top = position == NotificationPosition.TopLeft || position == NotificationPosition.TopRight;
                int x = left ? area.Left + AlertMargin : area.Right - host.Width - AlertMargin;
                int y = top ? area.Top + AlertMargin + offset : area.Bottom - host.Height - AlertMargin - offset;
                host.Location = new Point(x, y);
                _openAlerts[position].Add(host);
            }

            host.Show();
        }

        #endregion
    }
}
