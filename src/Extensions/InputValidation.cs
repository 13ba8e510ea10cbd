using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Extensions
{
    /// <summary>
    /// Marks input controls as valid or invalid.
    /// </summary>
    public static class InputValidation
    {
        /// <summary>Background of an input whose value is not accepted.</summary>
        public static readonly Color InvalidColor = Color.MistyRose;

        /// <summary>
        /// Gives the control a light red background while its value is invalid, and the normal
        /// input background once it is valid.
        /// </summary>
        public static void IsValid(Control control, bool valid)
        {
            if (control == null) return;
            control.BackColor = valid ? SystemColors.Window : InvalidColor;
        }
    }
}
