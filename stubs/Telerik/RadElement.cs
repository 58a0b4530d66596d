// Stand-in for Telerik WinControls (not the real library): the element tree that Telerik controls
// draw. Only the members that 002_Components and the modules call; each element lays out its
// children over its own bounds (offset by their margins) and paints itself, then its children.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentContent, FitToParentPadding }
    public enum RadDropDownStyle { DropDown, DropDownList }

    /// <summary>A named value an element can hold (SetValue).</summary>
    public class RadProperty
    {
        public string Name { get; private set; }
        public RadProperty(string name) { Name = name; }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            item.Parent = owner;
            owner.Invalidate();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }
    }

    public class RadElement
    {
        readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();
        Color foreColor = Color.Empty;
        Font font;
        ElementVisibility visibility = ElementVisibility.Visible;

        public RadElement()
        {
            Children = new RadElementCollection(this);
            ShouldHandleMouseInput = true;
            StretchHorizontally = true;
            StretchVertically = true;
        }

        public RadElementCollection Children { get; private set; }
        public RadElement Parent { get; internal set; }
        internal Control OwnerControl;
        /// <summary>
        /// Arrange stores absolute rectangles here, so Bounds are in the coordinates of the drawing
        /// control, whereas Telerik's Bounds are relative to the parent element;
        /// ControlBoundingRectangle below therefore returns them unchanged.
        /// </summary>
        public Rectangle Bounds { get; internal set; }
        /// <summary>The bounds in the coordinates of the control that draws the element.</summary>
        public Rectangle ControlBoundingRectangle { get { return Bounds; } }

        public Color ForeColor
        {
            get { return foreColor != Color.Empty ? foreColor : Parent != null ? Parent.ForeColor : ElementTree != null ? ElementTree.ForeColor : SystemColors.ControlText; }
            set { foreColor = value; Invalidate(); }
        }
        public Color BackColor { get; set; } = Color.Empty;
        public virtual Font Font
        {
            get { return font ?? (Parent != null ? Parent.Font : ElementTree != null ? ElementTree.Font : Control.DefaultFont); }
            set { font = value; Invalidate(); }
        }
        public Padding Margin { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeF PositionOffset { get; set; }
        public bool NotifyParentOnMouseInput { get; set; }
        public bool ShouldHandleMouseInput { get; set; }
        public bool StretchHorizontally { get; set; }
        public bool StretchVertically { get; set; }
        public bool RightToLeft { get; set; }
        public ElementVisibility Visibility { get { return visibility; } set { visibility = value; Invalidate(); } }
        public virtual bool CanFocus { get; set; }
        public bool IsFocused { get { return ElementTree is UI.RadControl rc && rc.FocusedElementInternal == this; } }

        public event MouseEventHandler MouseDown;
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }

        public void SetValue(RadProperty property, object value) { values[property] = value; Invalidate(); }
        public object GetValue(RadProperty property) { object v; return values.TryGetValue(property, out v) ? v : null; }

        /// <summary>The control whose tree holds the element.</summary>
        public Control ElementTree
        {
            // The tree here is the owning control itself, taken from the root element's
            // OwnerControl and null until that root is attached to a control; Telerik returns an
            // element-tree object, not the control.
            get { RadElement e = this; while (e.Parent != null) e = e.Parent; return e.OwnerControl; }
        }

        /// <summary>
        /// Repaints the whole control rather than only the element's own area, as Telerik does.
        /// </summary>
        public void Invalidate() { ElementTree?.Invalidate(); }

        public bool Focus()
        {
            if (!(ElementTree is UI.RadControl rc)) return false;
            rc.FocusedElementInternal = this;
            if (!rc.Focused && rc.CanFocus) rc.Focus();
            rc.Invalidate();
            return true;
        }

        /// <summary>The element's own size before its children (text, explicit size).</summary>
        protected virtual Size MeasureSelf(Graphics g) { return Size.Empty; }

        public virtual Size GetPreferredSize(Graphics g)
        {
            Size s = MeasureSelf(g);
            foreach (RadElement c in Children)
            {
                if (c.Visibility == ElementVisibility.Collapsed) continue;
                Size cs = c.GetPreferredSize(g);
                s.Width = Math.Max(s.Width, cs.Width + c.Margin.Horizontal);
                s.Height = Math.Max(s.Height, cs.Height + c.Margin.Vertical);
            }
            return Clamp(s);
        }

        internal Size Clamp(Size s)
        {
            s.Width = Math.Max(s.Width, MinSize.Width);
            s.Height = Math.Max(s.Height, MinSize.Height);
            if (MaxSize.Width > 0) s.Width = Math.Min(s.Width, MaxSize.Width);
            if (MaxSize.Height > 0) s.Height = Math.Min(s.Height, MaxSize.Height);
            return s;
        }

        /// <summary>Places the element and, by default, each child over the element's bounds.</summary>
        public virtual void Arrange(Graphics g, Rectangle rect)
        {
            Bounds = rect;
            ArrangeChildren(g);
        }

        protected virtual void ArrangeChildren(Graphics g)
        {
            foreach (RadElement c in Children)
                c.Arrange(g, ChildRect(g, c, Bounds));
        }

        internal static Rectangle ChildRect(Graphics g, RadElement c, Rectangle area)
        {
            Rectangle r = new Rectangle(area.X + c.Margin.Left, area.Y + c.Margin.Top,
                Math.Max(0, area.Width - c.Margin.Horizontal), Math.Max(0, area.Height - c.Margin.Vertical));
            Size p = c.GetPreferredSize(g);
            if (!c.StretchHorizontally || c.MaxSize.Width > 0) r.Width = Math.Min(r.Width, c.StretchHorizontally ? c.MaxSize.Width : p.Width);
            if (!c.StretchVertically || c.MaxSize.Height > 0) r.Height = Math.Min(r.Height, c.StretchVertically ? c.MaxSize.Height : p.Height);
            r.Offset((int)c.PositionOffset.Width, (int)c.PositionOffset.Height);
            return r;
        }

        public void Paint(Graphics g)
        {
            if (Visibility != ElementVisibility.Visible) return;
            PaintSelf(g);
            foreach (RadElement c in Children) c.Paint(g);
        }

        protected virtual void PaintSelf(Graphics g)
        {
            if (BackColor != Color.Empty && BackColor.A > 0)
                using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, Bounds);
        }

        /// <summary>The deepest visible element under the point that handles the mouse.</summary>
        public RadElement HitTest(Point p)
        {
            if (Visibility != ElementVisibility.Visible || !Bounds.Contains(p)) return null;
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                RadElement hit = Children[i].HitTest(p);
                if (hit != null) return hit;
            }
            return ShouldHandleMouseInput ? this : null;
        }

        /// <summary>Controls hosted by elements (a text box) are placed over the element bounds.</summary>
        internal virtual IEnumerable<KeyValuePair<Control, RadElement>> HostedControls()
        {
            foreach (RadElement c in Children)
                foreach (var h in c.HostedControls()) yield return h;
        }
    }
}

namespace Telerik.WinControls.Layouts
{
    // Stand-in for Telerik WinControls: only the namespace is imported (KPanorama.cs); the layout
    // the code uses, StackLayoutElement, is in Telerik.WinControls.UI.
    internal static class LayoutsNamespace { }
}

namespace Telerik.WinControls.Styles
{
    // Stand-in for Telerik WinControls: only the namespace is imported (005 LoanShared.cs).
    internal static class StylesNamespace { }
}
