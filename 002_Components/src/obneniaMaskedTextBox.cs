/*
 * A numeric entry box that groups digits by thousands. It does this by rebuilding Mask from the
 * digit count whenever the text changes. OnPreviewKeyDown appends digit keys to the text itself,
 * and OnKeyDown then swallows them. The plus and minus keys are blocked. Numpad plus and decimal
 * append "000" and "00". An empty box reads as "0"; entering it clears the "0" and leaving it
 * restores it.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Components
{
    public class obneniaMaskedTextBox : MaskedTextBox
    {
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the parameterless constructor sets the prompt, alignment and format that exclude
        /// commas from Text.
        /// </summary>
        public obneniaMaskedTextBox() :  base(){
            InitializeComponent();
            this.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.PromptChar = ' ';
        }
        public obneniaMaskedTextBox(System.ComponentModel.IContainer container) : base()
        {
            container.Add(this);
            InitializeComponent();
        } 

        protected override void OnTextChanged(System.EventArgs e)
        {
            if(Text.Replace(",", "").Trim() == "")
            {
                base.OnTextChanged(e);
            }
            else
            {
              // Reassigning goes through the Text setter, which stores the trimmed text and
              // changes the mask.
              if(Text != Text.Trim(' '))
                  Text = Text.Trim(' ');
              else
                  base.OnTextChanged(e);

              // Commas and blanks are not counted, so "12,345" counts as 5 digits and gets
              // "##,###".
              int len = Text.Replace(",", "").Trim().Length;
              Mask = GetMask(len);
            }
        }

        public override string Text
        {
            get
            {
                // An empty box reads as "0" for every caller.
                return base.Text == "" ? "0" : base.Text;
            }
            set
            {
                // Null is treated as "". The mask is sized first so the new digits fit. The text
                // is stored only when it differs, which avoids extra TextChanged events.
                string txt = (value ?? "").Trim(' ');
                int len = txt.Replace(",", "").Trim().Length;
                Mask = GetMask(len);
                if(base.Text != txt)
                    base.Text = txt;
            }
        }

        /// <summary>
        /// Builds a "#" mask with a comma every three digits from the right. Length 4 gives
        /// "#,###", 5 gives "##,###", 6 gives "###,###" and 0 gives "#".
        /// </summary>
        public string GetMask(int len)
        {
            string mask = "";
            TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            switch(len % 3)
            {
                case 1:
                    mask = "#" + GetMChar(len / 3);
                    break;

                case 2:
                    mask = "##" + GetMChar(len / 3);
                    break;

                case 0 :
                    if (len == 0)
                        mask = "#";
                    else
                        mask = "###" + GetMChar(len / 3 - 1);
                    break;
            }

            return mask;
        }

        /// <summary>
        /// Returns one ",###" group per count: 2 gives ",###,###".
        /// </summary>
        private string GetMChar(int l)
        {
            string result = "";
            for (int i = 0; i < l; i++)
                result += ",###";

            return result;
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Plus and minus never reach the box.
            if(e.KeyCode == System.Windows.Forms.Keys.Add || e.KeyCode == System.Windows.Forms.Keys.Oemplus || e.KeyCode == System.Windows.Forms.Keys.OemMinus)
            {
                e.SuppressKeyPress = true;
                return;
            }
            else if(e.Control)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.V)
                {
                    // Ctrl+V first drops the selection, then sizes the mask for the current text
                    // plus the clipboard text before the paste goes on.
                    this.SelectedText = "";
                    int len = (Text + Clipboard.GetText()).Replace(",", "").Trim().Length;
                    Mask = GetMask(len);
                }
            }

            if(e.KeyCode == System.Windows.Forms.Keys.Back)
            {
                base.OnKeyDown(e);
                // After backspace the mask shrinks to the remaining digit count.
                int len = Text.Replace(",", "").Trim().Length;
                Mask = GetMask(len);
            }
            else if((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
            {
                // Top-row (48 to 57) and numpad (96 to 105) digits were already appended in
                // OnPreviewKeyDown, so the base handler does not see them.
                e.Handled = true;
           }
            else
                base.OnKeyDown(e);
        }

        protected override void OnPreviewKeyDown(System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.Add || e.KeyCode == System.Windows.Forms.Keys.Oemplus)
            {
                e.IsInputKey = false;
                return;
            }
            else if(ReadOnly)
            {
                e.IsInputKey = false;
                return;
            }
            int len = Text.Replace(",", "").Trim().Length;
            if ((e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 96 && e.KeyValue <= 105))
            {
                // The mask grows by one digit before it is appended. A selection replaces the
                // whole text.
                Mask = GetMask(len + 1);
                if(this.SelectedText.Length > 0)
                    Text = "";
                e.IsInputKey = true;
                // Leading zeros are dropped so "0" followed by 5 becomes "5". The digit comes from
                // the key value.
                Text = Text.TrimStart('0') + (e.KeyValue >= 96 ? e.KeyValue - 96 : e.KeyValue - 48);
                e.IsInputKey = true;
            }
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            // Entering a box showing "0" empties it so typing starts fresh.
            if(Text == "0")
                Text = "";
        }

        protected override void OnLeave(System.EventArgs e)
        {
            // An empty box reads as "0", and writing that back stores the "0".
            Text = Text == "" ? "0" : Text;
            base.OnLeave(e);
        }
        
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //=== shortcut 000 
            int wParam = msg.WParam.ToInt32();
            if(ReadOnly)
                return base.ProcessCmdKey(ref msg, keyData);

            // The shortcuts work only on a non-zero value in an editable box: "12" with numpad
            // plus becomes "12000", shown as "12,000". The key is consumed.
            if(Text != "0" && Text != "")
            {
                if(wParam == (int)Keys.Add)
                {
                    Text += "000";
                    return true;
                }
                else if(wParam == (int)Keys.Decimal)
                {
                    Text += "00";
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
