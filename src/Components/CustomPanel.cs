using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Components
{
    /// <summary>
    /// Panel with a one-pixel border drawn in BorderColor.
    /// </summary>
    public class CustomPanel : Panel
    {
        private Color _borderColor = Color.Transparent;

        public CustomPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Colour of the border; Transparent draws none.</summary>
        public Color BorderColor
        {
            get => _borderColor;
            set
            {
                _borderColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (_borderColor == Color.Transparent) return;
            using (var pen = new Pen(_borderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
