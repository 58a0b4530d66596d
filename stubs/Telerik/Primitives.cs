// Stand-in for Telerik WinControls (not the real library): the fill, border and text primitives
// of the element tree, painted with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Telerik.WinControls.Primitives
{
    /// <summary>A four-stop vertical gradient: BackColor to BackColor2 over the top half,
    /// BackColor3 to BackColor4 over the bottom half.</summary>
    public class FillPrimitive : RadElement
    {
        public FillPrimitive()
        {
            BackColor = Color.FromArgb(240, 244, 244);
            BackColor2 = Color.FromArgb(240, 244, 244);
            BackColor3 = Color.FromArgb(219, 229, 236);
            BackColor4 = Color.FromArgb(239, 243, 243);
            ShouldHandleMouseInput = false;
        }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }

        protected override void PaintSelf(Graphics g)
        {
            Rectangle r = Bounds;
            if (r.Width <= 0 || r.Height <= 1) return;
            int half = r.Height / 2;
            using (var top = new LinearGradientBrush(new Rectangle(r.X, r.Y, r.Width, half + 1), BackColor, BackColor2, LinearGradientMode.Vertical))
                g.FillRectangle(top, r.X, r.Y, r.Width, half);
            using (var bottom = new LinearGradientBrush(new Rectangle(r.X, r.Y + half - 1, r.Width, r.Height - half + 1), BackColor3, BackColor4, LinearGradientMode.Vertical))
                g.FillRectangle(bottom, r.X, r.Y + half, r.Width, r.Height - half);
        }
    }

    /// <summary>A one-pixel border drawn in ForeColor.</summary>
    public class BorderPrimitive : RadElement
    {
        public BorderPrimitive()
        {
            ForeColor = Color.FromArgb(122, 122, 142);
            ShouldHandleMouseInput = false;
        }
        protected override void PaintSelf(Graphics g)
        {
            if (Bounds.Width <= 0 || Bounds.Height <= 0) return;
            using (Pen p = new Pen(ForeColor))
                g.DrawRectangle(p, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
        }
    }

    /// <summary>Text drawn in its bounds at TextAlignment; with AutoSize off it takes Size.</summary>
    public class TextPrimitive : RadElement
    {
        string text = "";
        public TextPrimitive() { AutoSize = true; TextAlignment = ContentAlignment.MiddleLeft; ShouldHandleMouseInput = false; }
        public string Text { get { return text; } set { text = value ?? ""; Invalidate(); } }
        public ContentAlignment TextAlignment { get; set; }
        public bool AutoSize { get; set; }
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public Size Size { get; set; }

        protected override Size MeasureSelf(Graphics g)
        {
            if (!AutoSize) return Size;
            return TextRenderer.MeasureText(g, Text, Font);
        }

        public override void Arrange(Graphics g, Rectangle rect)
        {
            if (!AutoSize && Size.Width > 0) rect.Size = Size;
            base.Arrange(g, rect);
        }

        protected override void PaintSelf(Graphics g)
        {
            base.PaintSelf(g);
            DrawText(g, Text, Font, ForeColor, Bounds, TextAlignment, RightToLeft);
        }

        internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, ContentAlignment a, bool rtl)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            TextFormatFlags f = TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            int v = (int)a;
            if ((v & 0x007) != 0) f |= TextFormatFlags.Top; else if ((v & 0x070) != 0) f |= TextFormatFlags.VerticalCenter; else f |= TextFormatFlags.Bottom;
            if ((v & 0x111) != 0) f |= TextFormatFlags.Left; else if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter; else f |= TextFormatFlags.Right;
            if (rtl) f |= TextFormatFlags.RightToLeft;
            TextRenderer.DrawText(g, text, font, r, color, f);
        }
    }
}
