/*
 * Holds the colors, icon strings and fonts that style notification messages, with one color and
 * one icon string for each message kind.
 */
using System.Drawing;

namespace ManagementToolbox.Constants
{
    public class NotificationStyles
    {
        public static Color Color_Success = Color.YellowGreen;
        /// <summary>
        /// Question and Information share one color, so those two kinds differ only by their icon
        /// string.
        /// </summary>
        public static Color Color_Question = Color.SteelBlue;
        public static Color Color_Information = Color.SteelBlue;
        public static Color Color_Error = Color.LightCoral;

        /// <summary>
        /// The icon strings go with the 26.25-point icon fonts below; only the question string
        /// carries a trailing space.
        /// </summary>
        public static string Icon_Success = "\u2705";
        public static string Icon_Question = "\u2754\u0020";
        public static string Icon_Error = "\u26D4";
        public static string Icon_Information = "\u2139";
        public static Font Font_Icon_Regular = new Font("Font Awesome 5 Free Regular", 26.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        public static Font Font_Icon_Solid = new Font("Font Awesome 5 Free Solid", 26.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        public static Font Font_Message = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    }
}
