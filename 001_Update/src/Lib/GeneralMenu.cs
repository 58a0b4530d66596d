using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Menu items of the forms: a form's PrivateShortcuts run their action on their key when
    /// enabled (by EnableCondition, else by EnableState against the navigator's editing mode).
    /// </summary>
    public class GeneralMenu
    {
        public enum Enablity
        {
            Always,
            asEditable,
            asNotEditable
        }

        public class mnItem
        {
            public string Text;
            public EventHandler Act;
            public Keys ShortCutKeys;
            public Func<bool> EnableCondition;
            public Enablity EnableState;
            public Image Image;

            public mnItem(string Text, EventHandler Act, Keys ShortCutKeys, Func<bool> EnableCondition = null, Image Image = null)
            {
                this.Text = Text;
                this.Act = Act;
                this.ShortCutKeys = ShortCutKeys;
                this.EnableCondition = EnableCondition;
                this.Image = Image;
            }

            /// <summary>Whether the item may run now, on a form with this navigator.</summary>
            public bool IsEnabled(obneniaNavigator navigator)
            {
                if (EnableCondition != null)
                    return EnableCondition();
                bool editable = navigator != null && navigator.Editable;
                return EnableState == Enablity.Always || (EnableState == Enablity.asEditable) == editable;
            }
        }
    }
}
