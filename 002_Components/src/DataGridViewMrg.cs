/*
 * Draws group captions above runs of adjacent grid columns. The constructor triples the column
 * header height and bottom-aligns each column's own caption, which leaves the upper half of the
 * header free. OnPaint first lets the base grid paint, then fills that upper half across each
 * group's displayed columns and centres the group's text there. Groups come from MergedColomns,
 * and the painter reads each listed column's live Index and Displayed values on every paint.
 * Nothing extra is drawn in design mode or while the group list is null or empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    [Serializable]
    public partial class DataGridViewMrg : obneniaDataGridView
    {
        /// <summary>
        /// Null until assigned through MergedColomns, and painting adds nothing while it is null.
        /// </summary>
        List<DataGridViewMergeColumn> mergedColomns;

        /// <summary>
        /// One header group: the caption drawn above it and the grid columns it spans. The columns
        /// are listed in grid order, because the left-to-right painter treats the first listed
        /// column's Index as the start of the run.
        /// </summary>
        [Serializable]
        public class DataGridViewMergeColumn
        {
            public string HeaderText = "";
            public string Name = "";
            List<DataGridViewColumn> colomns;

            public DataGridViewMergeColumn() { }
            public DataGridViewMergeColumn(string name, string headerText, List<DataGridViewColumn> columns)
            {
                Name = name;
                HeaderText = headerText;
                Colomns = columns;
            }

            [Browsable(true)]
            [Category("obnenia")]
            public List<DataGridViewColumn> Colomns
            {
                get { return colomns; }
                set { this.colomns = value; }
            }
        }

        public DataGridViewMrg()
        {
            InitializeComponent();

            // In design mode the header keeps its normal height and no event handlers are
            // attached.
            if (this.DesignMode) return;

            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Tripling leaves room for the group band in the top half of the header; for example,
            // a 23-pixel header becomes 69, and the band starts from 69 / 2 = 34 pixels before
            // insets.
            ColumnHeadersHeight *= 3;
            // Bottom alignment keeps each column's own caption in the lower half, below the group
            // band.
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            this.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
            this.Paint += new PaintEventHandler(dataGridView1_Paint);
            this.Scroll += new ScrollEventHandler(dataGridView1_Scroll);
            this.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGridViewMrg_ColumnWidthChanged);
            this.DoubleBuffered = true;
            // ResizeRedraw repaints the whole control when it is resized, so bands that stretch
            // across columns are redrawn at their new extent.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint,true);
        }

        private void dataGridViewMrg_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.DesignMode) return;
            // A width change moves every band to its right, so the top half of the header across
            // the full display width is invalidated and OnPaint redraws the bands.
            Rectangle rect = this.DisplayRectangle;
            rect.Height = ColumnHeadersHeight / 2;
            this.Invalidate(rect);
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
        }

        [Browsable(true)]
        [Category("obnenia")]
        public List<DataGridViewMergeColumn> MergedColomns
        {
            get { return mergedColomns; }
            set { mergedColomns = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint must run first, so that the bands are drawn on top of the header
            // cells they cover.
            base.OnPaint(e);
            PaintMRGColsPad(e);
        }

        void PaintMRGColsPad(PaintEventArgs e)
        {
            if (this.DesignMode) return;
            if (MergedColomns == null || MergedColomns.Count == 0) return;

            int cCount, cIndex, cFIndex;
            Rectangle cRect;
            Pen _lBorder;

            // In right-to-left layout the band starts from the group's last displayed column, and
            // widths of the group's other displayed members are added to it.
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {

                for (int i = 0; i < MergedColomns.Count; i++)
                {
                    cCount = MergedColomns[i].Colomns.Count;
                    // Groups with no column on screen are skipped, which also stops Last or First
                    // from finding no match.
                    if (!MergedColomns[i].Colomns.Any(x => x.Displayed == true))
                        continue;
                    cFIndex = MergedColomns[i].Colomns.Last(x => x.Displayed == true).Index;

                    cRect = GetCellDisplayRectangle(cFIndex, -1, true);
                    for (int j = 1; j < cCount; j++)
                    {
                        int tIndex = MergedColomns[i].Colomns[cCount - j].Index;
                        if (Columns[tIndex].Displayed == false)
                            continue;
                        int cWidth = GetCellDisplayRectangle(tIndex - 1, -1, true).Width;
                        cRect.Width += (cWidth);
                    }

                    // The insets keep the band inside the cell borders, and halving the height
                    // limits it to the upper half.
                    cRect.Width -= 2;
                    cRect.X += 1;
                    cRect.Height /= 2;

                    _lBorder = new Pen(SystemBrushes.ControlDark, 1);
                    // The separator lies on the band's bottom edge, just below the filled area, so
                    // filling afterwards leaves the line visible.
                    e.Graphics.DrawLine(_lBorder, new Point(cRect.X, cRect.Y + cRect.Height), new Point(cRect.X + cRect.Width, cRect.Y + cRect.Height));
                    // In right-to-left layout the groups alternate in shade: even indices use the
                    // header back colour and odd ones use ControlLight.
                    e.Graphics.FillRectangle(new SolidBrush(i % 2 == 0 ? this.ColumnHeadersDefaultCellStyle.BackColor : SystemColors.ControlLight), cRect);
                    
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(MergedColomns[i].HeaderText, this.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(this.ColumnHeadersDefaultCellStyle.ForeColor), cRect, strFormat);
                }
            
            }
            else
            {
                for (int i = 0; i < MergedColomns.Count; i++)
                {
                    cCount = MergedColomns[i].Colomns.Count;
                    // cIndex is the grid index of the group's first listed column, and member
                    // columns are reached as offsets from it.
                    cIndex = MergedColomns[i].Colomns[0].Index;
                    if (!MergedColomns[i].Colomns.Any(x => x.Displayed == true))
                        continue;
                    cFIndex = MergedColomns[i].Colomns.First(x => x.Displayed == true).Index;

                    cRect = this.GetCellDisplayRectangle(cFIndex, -1, true);

                    // The loop starts one past the first displayed column's offset, so columns
                    // scrolled off to the left are not counted. For example, in a group at indices
                    // 4–7 with column 4 hidden, cFIndex is 5 and j runs from 2 to 3. This adds the
                    // widths of columns 6 and 7, each less 2 pixels, to column 5's rectangle.
                    for (int j = cFIndex - cIndex + 1; j < cCount; j++)
                    {
                        int cWidth = this.GetCellDisplayRectangle(cIndex + j, -1, true).Width;
                        cRect.Width += (cWidth - 2);
                    }

                    cRect.Width -= 2;
                    cRect.X += 1;
                    cRect.Y += 1;
                    cRect.Height /= 2;
                    cRect.Height -= 2;

                    _lBorder = new Pen(SystemBrushes.ControlDark, 1);
                    e.Graphics.DrawLine(_lBorder, new Point(cRect.X - 1, cRect.Y + cRect.Height), new Point(cRect.X + cRect.Width + 1, cRect.Y + cRect.Height));
                    e.Graphics.FillRectangle(new SolidBrush(this.ColumnHeadersDefaultCellStyle.BackColor), cRect);
                    StringFormat strFormat = new StringFormat();
                    strFormat.Alignment = StringAlignment.Center;
                    strFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(MergedColomns[i].HeaderText, ColumnHeadersDefaultCellStyle.Font, new SolidBrush(ColumnHeadersDefaultCellStyle.ForeColor), cRect, strFormat);
                }
            }
        }

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
        }
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

    }
}
