// Stand-in for Subro.Controls (DataGridViewGrouper): lets the owner style a group row before it is drawn.
using System;
using System.Drawing;

namespace Subro.Controls
{
    /// <summary>The look of one group row, which handlers of DisplayGroup may change.</summary>
    public class GroupDisplayEventArgs : EventArgs
    {
        public GroupDisplayEventArgs(GroupRow group, string displayValue, Color backColor, Color foreColor, Font font)
        {
            Group = group;
            DisplayValue = displayValue;
            BackColor = backColor;
            ForeColor = foreColor;
            Font = font;
        }

        /// <summary>The group being drawn.</summary>
        public GroupRow Group { get; }

        /// <summary>The text drawn for the group.</summary>
        public string DisplayValue { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public Font Font { get; set; }
    }
}
