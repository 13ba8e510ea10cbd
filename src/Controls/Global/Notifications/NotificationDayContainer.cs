using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Models;

namespace ManagementToolbox.Controls.Global.Notifications
{
    /// <summary>
    /// The alerts of one local calendar day in the notification centre: a date header over the
    /// day's entries, the newest on top. Its height follows its entries.
    /// </summary>
    public class NotificationDayContainer : UserControl
    {
        #region Private Fields

        private const int HeaderHeight = 26;

        private readonly Label _dayLabel;
        private readonly Panel _entriesPanel;

        #endregion

        #region Constructor

        public NotificationDayContainer()
        {
            _entriesPanel = new Panel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
            _dayLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = HeaderHeight,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.RoyalBlue,
                TextAlign = ContentAlignment.MiddleLeft
            };

            // The header is added last so it docks first, above the entries.
            Controls.Add(_entriesPanel);
            Controls.Add(_dayLabel);
            BackColor = Color.Transparent;
            Height = HeaderHeight;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the local date of the day the container holds.
        /// </summary>
        public void Initialize(DateTime dayUtc)
        {
            _dayLabel.Text = dayUtc.ToLocalTime().ToLongDateString();
        }

        /// <summary>
        /// Puts an entry for the alert on top of the day's list. Live events call this off the UI
        /// thread, so the work is passed to the control's thread.
        /// </summary>
        public void AddNotificationEntry(NotificationItemModel notification)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => AddNotificationEntry(notification)));
                return;
            }

            // A control added last docks first, so the newest entry shows on top.
            _entriesPanel.Controls.Add(new NotificationEntry(notification) { Dock = DockStyle.Top });
            Height = HeaderHeight + _entriesPanel.Controls.Cast<Control>().Sum(c => c.Height);
        }

        #endregion
    }
}
