// Stand-in for Telerik UI for WinForms: LightVisualElement and the element/item types the designers
// reach through GetChildAt(...) or element properties. Property bags, with LightVisualElement able to
// measure and paint its own fill, border and text.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Element that draws fill, border, text and image by itself.</summary>
    public class LightVisualElement : RadItem
    {
        public static RadProperty DrawFillProperty = new RadProperty("DrawFill", false);
        public static RadProperty GradientStyleProperty = new RadProperty("GradientStyle", GradientStyles.Linear);
        public static RadProperty NumberOfColorsProperty = new RadProperty("NumberOfColors", 4);

        public bool DrawFill { get => (bool)GetValue(DrawFillProperty); set => SetValue(DrawFillProperty, value); }
        public GradientStyles GradientStyle { get => (GradientStyles)GetValue(GradientStyleProperty); set => SetValue(GradientStyleProperty, value); }
        public int NumberOfColors { get => (int)GetValue(NumberOfColorsProperty); set => SetValue(NumberOfColorsProperty, value); }
        public bool DrawText { get; set; } = true;
        public bool DrawBorder { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public float BorderWidth { get; set; } = 1f;
        public float BorderTopWidth { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool TextWrap { get; set; }
        public Image Image { get; set; }
        public Size DefaultSize { get; set; }
        public int ShadowDepth { get; set; }

        /// <summary>Text format flags matching the alignment and wrapping.</summary>
        public TextFormatFlags TextFormat
        {
            get
            {
                var f = TextFormatFlags.NoPrefix | (TextWrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                var a = (int)TextAlignment;
                if ((a & 0x111) != 0) f |= TextFormatFlags.Left;
                if ((a & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
                if ((a & 0x444) != 0) f |= TextFormatFlags.Right;
                if ((a & 0x007) != 0) f |= TextFormatFlags.Top;
                if ((a & 0x070) != 0) f |= TextFormatFlags.VerticalCenter;
                if ((a & 0x700) != 0) f |= TextFormatFlags.Bottom;
                return f;
            }
        }

        /// <summary>Measures the text (wrapped to the width given when TextWrap is on) plus padding.</summary>
        protected override SizeF MeasureOverride(SizeF availableSize)
        {
            var s = base.MeasureOverride(availableSize);
            if (!DrawText || string.IsNullOrEmpty(Text)) return s;
            // Only the text is measured. Unlike Telerik's LightVisualElement, which measures its
            // image as well, the Image adds nothing to the size in this stub.
            var width = float.IsInfinity(availableSize.Width) || availableSize.Width <= 0 ? int.MaxValue : (int)availableSize.Width - Padding.Horizontal;
            var t = TextRenderer.MeasureText(Text, Font ?? Control.DefaultFont, new Size(Math.Max(1, width), 0), TextFormat);
            return new SizeF(Math.Max(s.Width, t.Width + Padding.Horizontal), Math.Max(s.Height, t.Height + Padding.Vertical));
        }

        /// <summary>Paints fill, border, image and text into the rectangle given.</summary>
        public virtual void Paint(Graphics g, Rectangle bounds, Color defaultForeColor, Font defaultFont)
        {
            if (Visibility != ElementVisibility.Visible) return;
            // The fill is always one solid BackColor in this stub. GradientStyle, NumberOfColors
            // and BackColor2 to BackColor4 are stored but never used, whereas Telerik draws
            // gradient fills from them.
            if (DrawFill && !BackColor.IsEmpty)
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, bounds);
            // This stub draws one rectangle in BorderColor. BorderBoxStyle, the per-side colors
            // and BorderTopWidth are ignored, unlike Telerik's four-border style, which uses them.
            if (DrawBorder && !BorderColor.IsEmpty)
                using (var p = new Pen(BorderColor, Math.Max(1f, BorderWidth))) g.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            var inner = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top, bounds.Width - Padding.Horizontal, bounds.Height - Padding.Vertical);
            // The image is always drawn at the left of the padded area, and the text goes over
            // that same area. ImageAlignment has no effect here, whereas Telerik lays the image
            // and the text out apart.
            if (Image != null)
                g.DrawImage(Image, inner.X, inner.Y + (inner.Height - Image.Height) / 2, Image.Width, Image.Height);
            if (DrawText && !string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, Font ?? defaultFont, inner, ForeColor.IsEmpty ? defaultForeColor : ForeColor, TextFormat);
        }
    }

    public class RadLabelElement : LightVisualElement { }
    public class RadLabelRootElement : RootRadElement { }
    public class RadPanelElement : LightVisualElement { }
    public class RadButtonItem : LightVisualElement { public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText; }
    public class RadButtonElement : RadButtonItem { }

    public class RadTextBoxElement : LightVisualElement
    {
        public RadTextBoxElement()
        {
            TextBoxItem = new RadTextBoxItem();
            Children.Add(TextBoxItem);
            Children.Add(new FillPrimitive());
            Children.Add(new BorderPrimitive());
        }

        public Color NullTextColor { get; set; }
        public bool UseDefaultDisabledPaint { get; set; }
        public RadTextBoxItem TextBoxItem { get; }
    }

    public class RadTextBoxItem : RadItem { }

    public class RadTextBoxControlElement : LightVisualElement
    {
        public RadTextBoxControlElement()
        {
            ViewElement = new TextBoxViewElement();
            Children.Add(ViewElement);
        }

        public bool IsReadOnly { get; set; }
        public TextBoxViewElement ViewElement { get; }
    }

    public class TextBoxViewElement : LightVisualElement { }
    public class ToggleSwitchPartElement : LightVisualElement { }

    public class RadToggleSwitchElement : LightVisualElement
    {
        public RadToggleSwitchElement()
        {
            Children.Add(new ToggleSwitchPartElement { Name = "OnElement" });
            Children.Add(new ToggleSwitchPartElement { Name = "OffElement" });
        }

        public int ThumbOffset { get; set; }
    }

    public class StackLayoutElement : LightVisualElement { }
    public class TokenizedTextBlockElement : LightVisualElement, ITextBlock { }

    /// <summary>A block of text shown in an editable area.</summary>
    public interface ITextBlock { }
}
