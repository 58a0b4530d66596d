/*
 * Shows a two-part code in one text box: a read-only parent part and an editable child part are
 * drawn by two borderless child boxes, while the outer box's own Text holds the joined total.
 * Typing in the child rebuilds the total as ParentCode + ChildCode, and a change of the outer Text
 * splits it again by the parent prefix, so the three texts follow each other. Any text change in
 * either part lays both out again from the measured width of their text. Focus that reaches the
 * outer box or the parent part always moves on to the child part.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using static Components.CMP;


namespace Components
{
    public class MultiTextBox : TextBox
    {
        protected TextBox tbChild;
        protected TextBox tbParent;
        private IContainer components = null;

        public MultiTextBox()
        {
            InitializeComponent();
            tbChild.TextChanged += tbChild_TextChanged;
            tbChild.TextChanged += tbYear_TextChanged;
            tbParent.TextChanged += tbYear_TextChanged;
            // Keys pressed in the child part go to the outer box's own key handling, so KeyDown
            // subscribers of the MultiTextBox see them.
            tbChild.KeyDown += tbChild_KeyDown;
            tbParent.Enter += tbYear_Enter;
            tbChild.Enter += tbYear_Enter;
            TextChanged += MultiTextBox_TextChanged;
            GotFocus += DateTextbox_GotFocus;
            ForeColor = Color.White;
            if (DesignMode) return;
        }

        void tbChild_KeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        void DateTextbox_GotFocus(object sender, EventArgs e)
        {
            // On its first focus the outer box hands its tab stop to the child part; after that,
            // focus arriving on the outer box is passed straight on to the child.
            if (TabStop)
            {
                TabStop = false;
                tbChild.TabStop = true;
            }
            tbChild.Select();
        }

        void tbYear_Enter(object sender, EventArgs e)
        {
            tbChild.Focus();
        }

        void tbChild_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the child part has focus write back the total; child text set
            // by code while it is unfocused leaves the outer Text alone. Example: with parent
            // "12", typing "345" makes TotalCode "12345".
            if (tbChild.Focused)
                TotalCode = ParentCode + ChildCode;
        }

        void MultiTextBox_TextChanged(object sender, EventArgs e)
        {
            // With parent "12" and Text "12345" the child becomes "345"; a Text without the parent
            // prefix is copied whole into the child.
            if (Text.StartsWith(ParentCode))
                ChildCode = Text.Substring(ParentCode.Length);
            else
                ChildCode = TotalCode;
        }

        void tbYear_TextChanged(object sender, EventArgs e)
        {
            // With Width 100, parent text 20 wide and child text 30 wide: the parent box is 20
            // wide, the child first 80, the parent moves to (80 - 30) / 2 = 25, and the child
            // starts at 46 and is 54 wide. A null code measures as empty text.
            tbParent.Width = (int)tbParent.CreateGraphics().MeasureString((ParentCode ?? "").ToString(), Font).Width;
            int tbChildWidth = (int)tbChild.CreateGraphics().MeasureString((ChildCode ?? "").ToString(), Font).Width;
            tbChild.Width = Width - tbParent.Width;
            tbParent.Left = (tbChild.Width - tbChildWidth) / 2;
            tbChild.Left = tbParent.Right + 1;
            tbChild.Width = Width - tbChild.Left;
        }

        [Bindable(true)]
        public string ParentCode
        {
            get
            {
                if (Text.StartsWith(tbParent.Text))
                    return tbParent.Text;
                else
                    return "";
            }
            set
            {
                tbParent.Text = value;
                // When the child still holds the whole total (Text "12345", child "12345", new
                // parent "12") the child is cut to "345"; otherwise the total is rebuilt as parent
                // + child and the layout redone.
                if (value != null)
                    if (Text.StartsWith(value) && ChildCode == Text)
                        ChildCode = Text.Substring(value.Length);
                    else
                    {
                        TotalCode = value + ChildCode;
                        tbYear_TextChanged(null, null);
                    }
            }
        }

        public string ChildCode
        {
            get { return tbChild.Text; }
            // Exceptions raised while the text is set, including those from TextChanged handlers,
            // are swallowed; TotalCode's setter does the same.
            set { try { tbChild.Text = value; } catch { } }
        }

        [Bindable(true)]
        public string TotalCode
        {
            get { if (tbChild.Focused) return ParentCode + ChildCode; else return Text; }
            set { try { Text = value; } catch { } }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (DesignMode)
                return;
            // At index 1, a ParentCode binding gives the parent field and any other the total
            // field; at index 0, a TotalCode binding gives the total field and any other the
            // parent field. All bindings are then replaced by new ones on the first binding's data
            // source, and one whose field is empty is not added.
            if (DataBindings.Count > 0)
            {
                object ds = DataBindings[0].DataSource;
                string relationName = "";
                string ChasingCoName = "";
                if (DataBindings.Count == 2)
                {
                    if (DataBindings[1].PropertyName == "ParentCode")
                        relationName = DataBindings[1].BindingMemberInfo.BindingField;
                    else
                        ChasingCoName = DataBindings[1].BindingMemberInfo.BindingField;
                }
                if (DataBindings.Count > 0)
                {
                    if (DataBindings[0].PropertyName == "TotalCode")
                        ChasingCoName = DataBindings[0].BindingMemberInfo.BindingField;
                    else
                        relationName = DataBindings[0].BindingMemberInfo.BindingField;
                }

                DataBindings.Clear();

                Binding bndCompanyNO = new Binding("TotalCode", ds, ChasingCoName);
                Binding bndYear = new Binding("ParentCode", ds, relationName);
                if (relationName != "")
                    DataBindings.Add(bndYear);
                if (ChasingCoName != "")
                    DataBindings.Add(bndCompanyNO);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Each part takes half the width less a one-pixel gap: Width 100 gives two boxes 49
            // wide, at 0 and 50. The text-based layout only runs again on the next text change.
            tbParent.Width =
            tbChild.Width = (Width - 2) / 2;
            tbParent.Left = 0;
            tbChild.Left = tbParent.Right + 1;

            base.OnSizeChanged(e);
        }

        public override bool Focused
        {
            get
            {
                return tbChild.Focused | tbParent.Focused;
            }
        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            base.OnReadOnlyChanged(e);
            // The parent part stays read-only whatever ReadOnly is; only the child follows it.
            // Drawing the outer text in its own back colour leaves only the child boxes' text
            // visible.
            tbParent.ReadOnly = true;
            tbChild.ReadOnly = ReadOnly;
            ForeColor = BackColor;
            TextAlign = HorizontalAlignment.Center;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbChild = new System.Windows.Forms.TextBox();
            this.tbParent = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbChild
            // 
            this.tbChild.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbChild.Location = new System.Drawing.Point(0, 0);
            this.tbChild.Name = "tbChild";
            this.tbChild.Size = new System.Drawing.Size(100, 13);
            this.tbChild.TabIndex = 0;
            this.tbChild.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbParent
            // 
            this.tbParent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbParent.Location = new System.Drawing.Point(0, 0);
            this.tbParent.Name = "tbParent";
            this.tbParent.ReadOnly = true;
            this.tbParent.Size = new System.Drawing.Size(100, 13);
            this.tbParent.TabIndex = 0;
            // 
            // MultiTextBox
            // 
            this.Controls.Add(this.tbChild);
            this.Controls.Add(this.tbParent);
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
