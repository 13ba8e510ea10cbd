using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ManagementToolbox.Models;

namespace ManagementToolbox.Controls.Global.Notifications
{
    /// <summary>
    /// One alert of the notification centre: a status strip (green online, red offline), the item's
    /// name, and a line with its kind, status, site, address and local time.
    /// </summary>
    public class NotificationEntry : UserControl
    {
        public NotificationEntry(NotificationItemModel notification)
        {
            var online = notification.Status == NotificationItemModel.EventStatus.Online;
            var details = new[]
            {
                $"{notification.ItemType} {notification.StatusString}",
                notification.SiteName,
                notification.Address,
                notification.CreatedDateUtc.ToLocalTime().ToShortTimeString()
            };

            var strip = new Panel { Dock = DockStyle.Left, Width = 4, BackColor = online ? Color.SeaGreen : Color.Crimson };
            var nameLabel = new Label
            {
                Dock = DockStyle.Top,
                Height = 20,
                AutoEllipsis = true,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                Text = notification.Name
            };
            var detailLabel = new Label
            {
                Dock = DockStyle.Fill,
                AutoEllipsis = true,
                ForeColor = Color.DimGray,
                Text = string.Join(" · ", details.Where(d => !string.IsNullOrEmpty(d)))
            };

            // Added in reverse of the docking order: strip, then name, then the details fill.
            Controls.Add(detailLabel);
            Controls.Add(nameLabel);
            Controls.Add(strip);
            Padding = new Padding(0, 2, 0, 2);
            Height = 46;
            BackColor = Color.White;
        }
    }
}
