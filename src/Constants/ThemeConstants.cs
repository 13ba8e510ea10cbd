using System.Drawing;

namespace ManagementToolbox.Constants
{
    /// <summary>
    /// Theme colours of tree nodes: disabled hardware, checked and unchecked nodes.
    /// </summary>
    public static class ThemeConstants
    {
        public static readonly Color Navy = Color.Navy;
        public static readonly Color WhiteSmoked = Color.WhiteSmoke;
        public static readonly Color Black = Color.Black;
    }
}
