/*
 * Makes a button act as a check box or radio button among its siblings. Entering it checks it, and
 * checking one clears every other checked obneniaRadCheckBox under the same parent, so at most one
 * stays checked. Each assignment to Checked updates the back colour and raises CheckedChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Components
{
    public class obneniaRadCheckBox : obneniaRadButton
    {
        public enum ControlKind
        {
            CheckBox,
            RadioButton
        }
        bool checkd = false;
        ControlKind ck = ControlKind.CheckBox;
        public obneniaRadCheckBox()
        {
            this.Enter += new EventHandler(obneniaRadCheckBox_Enter);
            this.Leave += new EventHandler(obneniaRadCheckBox_Leave);
            NotChangeBakColorOnLeave = true;
        }

        /// <summary>
        /// A checkbox-kind button clears itself on leave only when focus moved to another
        /// obneniaRadCheckBox under the same parent.
        /// </summary>
        void obneniaRadCheckBox_Leave(object sender, EventArgs e)
        {
            if (CtrlKind == ControlKind.CheckBox)
                if ((from Control x in Parent.Controls.Cast<Control>() where x.Focused && x is obneniaRadCheckBox select x).Any())
                    Checked = false;
        }

        /// <summary>
        /// Receiving focus always checks the button, which in turn clears its siblings.
        /// </summary>
        void obneniaRadCheckBox_Enter(object sender, EventArgs e)
        {
            Checked = true;
        }
         /// <summary>
         /// Siblings are matched by Name, so a sibling with the same Name is not cleared. Clearing
         /// a sibling runs its own setter, which raises that sibling's CheckedChanged.
         /// </summary>
         public bool Checked
        {
            get { return checkd; }
            set
            {
                checkd = value;
                if (value && Parent != null)
                {
                    
            foreach (Control control in Parent.Controls.Cast<Control>().Where(x => x is obneniaRadCheckBox))
                        if ((control as obneniaRadCheckBox).Checked && control.Name!=this.Name)
                            (control as obneniaRadCheckBox).Checked = false;
                }
                if (value)
                    SetLightBackColor(this);
                else
                    ResetBackColor(this);
                // Raised on every assignment, even when the value is unchanged, and always with
                // null event arguments.
                if(CheckedChanged!=null)
                CheckedChanged(this,null);
            }
        }
        public ControlKind CtrlKind
        {
            get { return ck; }
            set { ck = value; }
        }
        public event EventHandler CheckedChanged;

    }
}
