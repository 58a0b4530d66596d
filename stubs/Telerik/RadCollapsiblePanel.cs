// Stand-in for Telerik WinControls (not the real library): RadCollapsiblePanel, a header strip
// (drawn element) over a panel of child controls; the header's arrow expands and collapses it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>The container the panel's child controls are put in.</summary>
    public class RadScrollablePanelContainer : Panel
    {
        public RadScrollablePanelContainer() { AutoScroll = true; }
    }

    public class CollapsiblePanelElement : LightVisualElement
    {
        public CollapsiblePanelElement() { TextAlignment = ContentAlignment.MiddleLeft; }
        public RadVerticalAlignment VerticalHeaderAlignment { get; set; }
    }

    public class RadCollapsiblePanel : RadControl
    {
        const int HeaderHeight = 24;
        bool isExpanded = true;
        int expandedHeight;
        readonly Panel scrollHost = new Panel();

        public RadCollapsiblePanel()
        {
            CollapsiblePanelElement = new CollapsiblePanelElement();
            RootElement.Children.Add(CollapsiblePanelElement);
            PanelContainer = new RadScrollablePanelContainer { Dock = DockStyle.Fill };
            scrollHost.Controls.Add(PanelContainer);
            Controls.Add(scrollHost);
            expandedHeight = DefaultSize.Height;
        }

        public CollapsiblePanelElement CollapsiblePanelElement { get; private set; }
        public RadScrollablePanelContainer PanelContainer { get; private set; }
        public ImageList ImageList { get; set; }
        public bool ShowHeaderLine { get; set; }
        public string HeaderText { get { return CollapsiblePanelElement.Text; } set { CollapsiblePanelElement.Text = value; } }
        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        protected override Size DefaultSize { get { return new Size(200, 150); } }
        protected override Rectangle ElementArea { get { return new Rectangle(0, 0, Width, HeaderHeight); } }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public void Expand()
        {
            if (isExpanded) return;
            isExpanded = true;
            Height = expandedHeight;
            scrollHost.Visible = true;
            Invalidate();
            Expanded?.Invoke(this, EventArgs.Empty);
        }

        public void Collapse()
        {
            if (!isExpanded) return;
            expandedHeight = Height;
            isExpanded = false;
            scrollHost.Visible = false;
            Height = HeaderHeight;
            Invalidate();
            Collapsed?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            scrollHost.Bounds = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush b = new SolidBrush(Color.FromArgb(223, 232, 245))) e.Graphics.FillRectangle(b, ElementArea);
            base.OnPaint(e);
            // the expand / collapse arrow at the header's right end
            int x = Width - 16, y = HeaderHeight / 2;
            Point[] arrow = isExpanded
                ? new[] { new Point(x - 5, y - 2), new Point(x + 5, y - 2), new Point(x, y + 3) }
                : new[] { new Point(x - 2, y - 5), new Point(x - 2, y + 5), new Point(x + 3, y) };
            e.Graphics.FillPolygon(Brushes.DimGray, arrow);
            if (ShowHeaderLine) e.Graphics.DrawLine(Pens.Gray, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
        }

        bool arrowPressed;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            arrowPressed = e.Button == MouseButtons.Left && e.Y < HeaderHeight && e.X >= Width - 28;
            base.OnMouseDown(e);
        }

        /// <summary>A click on the arrow toggles the panel and raises no Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (arrowPressed) { arrowPressed = false; IsExpanded = !IsExpanded; return; }
            base.OnClick(e);
        }
    }
}
