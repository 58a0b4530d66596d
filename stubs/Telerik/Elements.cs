// Stand-in for Telerik WinControls (not the real library): the items of the element tree that
// 002_Components builds (labels, stacks, buttons, a text box, a title bar), drawn by RadControl.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum RadVerticalAlignment { Top, Center, Bottom }

    /// <summary>An element the user can click.</summary>
    public class RadItem : RadElement
    {
        string text = "";
        public virtual string Text { get { return text; } set { text = value ?? ""; Invalidate(); } }
        public string AccessibleName { get; set; }
        public event EventHandler Click;
        public void PerformClick() { OnClick(EventArgs.Empty); }
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
    }

    /// <summary>An item that paints its fill, text, image and border itself.</summary>
    public class LightVisualElement : RadItem
    {
        public LightVisualElement() { TextAlignment = ContentAlignment.MiddleCenter; }
        public ContentAlignment TextAlignment { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public Color BorderColor { get; set; } = Color.Empty;
        public float BorderWidth { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleCenter;

        protected override Size MeasureSelf(Graphics g)
        {
            Size s = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, Font);
            if (Image != null) s = new Size(s.Width + Image.Width, Math.Max(s.Height, Image.Height));
            return s;
        }

        protected override void PaintSelf(Graphics g)
        {
            base.PaintSelf(g);
            PaintContent(g, Bounds);
            if (BorderWidth > 0 && BorderColor != Color.Empty && BorderColor.A > 0)
                using (Pen p = new Pen(BorderColor, BorderWidth) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
                    g.DrawRectangle(p, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
        }

        internal void PaintContent(Graphics g, Rectangle r)
        {
            if (Image != null)
            {
                Point p = Align(r, Image.Size, ImageAlignment);
                g.DrawImage(Image, p.X, p.Y, Image.Width, Image.Height);
            }
            TextPrimitive.DrawText(g, Text, Font, Enabled ? ForeColor : SystemColors.GrayText, r, TextAlignment, RightToLeft);
        }

        internal bool Enabled { get { Control c = ElementTree; return c == null || c.Enabled; } }

        internal static Point Align(Rectangle r, Size s, ContentAlignment a)
        {
            int v = (int)a;
            int x = (v & 0x111) != 0 ? r.X : (v & 0x222) != 0 ? r.X + (r.Width - s.Width) / 2 : r.Right - s.Width;
            int y = (v & 0x007) != 0 ? r.Y : (v & 0x070) != 0 ? r.Y + (r.Height - s.Height) / 2 : r.Bottom - s.Height;
            return new Point(x, y);
        }
    }

    /// <summary>Lays its children one after another, each at its preferred size.</summary>
    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; }

        public override Size GetPreferredSize(Graphics g)
        {
            Size s = Size.Empty;
            foreach (RadElement c in Children)
            {
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                Size cs = c.GetPreferredSize(g);
                if (Orientation == Orientation.Horizontal) { s.Width += cs.Width + c.Margin.Horizontal; s.Height = Math.Max(s.Height, cs.Height + c.Margin.Vertical); }
                else { s.Height += cs.Height + c.Margin.Vertical; s.Width = Math.Max(s.Width, cs.Width + c.Margin.Horizontal); }
            }
            return Clamp(s);
        }

        protected override void ArrangeChildren(Graphics g)
        {
            int pos = Orientation == Orientation.Horizontal ? Bounds.X : Bounds.Y;
            foreach (RadElement c in Children)
            {
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                Size cs = c.GetPreferredSize(g);
                Rectangle r = Orientation == Orientation.Horizontal
                    ? new Rectangle(pos + c.Margin.Left, Bounds.Y + c.Margin.Top, cs.Width, Bounds.Height - c.Margin.Vertical)
                    : new Rectangle(Bounds.X + c.Margin.Left, pos + c.Margin.Top, Bounds.Width - c.Margin.Horizontal, cs.Height);
                c.Arrange(g, r);
                pos += Orientation == Orientation.Horizontal ? cs.Width + c.Margin.Horizontal : cs.Height + c.Margin.Vertical;
            }
        }
    }

    public class RadButtonBaseElement : LightVisualElement
    {
        public RadButtonBaseElement()
        {
            CanFocus = true;
            ButtonFillElement = new FillPrimitive();
            Children.Add(ButtonFillElement);
            Children.Add(new ContentElement(this));
            Children.Add(new BorderPrimitive());
        }
        public FillPrimitive ButtonFillElement { get; private set; }
        protected override void PaintSelf(Graphics g) { }
        protected override Size MeasureSelf(Graphics g)
        {
            Size s = base.MeasureSelf(g);
            return new Size(s.Width + 12, s.Height + 6);
        }

        /// <summary>Paints the button's image and text over the fill.</summary>
        class ContentElement : RadElement
        {
            readonly LightVisualElement button;
            public ContentElement(LightVisualElement button) { this.button = button; ShouldHandleMouseInput = false; }
            protected override void PaintSelf(Graphics g) { button.PaintContent(g, Bounds); }
        }
    }

    public class RadButtonElement : RadButtonBaseElement { }

    /// <summary>A text box item; its TextBoxControl is a real TextBox placed over the element.</summary>
    public class RadTextBoxItem : RadItem
    {
        public RadTextBoxItem()
        {
            TextBoxControl = new TextBox { BorderStyle = BorderStyle.FixedSingle };
            TextBoxControl.GotFocus += (s, e) => GotFocus?.Invoke(this, e);
            TextBoxControl.LostFocus += (s, e) => LostFocus?.Invoke(this, e);
        }
        public TextBox TextBoxControl { get; private set; }
        public override string Text { get { return TextBoxControl.Text; } set { TextBoxControl.Text = value; } }
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        protected override Size MeasureSelf(Graphics g) { return new Size(100, TextBoxControl.PreferredHeight); }
        internal override IEnumerable<KeyValuePair<Control, RadElement>> HostedControls()
        {
            yield return new KeyValuePair<Control, RadElement>(TextBoxControl, this);
        }
    }

    public class RadTextBoxElement : RadItem
    {
        public RadTextBoxElement()
        {
            TextBoxItem = new RadTextBoxItem();
            Children.Add(TextBoxItem);
        }
        public RadTextBoxItem TextBoxItem { get; private set; }
        public override string Text { get { return TextBoxItem.Text; } set { TextBoxItem.Text = value; } }
        public ContentAlignment Alignment { get; set; }
    }

    public delegate void TitleBarSystemEventHandler(object sender, EventArgs args);

    public static class RadFormElement
    {
        public static readonly RadProperty IsFormActiveProperty = new RadProperty("IsFormActive");
    }

    /// <summary>A title bar: fill, caption, and a stack of minimize / maximize / close buttons.</summary>
    public class RadTitleBarElement : LightVisualElement
    {
        public RadTitleBarElement()
        {
            FillPrimitive = new FillPrimitive();
            Children.Add(FillPrimitive);
            Children.Add(new LightVisualElement { TextAlignment = ContentAlignment.MiddleLeft, ShouldHandleMouseInput = false });
            StackLayoutElement buttons = new StackLayoutElement { Orientation = Orientation.Horizontal, StretchHorizontally = false };
            MinimizeButton = SystemButton("_", (s, e) => Minimize?.Invoke(this, e));
            MaximizeButton = SystemButton("□", (s, e) => MaximizeRestore?.Invoke(this, e));
            CloseButton = SystemButton("X", (s, e) => Close?.Invoke(this, e));
            buttons.Children.Add(MinimizeButton);
            buttons.Children.Add(MaximizeButton);
            buttons.Children.Add(CloseButton);
            Children.Add(buttons);
        }

        static RadButtonElement SystemButton(string text, EventHandler click)
        {
            RadButtonElement b = new RadButtonElement { Text = text, ForeColor = Color.White, CanFocus = false };
            b.Click += click;
            return b;
        }

        public FillPrimitive FillPrimitive { get; private set; }
        public RadButtonElement MinimizeButton { get; private set; }
        public RadButtonElement MaximizeButton { get; private set; }
        public RadButtonElement CloseButton { get; private set; }
        public event TitleBarSystemEventHandler Close;
        public event TitleBarSystemEventHandler Minimize;
        public event TitleBarSystemEventHandler MaximizeRestore;

        protected override void ArrangeChildren(Graphics g)
        {
            Children[0].Arrange(g, Bounds);
            Children[1].Arrange(g, Bounds);
            RadElement buttons = Children[2];
            Size s = buttons.GetPreferredSize(g);
            Rectangle r = new Rectangle(Bounds.Right - s.Width, Bounds.Y, s.Width, Math.Max(Bounds.Height, s.Height));
            r.Offset((int)buttons.PositionOffset.Width, (int)buttons.PositionOffset.Height);
            buttons.Arrange(g, r);
        }
    }
}
