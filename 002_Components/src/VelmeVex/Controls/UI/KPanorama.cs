/*
 * Turns a Telerik panorama into a borderless, full-window tile screen with its own title bar,
 * header, search box and user area, and with keyboard navigation across its tiles. The constructor
 * builds these overlay elements and hooks the Layout event so a tile holds focus once tiles exist.
 * ProcessCmdKey flattens every group's focusable tiles into one grid, finds the current tile, and
 * moves or clicks it on arrow, Return and Space keys. The current tile is tracked through a marker
 * shared by SetFocus and ProcessCmdKey: an AccessibleName of "f" plus a thick orange border.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using System.Drawing;

namespace VelmeVex.Controls.UI
{
    /// <summary>
    /// Panorama whose title-bar buttons and pan gesture act on the form that hosts it, so that form
    /// is expected to have no chrome of its own.
    /// </summary>
    public class KPanorama : RadPanorama
    {
        RadTitleBarElement titleBar;
        /// <summary>
        /// True from a pan that begins inside the title bar until that pan ends; while set, pan
        /// offsets move the form instead of scrolling.
        /// </summary>
        bool isFormMoving;
        /// <summary>
        /// Both PrepareHeader and PrepareLoginBar assign this field, and PrepareLoginBar runs last,
        /// so after construction it holds the login bar's button.
        /// </summary>
        RadButtonElement backButton;
        LightVisualElement headerLabel;

        private LightVisualElement UserLabel;

        /// <summary>
        /// Tiles are not auto-arranged and zoom is off, so each tile keeps the Row and Column it
        /// was given; ProcessCmdKey relies on those coordinates. The title bar is added to
        /// PanoramaElement before the header, search bar and login bar.
        /// </summary>
        public KPanorama()
            : base()
        {
            AutoArrangeNewTiles = false;
            EnableZooming = false;
            MouseWheelBehavior = PanoramaMouseWheelBehavior.Scroll;
            ScrollBarAlignment = HorizontalScrollAlignment.Bottom;
            Layout += new LayoutEventHandler(KPanorama_Layout);
            PrepareTitleBar(); PrepareHeader(); PrepareSearchBar(); PrepareLoginBar();
        }

        /// <summary>
        /// Write-only; UserLabel is created during construction, so the setter works on any
        /// constructed instance.
        /// </summary>
        public string UserName { set { UserLabel.Text = value; } }

        /// <summary>
        /// On every layout pass, if no element has focus, focuses the first focusable item of the
        /// first group that has one. If that item is not a RadTileElement, nothing is focused.
        /// </summary>
        void KPanorama_Layout(object sender, LayoutEventArgs e)
        {
            RadTileElement rte = (from TileGroupElement tge in Groups
                                  from RadItem ri in (from RadItem x in tge.Items where x.CanFocus select x)
                                  select ri).FirstOrDefault() as RadTileElement;
            if (rte == null) return;
            if (null == FocusedElement)
                SetFocus(rte);
        }

        /// <summary>
        /// Sets the marker that ProcessCmdKey looks for: a 5-pixel orange border and AccessibleName
        /// "f". Any earlier marked tile is not cleared here, only in ProcessCmdKey.
        /// </summary>
        void SetFocus(RadTileElement rte)
        {
            rte.BorderWidth =5;
            rte.BorderColor =  Color.Orange;
            rte.AccessibleName = "f";
                        rte.Focus();
        }
        /// <summary>
        /// Returns the group after TGE and wraps from the last group back to the first: with 3
        /// groups, index 2 becomes -1, so Groups[0] is returned.
        /// </summary>
        private TileGroupElement GetNextGroup(TileGroupElement TGE)
        {
               int TGEindex = Groups.IndexOf(TGE);
            if (TGEindex == Groups.Count - 1)
                TGEindex = -1;
            return Groups[TGEindex + 1] as TileGroupElement;
        }

        /// <summary>
        /// Searches only the children of TGE's first child and returns the first tile on Row whose
        /// Column is at or past Column, or null.
        /// </summary>
        private RadTileElement GetCell(TileGroupElement TGE,int Row,int Column)
        {
          return     TGE.Children[0].Children.Cast<RadTileElement>().FirstOrDefault(x => x.Row == Row && x.Column >= Column);
        }
        /// <summary>
        /// One focusable tile with its group-local row and a column that is offset to count across
        /// all groups.
        /// </summary>
        class cells
        {
            public int row;
            public int column;
            public RadTileElement rte;
        }
        /// <summary>
        /// Runs only while the panorama itself has focus; otherwise the key gets default
        /// processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!Focused) return base.ProcessCmdKey(ref msg,keyData);
            List<cells> cls = new List<cells>();
            if (keyData == Keys.Tab)
            {
                // Moves focus forward to the next tab-stop control in the parent, wrapping at the
                // end, and reports Tab as handled.
                Parent.SelectNextControl(this, true, true, true, true);
                 return true;
            }
            else
            if (keyData == Keys.Right || keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Down)
            {
                // adCols adds the column counts of all earlier groups, so columns are unique
                // across the panorama: if group 0 has 3 columns, a tile at column 1 of group 1
                // gets column 4.
                int adCols = 0;
                foreach (TileGroupElement tge in Groups.Cast<TileGroupElement>())
                {
                    
                    cls.AddRange(from RadTileElement ri in (from RadTileElement x in tge.Items where x.CanFocus select x)
                                 select new cells { row = ri.Row, column = ri.Column + adCols, rte = ri });
                    adCols += tge.ColumnsCount;
                }
                // No focusable tiles: nothing to navigate.
                if (cls.Count == 0) return false;
                 // The tile marked by SetFocus takes priority; a tile the framework reports as
                 // focused is used only when none is marked.
                 var  focused = (from TileGroupElement tge in Groups.Cast<TileGroupElement>()
                                 from RadItem ri in (from RadItem x in tge.Items where x.AccessibleName == "f" select x)
                                 select ri).FirstOrDefault() as RadTileElement;
                 if (focused == null)
                 {
                     focused = (from TileGroupElement tge in Groups.Cast<TileGroupElement>()
                                      from RadItem ri in (from RadItem x in tge.Items where x.IsFocused select x)
                                      select ri).FirstOrDefault() as RadTileElement;
                          if (focused == null) return false;
                 }
                cells cell = null;
               // If the current tile is not among the focusable ones, navigation starts from the
               // first tile collected, in group and item order, before sorting.
               if (cls.Any(x=>x.rte==focused))
                 cell = cls.First(x => x.rte == focused);
               else
                   cell = cls.First();
                // Sorting by row then column lets First and Last pick the nearest match in reading
                // order.
                cls = cls.OrderBy(x => x.row).ThenBy(x => x.column).ToList();
                if (keyData == Keys.Right)
                {
                    // Right takes the next tile in reading order with a larger column and a row no
                    // smaller: from (row 0, column 2) it prefers row 0 at column 3 or more, else
                    // falls to a later row, still at column 3 or more.
                    cell = cls.FirstOrDefault(x => x.column >= cell.column + 1 && x.row >= cell.row);
                }
                if (keyData == Keys.Left)
                {
                    // Left takes the nearest tile to the left on the same row only; at the row's
                    // left edge it finds nothing.
                    cell = cls.LastOrDefault(x => x.column <=cell.column-1 && x.row == cell.row);
                }
                if (keyData == Keys.Up)
                {
                    // Up takes the last match in sorted order: the lowest row above the current
                    // one, and in it the rightmost tile at or left of the current column.
                    cell =  cls.LastOrDefault(x => x.column <= cell.column && x.row <= cell.row - 1);
                }
                if (keyData == Keys.Down)
                {
                    // Down takes the nearest lower row, but only a tile in exactly the same
                    // column.
                    cell = cls.FirstOrDefault(x => x.column == cell.column && x.row >= cell.row + 1);
                }

                // No tile in that direction: the key is dropped and the current marker stays.
                if (cell == null) return false;
                // Clears the marker from every focusable tile by making its border fully
                // transparent, keeping the 5-pixel width, before marking the new one.
                foreach (var c in cls)
                {
                    c.rte.BorderColor = Color.FromArgb(0, Color.Green);
                    c.rte.AccessibleName = "";
                }
                SetFocus(cell.rte);               
                // Scrolls the new tile into view, passing 500 as the second argument.
                PanoramaElement.ScrollToItem(cell.rte, 500);
                // Returns false without calling the base method once the tile has moved.
                return false;
            }
            else
                if (keyData == Keys.Return || keyData == Keys.Space)
                {
              // Return or Space clicks the current tile, found the same way as for arrow keys,
              // then the key still goes to the base method.
              var     focused = (from TileGroupElement tge in Groups.Cast<TileGroupElement>()
                                 from RadItem ri in (from RadItem x in tge.Items where x.AccessibleName == "f" select x)
                                 select ri).FirstOrDefault() as RadTileElement;
              if (focused == null)
              {
                  focused = (from TileGroupElement tge in Groups.Cast<TileGroupElement>()
                                   from RadItem ri in (from RadItem x in tge.Items where x.IsFocused select x)
                                   select ri).FirstOrDefault() as RadTileElement;
                  if (focused == null) return false;
              }
                    focused.PerformClick();
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns the item after ri in tge, or the first item of the next non-empty group; null at
        /// the end of the last group, with no wrap.
        /// </summary>
        private RadItem GetNextRadItem(RadItem ri,TileGroupElement tge)
        {
            int index = tge.Items.IndexOf(ri);
            if (index == tge.Items.Count - 1)
            {
                int pindex = Groups.IndexOf(tge);
                if (pindex == Groups.Count - 1)
                    return null;
                TileGroupElement tge1 = Groups[++pindex] as TileGroupElement;
                // Skips empty groups, stopping with null if it reaches the last group while still
                // looking.
                while (tge1.Items.Count == 0)
                {
                    if (pindex == Groups.Count - 1)
                        return null;
                    tge1 = Groups[++pindex] as TileGroupElement;
                }
                return tge1.Items[0];
            }
            return tge.Items[index + 1];
        }

        /// <summary>
        /// Mirror of GetNextRadItem: the previous item, or the last item of the nearest earlier
        /// non-empty group; null before the first group.
        /// </summary>
        private RadItem GetPreviousRadItem(RadItem ri, TileGroupElement tge)
        {
            int index = tge.Items.IndexOf(ri);
            if (index == 0)
            {
                int pindex = Groups.IndexOf(tge);
                if (pindex == 0)
                    return null;
                TileGroupElement tge1 = Groups[--pindex] as TileGroupElement;
                while (tge1.Items.Count == 0)
                {
                    if (pindex == 0)
                        return null;
                    tge1 = Groups[--pindex] as TileGroupElement;
                }
                return tge1.Items.Last();
            }
            return tge.Items[index - 1];
        }

        /// <summary>
        /// Header row placed 35 pixels from the top: a hidden button followed by a large white
        /// title label.
        /// </summary>
        private void PrepareHeader()
        {
            StackLayoutElement sle = new StackLayoutElement();
           
            sle.Orientation = Orientation.Horizontal;
            sle.Margin = new Padding(0, 35, 0, 0);
             // Mouse input passes to the parent so clicks and pans on the header reach the
             // panorama.
             sle.NotifyParentOnMouseInput = true;
            sle.ShouldHandleMouseInput = false;
            //1:10 should not let elements to get stretched!
            sle.StretchHorizontally = false;

            backButton = new RadButtonElement();
            backButton.StretchHorizontally = false;
            backButton.Margin = new Padding(40, 0, 28, 0);
            // Hidden rather than collapsed, so its 40 and 28 pixel margins still offset the title
            // label.
            backButton.Visibility = ElementVisibility.Hidden;
            sle.Children.Add(backButton);

            headerLabel = new LightVisualElement();
            headerLabel.Text = "RENDANIX";            
            headerLabel.Font = new Font("Segoe UI Light",42);
            headerLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            headerLabel.ForeColor = Color.White;
            headerLabel.TextAlignment = ContentAlignment.MiddleLeft;
            headerLabel.MaxSize = new Size(630, 110);
            headerLabel.NotifyParentOnMouseInput = true;
            headerLabel.ShouldHandleMouseInput = false;
            headerLabel.StretchHorizontally = false;            
            sle.Children.Add(headerLabel);

            PanoramaElement.Children.Add(sle);
        }

        /// <summary>
        /// Builds a title bar with no background fill and a maximize button that is not shown; its
        /// Close, Minimize and MaximizeRestore events drive the host form.
        /// </summary>
        private void PrepareTitleBar()
        {
            titleBar = new RadTitleBarElement();
            titleBar.MaximizeButton.Visibility = ElementVisibility.Collapsed;
            titleBar.FillPrimitive.Visibility = ElementVisibility.Hidden;
            // Caps the title bar at 30 pixels high.
            titleBar.MaxSize = new Size(0, 30);
            titleBar.Children[1].Visibility = ElementVisibility.Hidden;

            // Lowers the caption buttons by 10 pixels and gives each one a 50 by 50 minimum with
            // its fill hidden.
            titleBar.CloseButton.Parent.PositionOffset = new SizeF(0,10);
            titleBar.CloseButton.MinSize = new Size(50, 50);
            titleBar.CloseButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            titleBar.MinimizeButton.MinSize = new Size(50, 50);
            titleBar.MinimizeButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            titleBar.MaximizeButton.MinSize = new Size(50, 50);
            titleBar.MaximizeButton.ButtonFillElement.Visibility = ElementVisibility.Collapsed;
            titleBar.CloseButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            titleBar.MinimizeButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            titleBar.MaximizeButton.SetValue(RadFormElement.IsFormActiveProperty, true);
            titleBar.Close += new TitleBarSystemEventHandler(titleBar_Close);
            titleBar.Minimize += new TitleBarSystemEventHandler(titleBar_Minimize);
            titleBar.MaximizeRestore += new TitleBarSystemEventHandler(titleBar_MaximizeRestore);
            // The pan handler is what lets the title bar drag the form; see
            // radTilePanel1_PanGesture.
            PanoramaElement.PanGesture += new PanGestureEventHandler(radTilePanel1_PanGesture);
            PanoramaElement.Children.Add(titleBar);

        }

        /// <summary>
        /// Search row 400 pixels in and 60 down, holding a right-to-left text box with placeholder
        /// text and a label.
        /// </summary>
        private void PrepareSearchBar()
        {
            StackLayoutElement sle = new StackLayoutElement();
            sle.Orientation = Orientation.Horizontal;
            sle.Margin = new Padding(400, 60, 0, 0);
            sle.NotifyParentOnMouseInput = true;
            sle.ShouldHandleMouseInput = false;
            //1:10 should not let elements to get stretched!
            sle.StretchHorizontally = false;

            LightVisualElement label = new LightVisualElement();
            label.RightToLeft = true;
            label.Text = "جستجو:";
            label.Font = new Font("Segoe UI Light", 15);
            label.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            label.ForeColor = Color.White;
            label.TextAlignment = ContentAlignment.MiddleLeft;
            label.MaxSize = new Size(630, 110);
            label.NotifyParentOnMouseInput = true;
            label.ShouldHandleMouseInput = false;
            label.StretchHorizontally = false;


            // The text box starts with placeholder text, which the focus handlers below swap with
            // an empty value.
            RadTextBoxElement searchTxt = new RadTextBoxElement();
            
            searchTxt.Text = "عبارتی را وارد و کلید Enter را فشار دهید.";
            searchTxt.StretchHorizontally = true;
            searchTxt.Margin = new Padding(0, 0, 0, 0);
            searchTxt.Alignment = ContentAlignment.MiddleCenter;
            searchTxt.MinSize = new Size(300, 10);
            searchTxt.Visibility = ElementVisibility.Visible;
            searchTxt.TextBoxItem.GotFocus += new EventHandler(TextBoxItem_GotFocus);
            searchTxt.TextBoxItem.LostFocus += new EventHandler(TextBoxItem_LostFocus);
            searchTxt.TextBoxItem.TextBoxControl.RightToLeft = RightToLeft.Yes;
            // Tab never stops in the search box, which leaves Tab to ProcessCmdKey's
            // tile-to-control step.
            searchTxt.TextBoxItem.TextBoxControl.TabStop = false;
            


            sle.Children.Add(searchTxt);
            // The label is added after the text box, so in this horizontal stack it sits to the
            // right of the box.
            sle.Children.Add(label);
            PanoramaElement.Children.Add(sle);
        }

        /// <summary>
        /// Restores the placeholder only when the box is left empty.
        /// </summary>
        void TextBoxItem_LostFocus(object sender, EventArgs e)
        {
            if ((sender as RadTextBoxItem).Text == "")
                (sender as RadTextBoxItem).Text = "عبارتی را وارد و کلید Enter را فشار دهید.";
        }

        /// <summary>
        /// Clears the box only when it still shows the exact placeholder; text the user typed is
        /// kept.
        /// </summary>
        void TextBoxItem_GotFocus(object sender, EventArgs e)
        {
            if ((sender as RadTextBoxItem).Text == "عبارتی را وارد و کلید Enter را فشار دهید.")
                (sender as RadTextBoxItem).Text = "";
        }

        /// <summary>
        /// User row 1000 pixels in and 60 down: the label set through UserName, then a button
        /// labelled "User".
        /// </summary>
        private void PrepareLoginBar()
        {
            StackLayoutElement sle = new StackLayoutElement();
            sle.Orientation = Orientation.Horizontal;
            sle.Margin = new Padding(1000, 60, 0, 0);
            sle.NotifyParentOnMouseInput = true;
            sle.ShouldHandleMouseInput = false;
            //1:10 should not let elements to get stretched!
            sle.StretchHorizontally = false;

            UserLabel = new LightVisualElement();
            UserLabel.Text = "User Name"; ;
            UserLabel.Font = new Font("Segoe UI Light", 15);
            UserLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            UserLabel.ForeColor = Color.White;
            UserLabel.TextAlignment = ContentAlignment.MiddleLeft;
            UserLabel.MaxSize = new Size(630, 110);
            UserLabel.NotifyParentOnMouseInput = true;
            UserLabel.ShouldHandleMouseInput = false;
            UserLabel.StretchHorizontally = false;


            backButton = new RadButtonElement();
            backButton.Text = "User";
            backButton.StretchHorizontally = false;
            backButton.Margin = new Padding(0, 0, 0, 0);
            backButton.Visibility = ElementVisibility.Visible;
            backButton.Click += new EventHandler(backButton_Click);


            sle.Children.Add(UserLabel);
            sle.Children.Add(backButton);
            PanoramaElement.Children.Add(sle);
        }

        void backButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the host form between Maximized and Normal; a minimized form also goes to
        /// Maximized. Like the other title-bar handlers, it needs FindForm to return the hosting
        /// form.
        /// </summary>
        void titleBar_MaximizeRestore(object sender, EventArgs args)
        {
            if (FindForm().WindowState != FormWindowState.Maximized)
            {
                FindForm().WindowState = FormWindowState.Maximized;
            }
            else
            {
                FindForm().WindowState = FormWindowState.Normal;
            }

        }

        void titleBar_Minimize(object sender, EventArgs args)
        {
            FindForm().WindowState = FormWindowState.Minimized;
        }

        void titleBar_Close(object sender, EventArgs args)
        {
            FindForm().Close();
        }

        /// <summary>
        /// A pan that starts inside the title bar drags the form until it ends, even if the pointer
        /// leaves the title bar.
        /// </summary>
        void radTilePanel1_PanGesture(object sender, PanGestureEventArgs e)
        {
            if (e.IsBegin && titleBar.ControlBoundingRectangle.Contains(e.Location))
            {
                isFormMoving = true;
            }
            if (isFormMoving)
            {
                // Moves the containing form by the pan offset, as a window's title bar does.
                FindForm().Location += e.Offset;
            }
            else
            {
                // Outside a form drag, the pan is left unhandled so the panorama's own pan
                // handling can go on.
                e.Handled = false;
            }

            // Reset only at the end of the gesture, so the next pan starts by default as a scroll.
            if (e.IsEnd)
            {
                isFormMoving = false;
            }
        }
    }
}
