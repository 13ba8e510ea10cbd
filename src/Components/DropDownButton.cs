using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Components
{
    /// <summary>
    /// Button that opens its Menu below itself when pressed, and shows a small arrow on its
    /// right side.
    /// </summary>
    public class DropDownButton : Button
    {
        /// <summary>Width kept free on the right for the arrow.</summary>
        private const int ArrowArea = 14;

        /// <summary>Menu opened when the button is pressed; without one the button acts as a plain button.</summary>
        [DefaultValue(null)]
        public ContextMenuStrip Menu { get; set; }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            if (Menu != null && mevent.Button == MouseButtons.Left)
            {
                Menu.Show(this, new Point(0, Height));
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (Menu == null) return;

            // A small triangle pointing down, centred in the right-hand strip.
            int x = ClientRectangle.Right - ArrowArea + 3;
            int y = ClientRectangle.Height / 2 - 1;
            var arrow = new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) };
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
