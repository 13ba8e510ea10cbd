using System.Drawing;
using System.Windows.Forms;

namespace ManagementToolbox.Helpers
{
    /// <summary>
    /// Turns a label into an icon: a glyph of an icon font drawn at a given size.
    /// </summary>
    public static class GlyphLabelFormatter
    {
        /// <summary>
        /// Sets the label's font to fontName at size points and its text to glyph. An empty font
        /// name keeps the label's font family; an empty glyph keeps the label's text.
        /// </summary>
        public static void SetGlyphIcon(Control label, string fontName, string glyph, int size)
        {
            if (label == null) return;

            string family = string.IsNullOrEmpty(fontName) ? label.Font.FontFamily.Name : fontName;
            label.Font = new Font(family, size, FontStyle.Regular, GraphicsUnit.Point);
            if (!string.IsNullOrEmpty(glyph))
            {
                label.Text = glyph;
            }
        }
    }
}
