using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Components
{
    /// <summary>
    /// Label whose background is see-through, so the parent's colour and painting show behind
    /// its text.
    /// </summary>
    public class CustomLabelTransparent : Label
    {
        public CustomLabelTransparent()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
