// Stand-in for the VMS SDK's UI helpers (VideoOS.Platform.UI.Util): an image list of generated icons
// for the item kinds, and generated overlay images (the SDK's own icons are not available).
using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.UI
{
    /// <summary>Icons of the item kinds, by index into ImageList.</summary>
    public static class Util
    {
        public static readonly int CameraIconIx = 0;
        public static readonly int HardwareIx = 1;
        public static readonly int MetadataIx = 2;
        public static readonly int InputIconIx = 3;
        public static readonly int OutputIconIx = 4;
        public static readonly int MicrophoneIconIx = 5;
        public static readonly int SpeakerIconIx = 6;
        public static readonly int FolderIconIx = 7;
        public static readonly int ServerIconIx = 8;

        static Util()
        {
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            // One coloured tile with a letter per kind, in the order of the indices above.
            var icons = new[]
            {
                ("C", Color.SteelBlue), ("H", Color.DimGray), ("M", Color.MediumPurple), ("I", Color.SeaGreen),
                ("O", Color.DarkOrange), ("A", Color.Teal), ("S", Color.SlateBlue), ("F", Color.Goldenrod), ("R", Color.Black)
            };
            foreach (var (letter, color) in icons) ImageList.Images.Add(Tile(letter, color));
            DisabledOverlay = Overlay(Color.Red);
            ActiveOverlay = Overlay(Color.LimeGreen);
            AttentionOverlay = Overlay(Color.Gold);
        }

        public static ImageList ImageList { get; }
        /// <summary>Overlays on a white background (the caller makes white transparent).</summary>
        public static Bitmap DisabledOverlay { get; }
        public static Bitmap ActiveOverlay { get; }
        public static Bitmap AttentionOverlay { get; }

        private static Bitmap Tile(string letter, Color color)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            using (var font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.FillRectangle(brush, 1, 1, 14, 14);
                g.DrawString(letter, font, Brushes.White, 3, 2);
            }

            return bitmap;
        }

        private static Bitmap Overlay(Color color)
        {
            var bitmap = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                g.Clear(Color.White);
                g.FillEllipse(brush, 8, 8, 7, 7);
            }

            return bitmap;
        }
    }
}
