/*
 * Turns a Telerik collapsible panel into a keyboard- and click-driven section header. A click or
 * the Space key toggles expansion, and focus changes recolour the header. ProcessCmdKey takes over
 * the Up and Down arrows to move focus among three places: the panel itself, the child controls in
 * its PanelContainer (Items), and the controls that share its parent (ParntItems), wrapping around
 * at the ends. Items and ParntItems are rebuilt from the live Controls collections on every read,
 * so the navigation always reflects the current child order.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

namespace Components
{
    public class CollapsiblePanel : Telerik.WinControls.UI.RadCollapsiblePanel
    {
        #region debug
        #endregion
        private ImageList imageList1;
        IContainer components;



        /// <summary>
        /// ImageList can only be assigned after InitializeComponent, because imageList1 is created
        /// there. The click handler and Space key in OnKeyDown both flip IsExpanded, so mouse and
        /// keyboard toggle the panel the same way.
        /// </summary>
        public CollapsiblePanel()
        {
            InitializeComponent();
            CollapsiblePanelElement.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            CollapsiblePanelElement.VerticalHeaderAlignment = Telerik.WinControls.UI.RadVerticalAlignment.Center;
            ShowHeaderLine = false;
            ImageList = imageList1;
            Click += CollapsiblePanel_Click;
            CollapsiblePanelElement.MouseDown += CollapsiblePanelElement_MouseDown;
        }

        #region mouse
        void CollapsiblePanelElement_MouseDown(object sender, MouseEventArgs e)
        {
        }
        void CollapsiblePanel_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
        #endregion

        #region properties
        /// <summary>
        /// Gives the first child of PanelContainer whose AccessibleName is "f", or null when none
        /// matches. The typed range variable casts every child, so all children of PanelContainer
        /// must be obneniaRadButton.
        /// </summary>
        public Control CurControl
        {
            get
            {

                return (from obneniaRadButton x in PanelContainer.Controls where x.AccessibleName == "f" select x).FirstOrDefault();

            }
        }
        #endregion

        #region events


        void CollapsiblePanel_Click(object sender, EventArgs e)
        {
            IsExpanded = !IsExpanded;
        }
        #endregion

        #region مصفوفة العناصر في الحاوي
        /// <summary>
        /// Builds a fresh list on each access, so each use in one expression, such as Items.Count
        /// followed by Items.Last(), enumerates PanelContainer.Controls again.
        /// </summary>
        List<Control> Items
        {
            get { return (
                from Control x in PanelContainer.Controls
                    select x).ToList();
            }
        }
        /// <summary>
        /// Lists this panel together with its siblings, in the order of Parent.Controls; it
        /// requires Parent to be non-null.
        /// </summary>
        List<Control> ParntItems
        {
            get
            {
                return (
                    from Control x in Parent.Controls
                    select x).ToList();
            }

        }

        #endregion

        #region نهايات الضغط العشوائي
        protected override void OnLoad(Size desiredSize)
        {
            base.OnLoad(desiredSize);
            if (DesignMode)
            {
            }
        }
        #endregion
        /// <summary>
        /// Highlights the focused panel in SteelBlue and gives the content area the parent's
        /// colour.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            this.BackColor = Color.SteelBlue;
            if(Parent!=null)
            PanelContainer.BackColor = Parent.BackColor;
        }

        /// <summary>
        /// Resets only the panel colour to Transparent and clears the container's background image;
        /// the container BackColor set on focus stays as it is.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.BackColor = Color.Transparent;
            PanelContainer.BackgroundImage = null;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space)
            {
                IsExpanded = !IsExpanded;
            }
        }
        /// <summary>
        /// Compares the message's WParam with the virtual key code. Returning true consumes the
        /// arrow key so the base class does not also handle it; all other keys fall through to
        /// base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            CollapsiblePanel Parnt;
            int Index = 0;
            if (msg.WParam.ToInt32() == (int)Keys.Down)
            {

                // Down on a focused, expanded panel with children jumps to the child that comes
                // last in PanelContainer.Controls.
                if (this.Focused && this.IsExpanded)
                {
                    if (Items.Count > 0)
                    {
                        Items.Last().Focus();
                        return true;
                    }
                }


                // The first sibling in the parent is cast without a type check, so a sibling
                // at index 0 of another type gives null.
                Parnt = ParntItems[0] as CollapsiblePanel;
                // Wraps to the last sibling when the parent's first control is a panel that is
                // either focused and collapsed, or expanded with its first child focused.
                if (Parnt != null && (Parnt.Focused && !Parnt.IsExpanded || (Parnt.IsExpanded && Parnt.Items.Count > 0 && Parnt.Items[0].Focused)))
                {
                    ParntItems.Last().Focus();
                    return true;
                }
                if (Items.Count > 0 && Items.FirstOrDefault().Focused)
                {
                    // For example, if this panel is at index 2 in Parent.Controls and its first
                    // child has focus, Index becomes 1 and that sibling gets focus; at index 0 the
                    // key is not consumed here.
                    Index = ParntItems.IndexOf(this) - 1;
                    if (Index >= 0)
                    {
                        if (Parent.Controls[Index] is CollapsiblePanel)
                               (Parent.Controls[Index] as CollapsiblePanel).Focus();
                               else
                            Parent.Controls[Index].Focus();
                        return true;
                    }
                }
            }


            if (msg.WParam.ToInt32() == (int)Keys.Up)
            {

                // Up from the panel's last child returns focus to the panel header.
                if (Items.Count > 0 && Items.Last().Focused)
                {
                    this.Focus();
                    return true;
                }
                if (this.Focused)
                {
                    // For example, a focused panel at index 1 moves focus to index 2; if that
                    // sibling is an expanded panel with children, its first child gets focus
                    // instead of its header.
                    Index = ParntItems.IndexOf(this) + 1;
                    if (Index < ParntItems.Count)
                    {
                        Parnt = ParntItems[Index] as CollapsiblePanel;
                        if (Parnt != null && Parnt.IsExpanded && Parnt.Items.Count > 0)
                            Parnt.Items.FirstOrDefault().Focus();
                        else
                            ParntItems[Index].Focus();
                        return true;
                    }

                    // Past the last sibling, focus wraps to index 0, entering that panel's first
                    // child when it is expanded.
                    Parnt = ParntItems[0] as CollapsiblePanel;
                    if (Parnt != null && Parnt.IsExpanded)
                    {
                        // An expanded first panel with no children still consumes the key, so
                        // focus stays where it is.
                        if (Parnt.Items.Count == 0) return true;
                        Parnt.Items.FirstOrDefault().Focus();
                    }
                    else
                        ParntItems[0].Focus();

                    return true;
                }

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #region reDesign

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

        }
        #endregion
        #region Designer
        /// <summary>
        /// Loads the image strip from the class resources and names its two images by index, then
        /// places PanelContainer at the origin inside a BeginInit/EndInit pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollapsiblePanel));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "frmAbout.png");
            this.imageList1.Images.SetKeyName(1, "frmActionRole.png");
            // 
            // CollapsiblePanel
            PanelContainer.Location = new System.Drawing.Point(0, 0);
            PanelContainer.Name = "PanelContainer";

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
