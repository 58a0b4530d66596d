/*
 * Customizes a Telerik button with its own bottom-centred caption element and fill colours that
 * follow focus, hover, mouse and Space-key state. The constructor adds the caption, wires the
 * event handlers and applies the base fill. The handlers then switch between the base fill
 * (ResetBackColor), a lighter set (SetLightBackColor) and a pressed set
 * (SetVeryHighLightBackColor). AccessibleName becomes "f" on focus, mouse up and click, and is
 * cleared on leave. A click inside a scrollable panel resets the name and fill of the buttons
 * there and in the collapsible panels around it. Two flags suspend the colour changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using System.Drawing;

namespace Components
{
    public class obneniaRadButton : RadButton
    {
        /// <summary>
        /// When true, gaining focus leaves both AccessibleName and the fill untouched.
        /// </summary>
        private bool notChangeBakColorOnFocus;
        /// <summary>
        /// This is the caption drawn by this class; buttomText reads and writes its text, not the
        /// button's Text.
        /// </summary>
        private TextPrimitive textPrimitive = new TextPrimitive();
        /// <summary>
        /// Base fill colour: ResetBackColor reapplies it and OnClick copies it onto sibling
        /// buttons.
        /// </summary>
        private System.Drawing.Color backColorCustom = System.Drawing.Color.FromArgb(240, 244, 244);
        /// <summary>
        /// This and the border colour below are only returned by their getters until a setter runs,
        /// because the constructor does not apply them.
        /// </summary>
        private System.Drawing.Color foreColorCustom = System.Drawing.Color.FromArgb(122, 122, 142);
        private System.Drawing.Color borderColorCustom = System.Drawing.Color.FromArgb(122, 122, 142);
        /// <summary>
        /// When true, mouse enter and leave do not change the fill, and leaving the control keeps
        /// both the name and the fill.
        /// </summary>
        private bool notChangeBakColorOnLeave = false;



        //Constructor
        public obneniaRadButton() : base()
        {   
            this.textPrimitive.AutoSize = false;
            this.textPrimitive.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.textPrimitive.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
            this.textPrimitive.FitToSizeMode = RadFitToSizeMode.FitToParentBounds;
            this.textPrimitive.ForeColor = Color.FromArgb(122, 122, 142);
            this.textPrimitive.Font = new System.Drawing.Font("TimesNewRoman", 8F, System.Drawing.FontStyle.Regular);
            // Appended after the existing children, so the index lookups Children[0] in the colour
            // setters still reach the button element.
            this.RootElement.Children.Add(this.textPrimitive);

            this.GotFocus += new EventHandler(RadButton_GotFocus);
            this.Leave += new EventHandler(RadButton_Leave);
            this.MouseDown += new MouseEventHandler(RadButton_MouseDown);
            this.MouseUp += new MouseEventHandler(obneniaRadButton_MouseUp);
            this.KeyDown += new KeyEventHandler(RadButton_KeyDown);
            this.KeyUp += new KeyEventHandler(RadButton_KeyUp);
            this.MouseEnter += new EventHandler(obneniaRadButton_MouseEnter);
            this.MouseLeave += new EventHandler(obneniaRadButton_MouseLeave);

            // Going through the setter pushes the colour into the fill primitive; assigning the
            // field alone would not repaint.
            BackColorCustom = backColorCustom;
        }

        public bool NotChangeBakColorOnFocus
        {
            get { return notChangeBakColorOnFocus; }
            set { notChangeBakColorOnFocus = value; }
        }

        void obneniaRadButton_MouseLeave(object sender, EventArgs e)
        {
            if(!this.NotChangeBakColorOnLeave)
                ResetBackColor(sender);

        }

        void obneniaRadButton_MouseEnter(object sender, EventArgs e)
        {
            if (!this.NotChangeBakColorOnLeave)
                SetLightBackColor(sender);
        }

        void obneniaRadButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse always gives the light fill, whatever the flags say, and
            // replaces the pressed colours set on mouse down.
            this.AccessibleName = "f";
            SetLightBackColor(sender);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the caption as wide as the button and two pixels shorter each time the button
            // is resized.
            this.textPrimitive.Size = new Size(this.Width, this.Height - 2);
        }


        public string buttomText
        {
            get { return this.textPrimitive.Text; }
            set { this.textPrimitive.Text = value; }
        }

        public System.Drawing.Color BackColorCustom
        {
            get { return this.backColorCustom; }
            set
            {
                // Requires the first child of the button element to be a FillPrimitive.
                FillPrimitive prim = this.RootElement.Children[0].Children[0] as FillPrimitive;

                this.backColorCustom = value;

                prim.BackColor = value;
                // FromArgb with three arguments gives full alpha, so BackColor2 is the same colour
                // without any transparency.
                prim.BackColor2 = System.Drawing.Color.FromArgb(value.R, value.G, value.B);
                // Example for the default (240,244,244): BackColor3 becomes (219,229,236) and
                // BackColor4 (239,243,243). A channel below its offset is mirrored by Math.Abs, so
                // R=10 gives |10-21| = 11.
                prim.BackColor3 = System.Drawing.Color.FromArgb(Math.Abs((value.R - 21) % 255), Math.Abs((value.G - 15) % 255), Math.Abs((value.B - 8) % 255));
                prim.BackColor4 = System.Drawing.Color.FromArgb(Math.Abs((value.R - 1) % 255), Math.Abs((value.G - 1) % 255), Math.Abs((value.B - 1) % 255));
            }
        }

        public System.Drawing.Color ForeColorCustom
        {
            get { return this.foreColorCustom; }
            set
            {
                FillPrimitive prim = this.RootElement.Children[0].Children[0] as FillPrimitive;

                this.foreColorCustom = value;
                // The colour goes on the button element itself, not on the fill primitive fetched
                // above.
                this.RootElement.Children[0].ForeColor = value;
            }
        }

        public System.Drawing.Color BorderColorCustom
        {
            get { return this.borderColorCustom; }
            set
            {
                // Requires the third child of the button element to be a BorderPrimitive.
                BorderPrimitive prim = this.RootElement.Children[0].Children[2] as BorderPrimitive;

                this.borderColorCustom = value;
                prim.ForeColor = value;
            }
        }

        private void RadButton_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing Space returns to the light fill, as mouse up does; other keys leave the
            // fill alone.
            if (e.KeyCode == Keys.Space)
            {
               SetLightBackColor(sender);
            }
        }

        private void RadButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SetVeryHighLightBackColor(sender);
            }
        }

        private void RadButton_MouseDown(object sender, MouseEventArgs e)
        {
            SetVeryHighLightBackColor(sender);
        }

        private void RadButton_Leave(object sender, EventArgs e)
        {
            // When the flag is set, leaving skips both clearing the name and restoring the base
            // fill.
            if (this.notChangeBakColorOnLeave)
                return;

            this.AccessibleName = "";
            ResetBackColor(sender);
        }

        public bool NotChangeBakColorOnLeave
        {
            get { return this.notChangeBakColorOnLeave; }
            set { this.notChangeBakColorOnLeave = value; }
        }

        private void RadButton_GotFocus(object sender, EventArgs e)
        {
            if (this.notChangeBakColorOnFocus)
                return;
            // Only focus, mouse up and click set "f", and only leave and a sibling's click clear
            // it.
            this.AccessibleName = "f";

            SetLightBackColor(sender);
        }

        public void ResetBackColor(object sender)
        {
            // Assigning the stored colour to itself makes the setter rewrite all four fill
            // colours; sender is not used.
            BackColorCustom = this.backColorCustom;
        }


        public void SetLightBackColor(object sender)
        {
            // Casts sender, so it must be a RadButtonBase; this button's own event handlers pass
            // itself.
            FillPrimitive prim = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;

            prim.BackColor = System.Drawing.Color.FromArgb(255, 255, 251, 217);
            prim.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 230, 158);
            prim.BackColor3 = System.Drawing.Color.FromArgb(255, 255, 215, 104);
            prim.BackColor4 = System.Drawing.Color.FromArgb(255, 255, 222, 125);
        }

        /// <summary>
        /// Changes only BackColor2 to BackColor4, so BackColor keeps whatever the previous state
        /// set.
        /// </summary>
        public void SetVeryHighLightBackColor(object sender)
        {
            FillPrimitive prim = ((RadButtonBase)sender).ButtonElement.ButtonFillElement;

            prim.BackColor2 = System.Drawing.Color.FromArgb(255, 255, 173, 68);
            prim.BackColor3 = System.Drawing.Color.FromArgb(255, 251, 146, 64);
            prim.BackColor4 = System.Drawing.Color.FromArgb(255, 253, 196, 91);
        }


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            this.AccessibleName = "f";

            // Siblings are reset only when the direct parent is a RadScrollablePanelContainer;
            // otherwise the click only sets AccessibleName.
            if (this.Parent is RadScrollablePanelContainer)
            {
                obneniaRadButton btn;

                // Only the panel's obneniaRadButtons are reset; its other controls are skipped.
                // This button is included, so it also ends with an empty AccessibleName and the
                // base colour. All siblings get this button's base colour, not their own.
                foreach (obneniaRadButton kval in (this.Parent as RadScrollablePanelContainer).Controls.OfType<obneniaRadButton>())
                {
                    btn = kval;
                    btn.AccessibleName = "";
                    btn.BackColorCustom = backColorCustom;
                }

                //Do it for the collapsiblepanel which contains RadScrollablePanelContainer i.e collabsiblepanel contains(RadScrollablePanelContainer)
                if (
                    (this.Parent.Parent.Parent.Parent is RadScrollablePanelContainer)
                    &&
                    (this.Parent.Parent.Parent.Parent.Controls.Count > 0)
                   )
                {
                    // Four levels up is taken to be an outer scrollable container. The buttons
                    // inside each collapsible panel's container there are reset the same way, with
                    // this button's base colour.
                    foreach (CollapsiblePanel pn in (this.Parent.Parent.Parent.Parent.Controls).OfType<CollapsiblePanel>())
                    {
                        foreach (obneniaRadButton kval in (pn.PanelContainer.Controls).OfType<obneniaRadButton>())
                        {
                            btn = kval;
                            btn.AccessibleName = "";
                            btn.BackColorCustom = backColorCustom;
                        }
                    }
                    
                }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Any font change is overridden with a fixed Tahoma 10-point font, so fonts set from
            // outside do not stay.
            this.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);           
        }
    }
}
