// Stand-in for Telerik WinControls (not the real library): RadPanorama, a start screen of tile
// groups drawn by a plain Control; tiles are placed by Row/Column, clicked with the mouse,
// scrolled sideways by the wheel, a drag (pan gesture) or ScrollToItem.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Lays tile groups out side by side and scrolls them sideways. RadPanoramaElement first stacks
    /// any header children that are not collapsed, starting 20 pixels down. It then places each
    /// TileGroupElement 40 pixels after the previous one, starting 40 pixels in and shifted left by
    /// ScrollOffset. ScrollBy clamps that offset between 0 and the groups' total width (each group
    /// plus 40), less the view width, plus 40. Each group puts its tiles on a grid of CellSize
    /// cells, 8 pixels apart, below a 30-pixel caption. RadPanorama turns left-button drags into
    /// PanGesture events, which scroll unless a handler sets Handled, and a release more than 4
    /// pixels from the press gives no click.
    /// </summary>
    public enum PanoramaMouseWheelBehavior { Zoom, Scroll }
    public enum HorizontalScrollAlignment { Top, Bottom }

    /// <summary>Items that are also the children of an element of the tree.</summary>
    public class RadItemOwnerCollection : Collection<RadItem>
    {
        readonly RadElement owner;
        public RadItemOwnerCollection(RadElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); owner.Children.Insert(index, item); }
        protected override void RemoveItem(int index) { owner.Children.Remove(this[index]); base.RemoveItem(index); }
    }

    public class RadTileElement : LightVisualElement
    {
        public RadTileElement()
        {
            CanFocus = true;
            BackColor = Color.FromArgb(1, 115, 199);
            ForeColor = Color.White;
            TextAlignment = ContentAlignment.BottomLeft;
            RowSpan = ColSpan = 1;
        }
        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; }
        public int ColSpan { get; set; }
    }

    /// <summary>A titled group of tiles laid on a grid of ColumnsCount x RowsCount cells.</summary>
    public class TileGroupElement : LightVisualElement
    {
        public TileGroupElement()
        {
            RadElement itemsHost = new RadElement { ShouldHandleMouseInput = false };
            Children.Add(itemsHost);
            Items = new RadItemOwnerCollection(itemsHost);
            ColumnsCount = 2;
            RowsCount = 4;
            CellSize = new Size(100, 100);
            ForeColor = Color.White;
            TextAlignment = ContentAlignment.TopLeft;
            ShouldHandleMouseInput = false;
        }
        public RadItemOwnerCollection Items { get; private set; }
        public int ColumnsCount { get; set; }
        public int RowsCount { get; set; }
        public Size CellSize { get; set; }
        internal const int Spacing = 8, Caption = 30;

        internal int PixelWidth { get { return ColumnsCount * (CellSize.Width + Spacing); } }

        protected override void PaintSelf(Graphics g)
        {
            TextPrimitive.DrawText(g, Text, Font, ForeColor, new Rectangle(Bounds.X, Bounds.Y, Bounds.Width, Caption), TextAlignment, RightToLeft);
        }

        protected override void ArrangeChildren(Graphics g)
        {
            RadElement host = Children[0];
            host.Arrange(g, Bounds);
            foreach (RadItem item in Items)
            {
                RadTileElement t = item as RadTileElement;
                int row = t != null ? t.Row : 0, col = t != null ? t.Column : 0;
                int rs = t != null ? Math.Max(1, t.RowSpan) : 1, cs = t != null ? Math.Max(1, t.ColSpan) : 1;
                item.Arrange(g, new Rectangle(Bounds.X + col * (CellSize.Width + Spacing), Bounds.Y + Caption + row * (CellSize.Height + Spacing),
                    cs * CellSize.Width + (cs - 1) * Spacing, rs * CellSize.Height + (rs - 1) * Spacing));
            }
        }
    }

    public class PanGestureEventArgs : EventArgs
    {
        public PanGestureEventArgs(bool isBegin, bool isEnd, Point location, Size offset)
        { IsBegin = isBegin; IsEnd = isEnd; Location = location; Offset = offset; Handled = true; }
        public bool IsBegin { get; private set; }
        public bool IsEnd { get; private set; }
        public Point Location { get; private set; }
        public Size Offset { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void PanGestureEventHandler(object sender, PanGestureEventArgs e);

    /// <summary>The panorama's element: the tile groups side by side under any header elements.</summary>
    public class RadPanoramaElement : LightVisualElement
    {
        internal readonly RadElement GroupsHost = new RadElement { ShouldHandleMouseInput = false };
        internal int ScrollOffset;

        public RadPanoramaElement()
        {
            BackColor = Color.FromArgb(29, 29, 29);
            ForeColor = Color.White;
            Children.Add(GroupsHost);
            Groups = new RadItemOwnerCollection(GroupsHost);
        }

        public RadItemOwnerCollection Groups { get; private set; }
        public event PanGestureEventHandler PanGesture;

        internal void OnPanGesture(PanGestureEventArgs e)
        {
            e.Handled = false;
            PanGesture?.Invoke(this, e);
            if (!e.Handled) ScrollBy(-e.Offset.Width);
        }

        internal void ScrollBy(int dx)
        {
            int total = Groups.Cast<TileGroupElement>().Sum(x => x.PixelWidth + 40);
            ScrollOffset = Math.Max(0, Math.Min(ScrollOffset + dx, Math.Max(0, total - Bounds.Width + 40)));
            Invalidate();
        }

        /// <summary>Scrolls so the tile is in view (the duration of the animation is not used).</summary>
        public void ScrollToItem(RadTileElement item, int duration)
        {
            if (item.Bounds.Right > Bounds.Right) ScrollBy(item.Bounds.Right - Bounds.Right + 20);
            else if (item.Bounds.Left < Bounds.Left) ScrollBy(item.Bounds.Left - Bounds.Left - 20);
        }

        protected override void ArrangeChildren(Graphics g)
        {
            int top = Bounds.Y + 20;
            foreach (RadElement c in Children)
            {
                if (c == GroupsHost || c.Visibility == ElementVisibility.Collapsed) continue;
                Rectangle r = ChildRect(g, c, Bounds);
                r.Height = Math.Min(r.Height, c.GetPreferredSize(g).Height);
                c.Arrange(g, r);
                top = Math.Max(top, r.Bottom + 10);
            }
            GroupsHost.Arrange(g, new Rectangle(Bounds.X, top, Bounds.Width, Bounds.Bottom - top));
            int x = Bounds.X + 40 - ScrollOffset;
            foreach (TileGroupElement group in Groups.Cast<TileGroupElement>())
            {
                group.Arrange(g, new Rectangle(x, top, group.PixelWidth, Bounds.Bottom - top));
                x += group.PixelWidth + 40;
            }
        }
    }

    public class RadPanorama : RadControl
    {
        Point? panStart;
        Point panLast;

        public RadPanorama()
        {
            PanoramaElement = new RadPanoramaElement();
            RootElement.Children.Add(PanoramaElement);
            MouseWheelBehavior = PanoramaMouseWheelBehavior.Zoom;
        }

        public RadPanoramaElement PanoramaElement { get; private set; }
        public RadItemOwnerCollection Groups { get { return PanoramaElement.Groups; } }
        public bool AutoArrangeNewTiles { get; set; }
        public bool EnableZooming { get; set; }
        public PanoramaMouseWheelBehavior MouseWheelBehavior { get; set; }
        public HorizontalScrollAlignment ScrollBarAlignment { get; set; }
        public RadElement FocusedElement { get { return FocusedElementInternal; } }

        protected override Size DefaultSize { get { return new Size(600, 400); } }

        /// <summary>The arrow keys move between tiles, so they stay with the panorama.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused) Focus();
            base.OnMouseDown(e);
            panStart = panLast = e.Location;
            PanoramaElement.OnPanGesture(new PanGestureEventArgs(true, false, e.Location, Size.Empty));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (panStart == null || e.Button != MouseButtons.Left) return;
            Size offset = new Size(e.X - panLast.X, e.Y - panLast.Y);
            panLast = e.Location;
            PanoramaElement.OnPanGesture(new PanGestureEventArgs(false, false, e.Location, offset));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool dragged = panStart != null && Math.Abs(e.X - panStart.Value.X) > 4;
            PanoramaElement.OnPanGesture(new PanGestureEventArgs(false, true, e.Location, Size.Empty));
            panStart = null;
            if (!dragged) base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MouseWheelBehavior == PanoramaMouseWheelBehavior.Scroll) PanoramaElement.ScrollBy(-e.Delta / 2);
        }

        internal override bool OnItemClicked(RadItem item)
        {
            if (item is RadTileElement) item.Focus();
            return base.OnItemClicked(item);
        }
    }
}
