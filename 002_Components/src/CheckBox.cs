/*
 * Marks a focused checkbox by painting its background in the system's dark control colour on
 * Enter, and setting it back to transparent on Leave.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Components
{
  public class CheckBox : System.Windows.Forms.CheckBox
  {
    public CheckBox()
      : base()
    {
      this.Enter += new EventHandler(CheckBox_Enter);
      this.Leave += new EventHandler(CheckBox_Leave);
    }
    void CheckBox_Leave(object sender, EventArgs e)
    {
      BackColor = Color.Transparent;
    }

    void CheckBox_Enter(object sender, EventArgs e)
    {
      BackColor = SystemColors.ControlDark;
    }
  }
}
